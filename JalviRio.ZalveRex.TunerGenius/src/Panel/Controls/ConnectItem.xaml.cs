/*
 * Two user controls that show one device entry in the connect lists. The local variant recomputes
 * its look whenever its data context changes. When the bound DeviceInfo reports itself
 * incompatible, it shows the upgrade element and paints its own background a semi-transparent red.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Panel.Controls
{
    /// <summary>
    /// Interaction logic for ConnectItemLocal.xaml
    /// </summary>
    public partial class ConnectItemLocal : UserControl
    {
        public ConnectItemLocal()
        {
            InitializeComponent();
            DataContextChanged += ConnectItemLocal_DataContextChanged;
        }

        private void ConnectItemLocal_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(this.DataContext is Client.DeviceInfo)
            {
                var d = this.DataContext as Client.DeviceInfo;
                // Hidden, unlike Collapsed, keeps the upgrade element's layout space, so the
                // entry's size does not depend on compatibility.
                this.upgrade.Visibility = !d.IsCompatable() ? Visibility.Visible : Visibility.Hidden;
                if(!d.IsCompatable())
                    this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#66FF0000"));
            }
        }

    }
    /// <summary>
    /// Interaction logic for ConnectItem.xaml
    /// </summary>
    public partial class ConnectItem : UserControl
    {
        public ConnectItem()
        {
            InitializeComponent();
        }
    }
}
