/*
 * A start window that lists devices found on the local network and remote devices saved in the
 * configuration, and opens a Device window for the chosen one. A background thread sets up
 * discovery, subscribes to the static DeviceDiscovered and DeviceRemoved events and then polls in
 * a loop. The handlers marshal onto the UI through the Dispatcher, where they add or remove list
 * entries and may auto-connect to the device whose serial number App.SerialNumber holds.
 * Connecting stores settings, replaces the application's main window and closes this one. Closing
 * stops the loop, detaches the handlers and saves the window placement, which SourceInitialized
 * reads back on the next start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using JalviRio.ZalveRex.TunerGenius.Classes;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    /// <summary>
    /// Interaction logic for Main.xaml
    /// </summary>
    public partial class Main : Window
    {
        /// <summary>
        /// Holds the discovery loop started in the constructor; the loop condition reads its state,
        /// and Window_Closing aborts it.
        /// </summary>
        private Thread DiscoveryThread { get; set; }

        public Main()
        {
            InitializeComponent();
            // enable/disable manage buttons
            devicesRemoteListBox.SelectionChanged += (ss, ee) => { btnEdit.IsEnabled = btnDelete.IsEnabled = btnConnect.IsEnabled = devicesRemoteListBox.SelectedIndex > -1; btnEdit.Opacity = btnDelete.Opacity = btnConnect.Opacity = devicesRemoteListBox.SelectedIndex > -1 ? 1 : .5; };
            // Applies the same rule once at startup, because SelectionChanged only fires on a
            // later change: with nothing selected (index -1), Edit, Delete and Connect start
            // disabled at half opacity.
            btnEdit.IsEnabled = btnDelete.IsEnabled = btnConnect.IsEnabled = devicesRemoteListBox.SelectedIndex > -1;
            btnEdit.Opacity = btnDelete.Opacity = btnConnect.Opacity = devicesRemoteListBox.SelectedIndex > -1 ? 1 : .5;
            // get configured remote controllers
            foreach (var d in Configuration.Current.Devices)
                devicesRemoteListBox.Items.Add(d);
            // enable/disable connect button
            devicesLocalListBox.SelectionChanged += (ss, ee) => { btnConnectLocal.IsEnabled = devicesLocalListBox.SelectedIndex > -1; };
            // start discovery
            DiscoveryThread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    // Discovery is initialized before the handlers are attached; both handlers
                    // reach the list boxes only through Dispatcher.Invoke.
                    Client.Device.InitDiscover();
                    Client.Device.DeviceDiscovered += Device_DeviceDiscovered;
                    Client.Device.DeviceRemoved += Device_DeviceRemoved;
                    // Each pass calls Discover with 1000 and then sleeps 3000 ms, so passes are
                    // always at least three seconds apart.
                    while (DiscoveryThread.ThreadState != ThreadState.AbortRequested)
                    {
                        Client.Device.Discover(1000);
                        Thread.Sleep(3000);
                    }
                }
                catch (ThreadAbortException ex)
                {
                    // The Abort call from Window_Closing ends up here; the state and abort data go
                    // only to the console, and no dialog is shown.
                    Console.WriteLine(DiscoveryThread.ThreadState);
                    Console.WriteLine(ex.ExceptionState);
                }
                catch (Exception ex)
                {
                    // Any other failure ends discovery for this window; the message box is raised
                    // through the Dispatcher because this code runs on the worker thread.
                    this.Dispatcher.Invoke(new Action(() => MessageBox.Show(App.ExtractException(ex), "Discovery", MessageBoxButton.OK, MessageBoxImage.Error)));
                }
            }));
            DiscoveryThread.Start();

            // SourceInitialized runs once the window handle exists but before the window is shown.
            // The default placement is kept as a backup and put back when the restored top-left
            // corner lies on no current screen, such as a position saved on a monitor that is no
            // longer attached.
            this.SourceInitialized += (ss, ee) =>
            {
                // backup actual position
                var backup = WindowPlacement.GetPlacement(this);
                // load window position
                WindowPlacement.SetPlacement(this, App.Registry.GetValue("Main", "").ToString());
                // check that we ar still in visible rectangle
                if (!isOnScreen(new Point(Left, Top)))
                    WindowPlacement.SetPlacement(this, backup);
            };
            // The tab choice is stored under the Type key: index 0 stores local, any other index
            // stores remote. At startup tab 1 is selected only when remote was stored, and the
            // default is local.
            tabControl.SelectionChanged += (ss, ee) => { App.Registry.SetValue("Type", tabControl.SelectedIndex == 0 ? "local" : "remote"); };
            if (App.Registry.GetValue("Type", "local").ToString() == "remote")
                this.tabControl.SelectedIndex = 1;
        }

        /// <summary>
        /// A point on a left or top edge is on screen, one on a right or bottom edge is not: with
        /// bounds 0,0 to 1920,1080 the point (0,100) returns true.
        /// </summary>
        bool isOnScreen(Point p)
        {
            // Screen bounds come from Windows Forms; the first monitor that contains the point
            // ends the search.
            foreach (var s in System.Windows.Forms.Screen.AllScreens)
                if (p.X < s.Bounds.Right && p.X >= s.Bounds.Left && p.Y >= s.Bounds.Top && p.Y < s.Bounds.Bottom)
                    return true;
            return false;
        }

        /// <summary>
        /// Both lists receive focus in turn, so the remote list is the last to be focused; the
        /// MoveCurrent calls move each Items view's current item to its first entry.
        /// </summary>
        private void Main_Loaded(object sender, RoutedEventArgs e)
        {
            // focus first device in list
            devicesLocalListBox.Focus();
            devicesLocalListBox.Items.MoveCurrentToFirst();
            devicesLocalListBox.Items.MoveCurrentToPosition(0);
            // focus first device in list
            devicesRemoteListBox.Focus();
            devicesRemoteListBox.Items.MoveCurrentToFirst();
            devicesRemoteListBox.Items.MoveCurrentToPosition(0);
        }

        /// <summary>
        /// The discovered DeviceInfo arrives as the sender; Invoke blocks the calling thread until
        /// the UI thread has run the block.
        /// </summary>
        private void Device_DeviceDiscovered(object sender, EventArgs e)
        {
            var dev = (Client.DeviceInfo)sender;
            this.Dispatcher.Invoke(new Action(() =>
            {
                devicesLocalListBox.Items.Add(dev);
                // Auto-connect requires all four: a non-empty App.SerialNumber, a device with that
                // serial, AutoConnect on, and the SingleInstance handle obtained without waiting
                // (WaitOne(0) returns false at once when it is not available).
                if (!string.IsNullOrEmpty(App.SerialNumber))
                    if (dev.SerialNumber == App.SerialNumber)
                        if (App.AutoConnect && App.SingleInstance.WaitOne(0, false))
                        {
                            devicesLocalListBox.SelectedItem = dev;
                            // An incompatible match is only selected. A compatible one raises
                            // Click, so it takes the same path as a user pressing the button.
                            if (dev.IsCompatable())
                                this.btnConnectLocal.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
                        }
            }));
        }

        private void Device_DeviceRemoved(object sender, EventArgs e)
        {
            // Removal also runs on the UI thread through the Dispatcher, mirroring the add in
            // Device_DeviceDiscovered.
            var dev = (Client.DeviceInfo)sender;
            this.Dispatcher.Invoke(new Action(() =>
            {
                devicesLocalListBox.Items.Remove(dev);
            }));
        }

        /// <summary>
        /// DragMove is only valid while the left button is down, hence the button check; pressing
        /// on the border moves the window.
        /// </summary>
        private void Border_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }

        /// <summary>
        /// The label turns black while the pointer is over the button; MouseLeave restores the grey
        /// 85,85,85.
        /// </summary>
        private void btnConnectLocal_MouseEnter(object sender, MouseEventArgs e)
        {
            lblConnect1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
        }

        private void btnConnectLocal_MouseLeave(object sender, MouseEventArgs e)
        {
            lblConnect1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(85, 85, 85));
        }

        /// <summary>
        /// Marks the double-click as handled and reuses the connect button's click path for the
        /// selected device.
        /// </summary>
        private void devicesLocalListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            this.btnConnectLocal.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
        }

        /// <summary>
        /// A compatible device connects at once. Otherwise the user may open the upgrade dialog,
        /// and answering No does nothing.
        /// </summary>
        private void btnConnectLocal_Click(object sender, RoutedEventArgs e)
        {
            if (devicesLocalListBox.SelectedItem != null)
            {
                var device = devicesLocalListBox.SelectedItem as Client.DeviceInfo;
                if (device.IsCompatable())
                    DoConnect(device);
                else if (System.Windows.MessageBox.Show("Firmware upgrade required.\n\nDo you want to upgrade the firmware?", "Firmware upgrade", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    new frmUpgrade(device).ShowDialog();
            }
        }

        /// <summary>
        /// Stores the serial number under SerialNumber and clears App.SerialNumber, so later
        /// discovery events skip the auto-connect branch. The new Device window becomes the
        /// application's main window before this one closes, so this window is no longer the main
        /// window when Close runs.
        /// </summary>
        internal void DoConnect(DeviceInfo device)
        {
            App.Registry.SetValue("SerialNumber", device.SerialNumber);
            App.SerialNumber = null;
            System.Windows.Application.Current.MainWindow = new Device(device);
            System.Windows.Application.Current.MainWindow.Show();
            this.Close();
        }

        private void btnConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            lblConnect.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
        }

        private void btnConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            lblConnect.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(85, 85, 85));
        }

        private void devicesRemoteListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            this.btnConnect.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Button.ClickEvent));
        }

        private void btnConnect_Click(object sender, RoutedEventArgs e)
        {
            if (devicesRemoteListBox.SelectedItem != null)
            {
                DoConnect(devicesRemoteListBox.SelectedItem as Classes.Device);
            }
        }

        /// <summary>
        /// For a remote device an empty serial number is stored. The DeviceInfo is built from the
        /// saved name, address and port, and the access code is passed separately to the Device
        /// window.
        /// </summary>
        internal void DoConnect(Classes.Device device)
        {
            App.Registry.SetValue("SerialNumber", "");
            App.SerialNumber = null;
            System.Windows.Application.Current.MainWindow = new Device(new Client.DeviceInfo(device.Name, device.Address, device.Port), device.Code);
            System.Windows.Application.Current.MainWindow.Show();
            this.Close();
        }

        /// <summary>
        /// add/edit/delete button handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonManage_Click(object sender, RoutedEventArgs e)
        {
            // The three manage buttons share this handler, and sender picks the action.
            if (sender == btnAdd)
            {
                var dialog = new DeviceAddEdit();
                if (dialog.ShowDialog() == true)
                {
                    // Adding to both collections in the same order keeps list index i matched to
                    // Devices[i], which the delete branch relies on.
                    Configuration.Current.Devices.Add(dialog.Device);
                    devicesRemoteListBox.Items.Add(dialog.Device);
                }
            }
            else if (sender == btnEdit)
            {
                if (devicesRemoteListBox.SelectedIndex > -1)
                {
                    var dialog = new DeviceAddEdit(devicesRemoteListBox.SelectedItem as Classes.Device);
                    if (dialog.ShowDialog() == true)
                    {
                        // The list holds the same instances as Configuration.Current.Devices, so
                        // copying the fields into the selected object also updates the
                        // configuration. Refresh then redraws the entry, since the item itself is
                        // unchanged.
                        var selected = devicesRemoteListBox.SelectedItem as Classes.Device;
                        selected.Name = dialog.Device.Name;
                        selected.Address = dialog.Device.Address;
                        selected.Port = dialog.Device.Port;
                        selected.Code = dialog.Device.Code;
                        devicesRemoteListBox.Items.Refresh();
                    }
                }
            }
            else if (sender == btnDelete)
            {
                if (devicesRemoteListBox.SelectedIndex > -1)
                {
                    if (MessageBox.Show("Confirm deleting device connection?", "Delete?", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                    {
                        // Removes the same index from both collections, which only works while
                        // their order stays aligned.
                        var selectedIndex = devicesRemoteListBox.SelectedIndex;
                        Configuration.Current.Devices.RemoveAt(selectedIndex);
                        devicesRemoteListBox.Items.RemoveAt(selectedIndex);
                    }
                }
            }
            // Saving runs after every manage click, including cancelled dialogs and declined
            // deletes.
            Configuration.Current.Save();
        }

        /// <summary>
        /// Anchors the about button's context menu below the clicked button and opens it.
        /// </summary>
        private void ButtonAbout_Click(object sender, RoutedEventArgs e)
        {
            // open menu on about button
            this.aboutButton.ContextMenu.PlacementTarget = sender as Button;
            this.aboutButton.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            this.aboutButton.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Builds rows grouped by interface name for every interface that is up and not loopback.
        /// Each IPv4 unicast address adds an address row and a mask row, and each IPv4 gateway adds
        /// one row; an adapter with two IPv4 addresses and one gateway yields five rows.
        /// </summary>
        private void ButtonInfo_Click(object sender, RoutedEventArgs e)
        {
            // get network interface informations
            var infs = new InfoNetwork();
            // iterate through interfaces
            foreach (System.Net.NetworkInformation.NetworkInterface netInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                // only want running interfaces
                if (netInterface.OperationalStatus == OperationalStatus.Up)
                {
                    // not loopback
                    if (netInterface.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                    {
                        // iterate through addresses
                        foreach (UnicastIPAddressInformation ip in netInterface.GetIPProperties().UnicastAddresses)
                        {
                            // only interested in IPv4
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                infs.Add(new InfoNetworkitem() { Category = netInterface.Name, Name = "IP address", Description = "Interface IPv4 address", Value = ip.Address.ToString() });
                                infs.Add(new InfoNetworkitem() { Category = netInterface.Name, Name = "Subnet mask", Description = "Interface subnet mask", Value = ip.IPv4Mask.ToString() });
                            }
                        }
                        // get default gateways, IPv4 ones once per interface
                        var prop = netInterface.GetIPProperties();
                        foreach(var gwa in prop.GatewayAddresses.Where(it => it.Address.AddressFamily == AddressFamily.InterNetwork))
                            infs.Add(new InfoNetworkitem() { Category = netInterface.Name, Name = "Default gateway", Description = "Interface default gateway", Value = gwa.Address.ToString() });
                    }
                }
            }
            // create information window
            new frmProperties("Network Interfaces", infs).ShowDialog();
        }

        /// <summary>
        /// Opens the link with the shell's default handler and marks the event handled so the
        /// hosting element does not navigate itself.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void Button_Minimize(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// enter firmware recovery
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonRecovery_Click(object sender, RoutedEventArgs e)
        {
            // The warning defaults to No. On Yes, the upgrade dialog receives a DeviceInfo built
            // from a fixed name and a fixed endpoint rather than a discovered device.
            if (System.Windows.MessageBox.Show("Firmware recovery should be used ONLY when your device becomes unresponsive and when entered bootloader manually.\n" +
                "\n" +
                "Firmware recovery will try to contact TGXL via IP address 192.168.1.250 so please make sure your PC is in the same LAN subnet before roceeding.\n" +
                "\n" +
                "Are you sure you want to proceed?", "Firmware recovery", MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.Yes)
                new frmUpgrade(new Client.DeviceInfo(Encoding.UTF8.GetBytes("Bootloader"), new IPEndPoint(IPAddress.Parse("192.168.1.250"), 9010))).ShowDialog();
        }

        /// <summary>
        /// Toggles the flag that Device_DeviceDiscovered checks; the menu shows it through
        /// ContextMenu_Opened.
        /// </summary>
        private void MenuItemAutoConnect_Click(object sender, RoutedEventArgs e)
        {
            App.AutoConnect = !App.AutoConnect;
        }

        private void ButtonOptions_Click(object sender, RoutedEventArgs e)
        {
            // open menu on options button
            this.optButton.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Refreshes the check mark each time the menu opens; the first MenuItem in the menu must
        /// be the auto-connect entry.
        /// </summary>
        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            var cm = (ContextMenu)sender;
            var mnus = cm.Items.OfType<MenuItem>().ToArray();
            mnus[0].IsChecked = App.AutoConnect;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Ends the discovery loop and detaches its static handlers before the placement is saved.
            DiscoveryThread.Abort();
            Client.Device.DeviceDiscovered -= Device_DeviceDiscovered;
            Client.Device.DeviceRemoved -= Device_DeviceRemoved;
            // The placement is stored under the Main key, which SourceInitialized reads back on
            // the next start.
            App.Registry.SetValue("Main", WindowPlacement.GetPlacement(this));
        }

        private void MenuItemAbout_Click(object sender, RoutedEventArgs e)
        {
            var wnd = new frmAbout();
            wnd.ShowDialog();
        }

        /// <summary>
        /// The menu item's Tag holds a file path. A missing file is ignored; otherwise
        /// Process.Start opens the file.
        /// </summary>
        private void ButtonPDF_Click(object sender, RoutedEventArgs e)
        {
            var path = (sender as MenuItem).Tag as string;
            if (System.IO.File.Exists(path))
                System.Diagnostics.Process.Start(path);
        }
    }
}
