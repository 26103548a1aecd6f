/*
 * A user control showing one tuner channel, "A" or "B", chosen by its Tag. UpdateStatus reads that
 * channel's fields from a DeviceStatus and repaints the PTT, band, band source, frequency,
 * bypass/operate, selection and antenna indicators. Clicks on the bias block and the slice name
 * are only forwarded to the host through OnBiasToggle and OnChannelToggle. A timer flips ShowT
 * every 200 ms.
 */
using System;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Panel.Controls
{
    /// <summary>
    /// Interaction logic for Slice.xaml
    /// </summary>
    public partial class Slice : UserControl
    {
        private System.Timers.Timer Timer { get; set; }

        private bool ShowT { get; set; }

        public event RoutedEventHandler OnBiasToggle;
        public event RoutedEventHandler OnChannelToggle;

        //class brushes
        private Brush COLOR_GRAY = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF464646"));

        public Slice()
        {
            InitializeComponent();
            // Bindings declared inside mainGrid resolve against this control's own properties.
            mainGrid.DataContext = this;

            // With AutoReset, Elapsed fires every 200 ms. A System.Timers.Timer with no
            // synchronizing object raises it on a thread-pool thread, not the UI thread.
            Timer = new System.Timers.Timer() { Enabled = true, Interval = 200, AutoReset = true };
            Timer.Elapsed += (ss, ee) => { ShowT = !ShowT; };
            Timer.Start();
        }


        /// <summary>
        /// If Tag is neither "A" nor "B", no case matches and the defaults declared below are
        /// displayed: no PTT, no bypass and no antenna column.
        /// </summary>
        internal void UpdateStatus(DeviceStatus status)
        {
            // The 3-way layout hides the slice name and moves the PTT, band and source elements
            // left to fill the gap.
            if (App.Device.Is3Way)
            {
                this.sliceName.Visibility = Visibility.Hidden;
                this.pttGrid.Margin = new Thickness(3, 3, 0, 3);
                this.bandGrid.Margin = new Thickness(61, 3, 0, 3);
                this.sourceName.Margin = new Thickness(-78, -8, 0, -5);

            }

            var slice = this.Tag as string;

            var ptt = false;
            bool byp, bypRx;
            bypRx = byp = false;
            Bands band = 0;
            string flex = null;
            BandSource bndSource = 0;
            decimal freq = 0;
            int antenna = 0;
            var isAg = false;
            bool isActive = false;

            switch (slice)
            {
                case "A":

                    // The PTT indicator lights when this channel is keyed, or when it is the
                    // active channel while the tuner is tuning.
                    ptt = status.PTTA || (status.Active == 1 && status.Tuning);
                    band = status.BandA;
                    flex = status.FlexA;
                    bndSource = status.ModeA;
                    freq = status.FreqA;
                    isActive = status.Active == 1;
                    byp = status.BypassA;
                    bypRx = status.BypassRxA;
                    antenna = status.AntA;
                    // Channel A treats any nonzero AG as assigned, while B has an antenna
                    // switch only on the two-radio model, AgType.AG_8x2.
                    isAg = status.AG != 0;

                    break;
                case "B":

                    ptt = status.PTTB || (status.Active == 2 && status.Tuning);
                    band = status.BandB;
                    flex = status.FlexB;
                    bndSource = status.ModeB;
                    freq = status.FreqB;
                    isActive = status.Active == 2;
                    byp = status.BypassB;
                    bypRx = status.BypassRxB;
                    antenna = status.AntB;
                    isAg = status.AG == AgType.AG_8x2;

                    break;
            }
   

            this.pttGrid.Background = ptt ? Brushes.Red : COLOR_GRAY;

            // For example, Band_20m is stripped to "20". Band_None shows "N/A".
            this.bandText.Content = band != Bands.Band_None ? band.ToString().Replace("Band_", "").Replace("m", "") : "N/A";


            // AUTO is labelled "RF SENSE", FLEX shows the channel's flex name string, and any
            // other source shows its enum name.
            switch (bndSource)
            {
                case BandSource.AUTO:
                    this.sourceName.Content = "RF SENSE";
                    break;
                case BandSource.FLEX:
                    this.sourceName.Content = flex;
                    break;
                default:
                    this.sourceName.Content = bndSource.ToString();
                    break;
            }

            // N3 uses the current culture, so 14.074 in a comma-decimal culture gives "14,074".
            // The Replace then turns it into "14.074".
            if (freq > 0)
                this.sourceFreq.Content = string.Format("{0:N3}", freq).Replace(',', '.');
            else
                this.sourceFreq.Content = "N/A";

            // Orange means this channel or the whole device is bypassed. RX-only bypass is not
            // considered here.
            this.sourceFreq.Foreground = (byp || status.Bypass) ? Brushes.Orange : Brushes.Green;
            // When the antenna column is shown, the right margin grows by 33 so the frequency does
            // not run under agAnt.
            this.sourceFreq.Margin = new Thickness(50, -8, 50 + (isAg ? 33 : 0), -5);

            lblByp.Foreground = (byp || status.Bypass) ? Brushes.Orange : Brushes.Green;
            // RX-only bypass still reads "BYP", but its colour stays green because the colour
            // check above ignores bypRx.
            lblByp.Content = (byp || status.Bypass || bypRx) ? "BYP" : "OPR";


            // The selection frame and red marker mark the active channel only in the non-3-way
            // layout. Both shift by 33 when the antenna column is visible.
            this.selected.Margin = (isActive && !App.Device.Is3Way) ? new Thickness(1, 1, 51 + (isAg ? 33 : 0), 1) : new Thickness(0, 0, 50 + (isAg ? 33 : 0), 0);
            red.Visibility = (isActive && !App.Device.Is3Way) ? Visibility.Visible : Visibility.Hidden;
            red.Margin = new Thickness(0, 0, 50 + (isAg ? 33 : 0), 0);

            agAnt.Visibility = isAg ? Visibility.Visible : Visibility.Hidden;
            // Antenna 0 is shown as "/".
            if (isAg) lblAnt.Content = antenna > 0 ? antenna.ToString() : "/";

        }

        private void biasBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OnBiasToggle?.Invoke(this, e);
        }


        /// <summary>
        /// Throws for null or empty input. Otherwise it upper-cases the first character with the
        /// current culture, e.g. "abc" becomes "Abc".
        /// </summary>
        public static string FirstCharToUpper(string input)
        {
            switch (input)
            {
                case null: throw new ArgumentNullException(nameof(input));
                case "": throw new ArgumentException($"{nameof(input)} cannot be empty", nameof(input));
                default: return input.First().ToString().ToUpper() + input.Substring(1);
            }
        }

        private void SliceName_MouseDown(object sender, MouseButtonEventArgs e)
        {
            OnChannelToggle?.Invoke(this, e);
        }
    }
}
