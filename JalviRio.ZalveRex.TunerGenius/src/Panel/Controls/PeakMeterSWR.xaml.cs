/*
 * Turns the SWR reading into a ratio text and four coloured bar segments, green, yellow, orange
 * and red. The reading's magnitude is treated as a return loss in dB and converted to VSWR. The
 * scale starts fine, 1 to 3, and SetLarge switches it to a coarse one once VSWR passes 3; the
 * large flag keeps the coarse scale until transmission ends.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JalviRio.ZalveRex.TunerGenius.Panel.Controls
{
    /// <summary>
    /// Interaction logic for PeakMeterSWR.xaml
    /// </summary>
    public partial class PeakMeterSWR : UserControl
    {
        /// <summary>
        /// True while the coarse scale is in use; when not transmitting it is cleared without
        /// touching the layout, which SetLarge(false) restores on the next fine-scale update.
        /// </summary>
        private bool large { get; set; }
        public PeakMeterSWR()
        {
            InitializeComponent();
        }

        internal void UpdateStatus(Client.DeviceStatus status)
        {
            bool transmitting = status.PTTA || status.PTTB || status.FWD > 37;
            swrText.Visibility = transmitting ? Visibility.Visible : Visibility.Hidden;

            peakYellow.Visibility = peakOrange.Visibility = peakRed.Visibility = peakGreen.Visibility = transmitting ? Visibility.Visible : Visibility.Hidden;
            if (transmitting)
            {
                //SWR VALUE
                double vswr = (Math.Pow(10, (double)(Math.Abs(status.SWR) / 20.0m)) + 1) / (Math.Pow(10, (double)(Math.Abs(status.SWR) / 20.0m)) - 1);

                // A reading of exactly -60 is displayed as --- instead of a ratio.
                if (status.SWR == -60)
                {
                    swrText.Content = "---";
                }
                else swrText.Content = vswr > 10 ? ">10:1" : vswr.ToString("N2") + ":1";
                // The bars end before 10:1, and 0 dB (total reflection) gives an infinite ratio,
                // which no Width takes.
                vswr = Math.Min(vswr, 10);

                if (vswr > 3 || large)
                {
                    if (!large)
                    {
                        SetLarge(true);
                    }

                    // Each segment grows 23 px per 0.5 of ratio past its start and is clipped by
                    // the MaxWidth set in SetLarge; at VSWR 4 green, yellow and orange reach their
                    // 22 px caps and red is 69 px.
                    double vswrGreen = (vswr - 1) / 0.5 * 23;
                    double vswrYellow = (vswr - 1.5) / 0.5 * 23;
                    double vswrOrange = (vswr - 2) / 0.5 * 23;
                    double vswrRed = (vswr - 2.5) / 0.5 * 23;
                    peakGreen.Width = vswrGreen;
                    peakYellow.Width = vswr > 1.5 ? vswrYellow : 0;
                    peakOrange.Width = vswr > 2 ? vswrOrange : 0;
                    peakRed.Width = vswr > 2.5 ? vswrRed : 0;
                }
                else
                {
                    SetLarge(false);
                    // Fine scale, about 88 px per 0.5 of ratio: VSWR 2.2 fills green and yellow to
                    // their caps and gives orange 35.2 px.
                    double vswrGreen = (vswr - 1) / 0.5 * 88;
                    double vswrYellow = (vswr - 1.5) / 0.5 * 87;
                    double vswrOrange = (vswr - 2) / 0.5 * 88;
                    double vswrRed = (vswr - 2.5) / 0.5 * 87;
                    peakGreen.Width = vswrGreen;
                    peakYellow.Width = vswr > 1.5 ? vswrYellow : 0;
                    peakOrange.Width = vswr > 2 ? vswrOrange : 0;
                    peakRed.Width = vswr > 2.5 ? vswrRed : 0;
                }
            }
            else large = false;
        }

        private void SetLarge(bool large)
        {
            this.large = large;
            if (large)
            {
                // Coarse layout: three 22 px segments and a 284 px red one, with the tick labels
                // relabelled to match.
                green.Width = peakGreen.MaxWidth = yellow.Width = peakYellow.MaxWidth = orange.Width = peakOrange.MaxWidth = 22;
                red.Width = peakRed.MaxWidth = 284;

                        yellow.Margin = peakYellow.Margin = new Thickness(139, 15, 0, 0);
                                orange.Margin = peakOrange.Margin = new Thickness(161, 15, 0, 0);
                                   red.Margin = peakRed.Margin = new Thickness(183, 15, 0, 0);

                lbl1_5.Content = "3.0";
                lbl2_0.Content = "5.0";
                lbl2_5.Content = "7.0";
                lbl3_0.Content = "9.0";
            }
            else
            {
                peakOrange.MaxWidth = green.Width = peakGreen.MaxWidth = orange.Width = 88;
                yellow.Width = peakYellow.MaxWidth = red.Width = peakRed.MaxWidth = 87;

                        yellow.Margin = peakYellow.Margin = new Thickness(205, 15, 0, 0);
                                orange.Margin = peakOrange.Margin = new Thickness(292, 15, 0, 0);
                                    red.Margin = peakRed.Margin = new Thickness(380, 15, 0, 0);

                lbl1_5.Content = "1.5";
                lbl2_0.Content = "2.0";
                lbl2_5.Content = "2.5";
                lbl3_0.Content = "3.0";
            }
        }
    }
}
