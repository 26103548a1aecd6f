/*
 * Shows a tuner's live state in one panel and turns clicks on it into device commands.
 * UpdateStatus takes each new DeviceStatus, switches between the two- and three-way slice layouts,
 * sets the standby, bypass and error overlays, and passes the same status to the power and SWR
 * meters, the slices and the relay knobs. The mouse handlers never change the display themselves;
 * they call App.Device, and the panel only changes when a later status is passed to UpdateStatus.
 */
using JalviRio.ZalveRex.TunerGenius.Client;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.Windows.Input;

namespace JalviRio.ZalveRex.TunerGenius.Panel.Controls
{
    /// <summary>
    /// Interaction logic for Display.xaml
    /// </summary>
    public partial class Display : UserControl
    {
        /// <summary>
        /// Last status passed to UpdateStatus; only the bypass label reads it.
        /// </summary>
        private DeviceStatus Status { get; set; }
        private SolidColorBrush COLOR_ORANGE = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFA500"));
        private SolidColorBrush COLOR_ORANGE_A = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#66FFA500"));
        private SolidColorBrush COLOR_YELLOW = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFF00"));
        private SolidColorBrush COLOR_YELLOW_A = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#66FFFF00"));
        private SolidColorBrush COLOR_WHITE = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFFFF"));
        private SolidColorBrush COLOR_WHITE_A = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#66FFFFFF"));

        public Display()
        {
            InitializeComponent();
        }
        public void UpdateStatus(DeviceStatus status)
        {
            //set 3 or 2 ways stuff
            sliceB.Visibility = App.Device.Is3Way ? Visibility.Hidden : Visibility.Visible;
            slice3x1.Visibility = App.Device.Is3Way ? Visibility.Visible : Visibility.Hidden;

            Status = status;
            lblName.Content = App.Device?.Name;

            // The standby overlay covers the panel whenever the device is not in operate, while in
            // three-way mode the bypass cover stays hidden even when bypassed.
            stbyGrid.Visibility = status.Operate ? Visibility.Hidden : Visibility.Visible;
            coverByp.Visibility = status.Bypass && !App.Device.Is3Way ? Visibility.Visible : Visibility.Hidden;
            if (status.Operate)
            {
                // Meters and the error line are only refreshed in operate, so in standby the
                // meters keep whatever they showed last.
                peakPWR.UpdateStatus(status);
                peakSWR.UpdateStatus(status);

                if (!string.IsNullOrEmpty(status.Error))
                {
                    // Messages starting with "Tuned" are shown green as a success; any other
                    // non-empty message is shown red.
                    errorText.Foreground = status.Error.StartsWith("Tuned") ? Brushes.Green : Brushes.Red;
                    errorText.Content = status.Error;
                    errorGrid.Visibility = Visibility.Visible;
                }
                else errorGrid.Visibility = Visibility.Hidden;
            }
            else errorGrid.Visibility = Visibility.Hidden;

            lblTune.Content = status.Tuning ? "STOP" : "TUNE";
            gridTune.Background = (status.Tuning) ? Brushes.Red : Brushes.Black;

            sliceA.UpdateStatus(status);
            sliceB.UpdateStatus(status);
            slice3x1.UpdateStatus(status);

            relays.UpdateStatus(status);

            // ClearValue drops the local orange so the label falls back to its styled or inherited
            // foreground.
            if (Status.Bypass) lblByp.Foreground = COLOR_ORANGE;
            else lblByp.ClearValue(Label.ForegroundProperty);
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Border).BorderBrush = Brushes.White;
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Border).BorderBrush = Brushes.Gray;
        }

        private void GridOperate_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Flips operate based on the device's own current status, not the copy held in Status.
            App.Device.SetOperate(!App.Device.Status.Operate);
        }

        private void Slice_OnChannelToggle(object sender, RoutedEventArgs e)
        {
            var letter = (sender as Slice).Tag.ToString();

            // Tag "B" selects channel 2; any other tag selects 1.
            App.Device.Activate(letter == "B" ? 2 : 1);
        }

        private void GridTune_MouseDown(object sender, MouseButtonEventArgs e)
        {
            App.Device.Autotune();
        }

        private void GridBypass_MouseDown(object sender, MouseButtonEventArgs e)
        {
            App.Device.SetBypass(!App.Device.Status.Bypass);
        }
    }
}
