/*
 * Shows three antenna choices for channel A, highlighting the one whose index matches status.AntA,
 * and tints the TX overlays by PTTA. A click on a label sends that label's Tag, parsed as an
 * integer, to App.Device.SetAntenna.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Panel.Controls
{
    /// <summary>
    /// Interaction logic for SliceAntenna.xaml
    /// </summary>
    public partial class SliceAntenna : UserControl
    {
        public SliceAntenna()
        {
            InitializeComponent();
            mainGrid.DataContext = this;
        }

        private Brush COLOR_WHITE = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFFFF"));

        internal void UpdateStatus(DeviceStatus status)
        {
            // The matching antenna gets white text on red. The others revert to their XAML or
            // style foreground. If AntA is outside 0–2, all three stay black.
            if (status.AntA == 0) ant1.Foreground = COLOR_WHITE; else ant1.ClearValue(Control.ForegroundProperty);
            grid1.Background = status.AntA == 0 ? Brushes.Red : Brushes.Black;

            if (status.AntA == 1) ant2.Foreground = COLOR_WHITE; else ant2.ClearValue(Control.ForegroundProperty);
            grid2.Background = status.AntA == 1 ? Brushes.Red : Brushes.Black;

            if (status.AntA == 2) ant3.Foreground = COLOR_WHITE; else ant3.ClearValue(Control.ForegroundProperty);
            grid3.Background = status.AntA == 2 ? Brushes.Red : Brushes.Black;

            // While PTTA is keyed, all three TX overlays become transparent instead of black.
            grid3TX.Background = grid2TX.Background = grid1TX.Background= status.PTTA ? Brushes.Transparent : Brushes.Black;

        }

        private void Antenna_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }


        private void Antenna_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The sender must be a Label whose Tag parses as an integer, otherwise the cast or
            // int.Parse throws.
            int num = int.Parse(((Label)sender).Tag.ToString());
            App.Device.SetAntenna(num);
        }
        private void Antenna_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            int num = int.Parse(((Label)sender).Tag.ToString());
        }


    }
}
