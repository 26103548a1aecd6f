/*
 * Groups the three relay knobs C1, L and C2, copies their values from each status, keeps at most
 * one selected, and turns wheel turns on the selected knob into tune steps.
 */
using System.Linq;
using System.Windows;

namespace JalviRio.ZalveRex.TunerGenius.Panel.Controls
{
    /// <summary>
    /// Interaction logic for Relays.xaml
    /// </summary>
    public partial class Relays
    {
        public Relays()
        {
            InitializeComponent();
        }
        internal void UpdateStatus(Client.DeviceStatus status)
        {
            // Relay has no change notification, so clearing and resetting DataContext makes its
            // bindings re-read the new values.
            relayC1.DataContext = null;
            relayL.DataContext = null;
            relayC2.DataContext = null;


            relayC1.Value = status.RelayC1;
            relayL.Value = status.RelayL;
            relayC2.Value = status.RelayC2;

            relayC1.DataContext = relayC1;
            relayL.DataContext = relayL;
            relayC2.DataContext = relayC2;
        }

        private void Relay_OnRelaySelect(object sender, RoutedEventArgs e)
        {
            var all = new[] { relayC1, relayL, relayC2 };
            // The clicked ellipse inherits its knob's DataContext, which is the Relay itself.
            var selected = (Relay)((System.Windows.Shapes.Ellipse)e.OriginalSource).DataContext;
            foreach (var item in all.Where(it => it != selected)) item.Deselect();
            selected.Select();
        }

        private void Relay_OnRelayChange(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var all = new[] { relayC1, relayL, relayC2 }.ToList();

            var mwArgs = (System.Windows.Input.MouseWheelEventArgs)e;
            var selected = (Relay)((System.Windows.Shapes.Ellipse)e.OriginalSource).DataContext;
            // Index 0 is C1, 1 is L and 2 is C2; wheel up steps +1, down -1.
            App.Device.Tune(all.IndexOf(selected), mwArgs.Delta > 0 ? 1 : -1);
        }

        private static readonly System.Action EmptyDelegate = delegate () { };
    }
}
