/*
 * A single relay knob that shows a position Value and reports clicks and wheel turns through its
 * two events.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace JalviRio.ZalveRex.TunerGenius.Panel.Controls
{
    /// <summary>
    /// Interaction logic for Relay.xaml
    /// </summary>
    public partial class Relay : UserControl
    {
        private System.Windows.Media.SolidColorBrush COLOR_DEFAULT = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FF003870"));
        private System.Windows.Media.SolidColorBrush COLOR_SELECTED = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FF009CD4"));
        public event RoutedEventHandler OnRelaySelect;
        public event MouseEventHandler OnRelayChange;
        public short Value { get; set; }
        /// <summary>
        /// Maps Value linearly onto 15 to 310 degrees, so 0 gives 15 and 255 gives 310.
        /// </summary>
        public decimal Angle { get { return 15 + ((295m / 255m) * (decimal)Value); } }

        public Relay()
        {
            InitializeComponent();
            // Bindings inside the control resolve against the control itself.
            DataContext = this;
        }

        private void Ellipse_MouseDown(object sender, MouseButtonEventArgs e)
        {
            OnRelaySelect?.Invoke(sender, e);
        }


        public void Select()
        {
            // Select toggles, so calling it on a selected knob deselects it; the test compares
            // brush instances, not colours.
            circle.Fill = circle.Fill ==  COLOR_SELECTED ? COLOR_DEFAULT : COLOR_SELECTED;
        }
        public void Deselect()
        {
            circle.Fill = COLOR_DEFAULT;
        }

        private void Circle_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Wheel turns are only forwarded while this knob is selected.
            if (circle.Fill == COLOR_SELECTED)
                OnRelayChange?.Invoke(sender, e);

        }
    }
}
