/*
 * Window for one tuner. The constructor creates the client device, stores it in App.Device,
 * subscribes to status updates and connects at once. Each status event shows or hides the display,
 * refreshes the firmware and address labels, and adds an alert when an error first appears.
 * Closing disconnects, stores placement and topmost state in the registry and opens a new Main
 * window. Dialogs opened from the context menu clear Topmost while they are shown and restore it
 * afterwards.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using JalviRio.ZalveRex.TunerGenius.Client;
using JalviRio.ZalveRex.TunerGenius.Classes;
using System.Collections.Generic;

namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    /// <summary>
    /// Interaction logic for Device.xaml
    /// </summary>
    public partial class Device : Window
    {
        public Client.Device CurrentDevice { get; set; }
        public DeviceInfo Info { get; set; }
        /// <summary>
        /// Only ever grows: one entry per change from no error to error.
        /// </summary>
        public List<AlertItem> Alerts { get; set; }

        /// <summary>
        /// True while the last connected status carried an error, so an error that persists is
        /// recorded once.
        /// </summary>
        private bool hasAlarm = false;

        private frmSnapshot snapshot = null;

        public Device(DeviceInfo device, string authCode = null)
        {
            this.Info = device;
            App.Device = this.CurrentDevice = new Client.Device(device.Name, device.Address, device.Port, authCode);
            Alerts = new List<AlertItem>();

            InitializeComponent();
            
            this.devName.Content = device.Name;

            this.Title = $"Tuner Genius XL - {device.Name}";

            deviceDisplay.Visibility = Visibility.Hidden;
            deviceDisplay.lblFW.Content = $"FW: {device.Version}";

            CurrentDevice.OnStatusUpdated += CurrentDevice_OnStatusUpdated;
            CurrentDevice.Connect();

            // The current placement is captured before the saved one is applied. If the saved
            // top-left corner falls outside every screen, e.g. on a monitor no longer attached,
            // the captured placement is put back.
            this.SourceInitialized += (ss, ee) =>
            {
                var position = this.GetPlacement();
                this.SetPlacement((string)App.Registry.GetValue("Position", ""));

                // Ensure the window is inside the screen.
                if (!this.isOnScreen(new Point(this.Left, this.Top))) this.SetPlacement(position);
                // Compared as text because the registry holds the boolean's string form.
                this.Topmost = App.Registry.GetValue("Topmost", "False").Equals("True");
            };
            CurrentDevice.OnNameUpdated += (ss, ee) =>
            {
                this.Title = $"Tuner Genius XL - {ss}";
                this.devName.Content = ss as string;
            };
        }

        private bool isOnScreen(Point p)
        {
            foreach (var screen in System.Windows.Forms.Screen.AllScreens)
            {
                // Bounds are half-open, so a point exactly at Right or Bottom does not belong to
                // this screen.
                if (p.X < screen.Bounds.Right && p.X >= screen.Bounds.Left && p.Y >= screen.Bounds.Top && p.Y < screen.Bounds.Bottom)
                    return true;
            }
            return false;
        }

        private void CurrentDevice_OnStatusUpdated(object sender, EventArgs e)
        {
            // The event's sender is the status object, not the device.
            var status = sender as Client.DeviceStatus;
            this.deviceDisplay.Visibility = status.Status == ConnectStatus.Connected ? Visibility.Visible : Visibility.Hidden;
            if (status.Status == ConnectStatus.Connected)
            {
                this.deviceDisplay.UpdateStatus(status);
                this.deviceDisplay.lblFW.Content = $"FW: {this.CurrentDevice.Version}";
                this.deviceDisplay.lblIP.Content = $"IP: {this.CurrentDevice.Address} [{(this.CurrentDevice.IfConfig.DHCP ? "DHCP" : "STATIC")}]";

                // Clearing first lets an error that returns after a clean status be recorded
                // again; e.g. error, error, clean, error gives two alerts.
                if (hasAlarm && string.IsNullOrEmpty(status.Error)) hasAlarm = false;
                if (!hasAlarm && !string.IsNullOrEmpty(status.Error))
                {
                    Alerts.Add(AlertItem.Extract(status));
                    hasAlarm = true;
                }
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.CurrentDevice.Disconnect();
            App.Registry.SetValue("Position", this.GetPlacement());
            App.Registry.SetValue("Topmost", this.Topmost);

            // Assigning a new Main window before this one closes keeps the OnMainWindowClose
            // shutdown mode from ending the application.
            var app = Application.Current;
            app.MainWindow = new Main();
            app.MainWindow.Show();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed) this.DragMove();
        }

        private void Button_Close(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Button_Minimize(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void MenuItemConfiguration_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when the device is disconnected. Otherwise every configuration
            // section and the band list are fetched before the dialog opens, and an Abort result
            // closes this window.
            if (this.CurrentDevice.Status.Status == ConnectStatus.Connected)
            {
                this.CurrentDevice.GetConfig();
                this.CurrentDevice.GetCatConfig();
                this.CurrentDevice.GetFlexConfig();
                this.CurrentDevice.GetPgConfig();
                this.CurrentDevice.GetAgConfig();
                this.CurrentDevice.GetBands();
                
                var dialog = new frmConfiguration(this.CurrentDevice);
                var lastTop = this.Topmost;
                this.Topmost = false;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Abort) this.Close();
                this.Topmost = lastTop;
            }
        }

        private void MenuItemUpgrade_Click(object sender, RoutedEventArgs e)
        {
            var lastTop = this.Topmost;
            this.Topmost = false;
            // The connection is dropped while the upgrade dialog runs. The status handler is
            // subscribed again before the device reconnects.
            this.CurrentDevice.Disconnect();
            new frmUpgrade(this.Info).ShowDialog();
            this.CurrentDevice.OnStatusUpdated += CurrentDevice_OnStatusUpdated;
            this.CurrentDevice.Connect();
            this.Topmost = lastTop;
        }

        private void MenuItemTopmost_Click(object sender, RoutedEventArgs e)
        {
            this.Topmost = !this.Topmost;
        }

        private void Window_StateChanged(object sender, EventArgs e)
        {
            // Maximizing is undone at once, so the window keeps its normal size.
            if(this.WindowState == WindowState.Maximized) this.WindowState = WindowState.Normal;
        }

        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            var menu = sender as ContextMenu;
            // Relies on the menu's item order. Item 0 reflects Topmost. Items 1 and 2 need a
            // connection, and item 1 also needs no error, item 2 no authorization requirement.
            var menuItems = menu.Items.OfType<MenuItem>().ToArray();
            menuItems[0].IsChecked = Topmost;
            menuItems[1].IsEnabled = this.CurrentDevice.Status.Status == ConnectStatus.Connected && string.IsNullOrEmpty(this.CurrentDevice.Status.Error);
            menuItems[2].IsEnabled = this.CurrentDevice.Status.Status == ConnectStatus.Connected && !this.CurrentDevice.AuthRequired;
        }

        private void ButtonAbout_Click(object sender, RoutedEventArgs e)
        {
            var lastTop = this.Topmost;
            this.Topmost = false;
            var dialog = new frmAbout();
            dialog.ShowDialog();
            this.Topmost = lastTop;
        }

        private void BtnConfigure_Click(object sender, RoutedEventArgs e)
        {
            this.btnConfigure.ContextMenu.IsOpen = true;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+P while connected opens a single snapshot form. A later press brings that
            // form forward and calls Start instead of creating another. FormClosed clears the
            // field so the next press creates a new form.
            if (Keyboard.Modifiers == (ModifierKeys.Alt | ModifierKeys.Control) && e.Key == Key.P && this.CurrentDevice.Connected)
            {
                if (this.snapshot == null)
                {
                    this.snapshot = new frmSnapshot(this.CurrentDevice) { TopMost = true };
                    this.snapshot.FormClosed += (ss, ee) => { this.snapshot = null; };
                    this.snapshot.Show();
                }
                else
                {
                    this.snapshot.BringToFront();
                    this.snapshot.Focus();
                    this.snapshot.Start();
                }
            }
        }
    }
}
