using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    /// <summary>
    /// A picture of the device's display: the device is asked to connect back to a local port and
    /// send the image, which is read until the device closes the connection.
    /// </summary>
    public partial class frmSnapshot : Form
    {
        // How long the device has to connect back before the form says that nothing arrived.
        private const int WaitSeconds = 5;

        private readonly Client.Device device;

        public frmSnapshot(Client.Device device)
        {
            InitializeComponent();
            this.device = device;
        }

        /// <summary>
        /// Takes a new picture; a request while one is on its way is ignored.
        /// </summary>
        public void Start()
        {
            if (this.worker.IsBusy) return;
            this.lblStatus.Text = "Taking a picture...";
            this.lblStatus.Visible = true;
            this.worker.RunWorkerAsync();
        }

        private void frmSnapshot_Shown(object sender, EventArgs e)
        {
            Start();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var listener = new TcpListener(IPAddress.Any, 0);
            listener.Start();
            try
            {
                this.device.Snapshot(((IPEndPoint)listener.LocalEndpoint).Port);
                if (!listener.Server.Poll(WaitSeconds * 1000000, SelectMode.SelectRead))
                    throw new TimeoutException("No picture arrived from the device within " + WaitSeconds + " seconds.");
                var image = new MemoryStream();
                using (var client = listener.AcceptTcpClient())
                {
                    client.ReceiveTimeout = WaitSeconds * 1000;
                    client.GetStream().CopyTo(image);
                }
                image.Position = 0;
                e.Result = Image.FromStream(image);
            }
            finally
            {
                listener.Stop();
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.lblStatus.Text = e.Error.Message;
                return;
            }
            this.picture.Image?.Dispose();
            this.picture.Image = (Image)e.Result;
            this.lblStatus.Visible = false;
        }
    }
}
