/*
 * Dialog that edits a copy of a device, so the caller's object changes only if the caller copies
 * Device back after OK. The password box is filled and read by hand, while the other fields bind
 * through DataContext.
 */
using System.Windows;
using System.Windows.Input;
using JalviRio.ZalveRex.TunerGenius.Classes;

namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    /// <summary>
    /// Interaction logic for DeviceAddEdit.xaml
    /// </summary>
    public partial class DeviceAddEdit : Window
    {
        #region "Public Properties"
        public Classes.Device Device { get; set; }
        #endregion

        #region "Constructors"
        public DeviceAddEdit(Classes.Device device = null)
        {
            // With no device given, a new one starts with port 9010.
            Device = device == null ? new Classes.Device { Port = 9010 } : new Classes.Device { Name = device.Name, Address = device.Address, Port = device.Port, Code = device.Code };
            this.InitializeComponent();
            this.Title = device == null ? "Add a new device" : "Edit device";
            this.DataContext = Device;
            this.txtPassword.Password = Device.Code;
        }
        #endregion

        #region "Events"
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is pressed.
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        private void Button_Close(object sender, RoutedEventArgs e)
        {
            this.Close(); 
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Copied back before DialogResult is set, because setting DialogResult closes the
            // window.
            Device.Code = this.txtPassword.Password;
            DialogResult = true;
        }
        #endregion
    }
}
