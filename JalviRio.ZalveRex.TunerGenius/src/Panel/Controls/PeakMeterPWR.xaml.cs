/*
 * Draws a forward-power bar and a peak (PEP) marker from dBm readings, converted to watts with
 * dbmToW. The bar uses a 200 W scale until forward power passes 200 W, then a 2000 W scale, and
 * LockH holds the high scale for the rest of the transmission so it does not jump back when power
 * dips.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JalviRio.ZalveRex.TunerGenius.Panel.Controls
{
    /// <summary>
    /// Interaction logic for PeakMeterPWR.xaml
    /// </summary>
    public partial class PeakMeterPWR : UserControl
    {
        /// <summary>
        /// Set on the high range while transmitting and cleared when transmission ends; setting it
        /// from outside forces the high range on the next transmitting update.
        /// </summary>
        public bool LockH = false;
        public PeakMeterPWR()
        {
            InitializeComponent();

            
        }

        internal void UpdateStatus(Client.DeviceStatus status)
        {
            // 37 dBm is about 5 W, so strong forward power counts as transmitting even without
            // PTT.
            bool transmitting = status.PTTA || status.PTTB || status.FWD >= 37;
            
            peakText.Visibility = transmitting ? Visibility.Visible : Visibility.Hidden;

            // Peak is capped at 63 dBm, about 2000 W, the end of the high scale.
            decimal peakBar = dbmToW(status.FWD_Peak > 63 ? 63 : status.FWD_Peak);
            // Marker colour: below 1000 W blue, below 1500 W orange, otherwise red.
            pepBlue.Background = peakBar < 1000 ? peakBlue.Background : peakBar < 1500 ? peakOrange.Background : peakRed.Background;
            if (transmitting)
            {
                decimal peak = dbmToW(status.FWD > 64 ? 64 : status.FWD);
                bool large = peak > 200 || LockH;
                highRange.Visibility = large ? Visibility.Visible : Visibility.Hidden;
                lowRange.Visibility = large ? Visibility.Hidden : Visibility.Visible;
                peakText.Content = ((int)peakBar).ToString();
                if (large)
                {
                    double fwdWidth = (double)(peak * 0.175m);
                    double pepWidth = (double)(peakBar * 0.175m);
                    peakBlue.Width = fwdWidth;
                    // At 0.175 px per watt, 175 px is 1000 W and 262 px about 1500 W; 1200 W gives
                    // a 210 px blue bar with 35 px of orange.
                    peakOrange.Width = fwdWidth > 175 ? fwdWidth - 175 : 0;
                    peakRed.Width = fwdWidth > (262) ? fwdWidth - 175 - 87 : 0;
                    pepBlue.Margin = new Thickness(116 + pepWidth, 12, 0, 0);
                    LockH = true;
                    if (status.FWD_Max > 0 && status.FWD_Max < 63)
                    {
                        double maxWidth = (double)(dbmToW(status.FWD_Max) * 0.175m);
                        maxPower.Margin = new Thickness(116 + maxWidth, 12, 0, 0);
                        maxPower.Visibility = Visibility.Visible;
                    }
                    else maxPower.Visibility = Visibility.Hidden;
                }
                else
                {
                    // The low range spreads 200 W over the 350 px that the high range gives 2000 W: 1.75 px per watt.
                    double fwdWidth = (double)(peak * 1.75m);
                    double pepWidth = (double)(peakBar * 1.75m);
                    peakBlue.Width = fwdWidth;
                    peakOrange.Width = 0;
                    peakRed.Width = 0;
                    pepBlue.Margin = new Thickness(115 + pepWidth, 12, 0, 0);
                    maxPower.Visibility = Visibility.Hidden; ;
                }
                pepBlue.Visibility = Visibility.Visible;
            }
            else
            {
                peakOrange.Width = peakRed.Width = peakBlue.Width = 0;
                // After transmission the peak marker stays visible only while the held peak
                // exceeds 32 dBm, about 1.6 W.
                pepBlue.Visibility = status.FWD_Peak > 32 ? Visibility.Visible : Visibility.Hidden;
                LockH = false;
            }
        }



        static decimal dbmToW(decimal dbm)
        {
            // dBm to watts: 10^(dBm/10) mW divided by 1000, so 60 dBm gives 1000 W.
            return (decimal)Math.Pow(10, (double)dbm / 10) / 1000;
        }
    }
}
