/*
 * Upgrades a device's firmware from a file the user picks. The path must name an existing file
 * before Upgrade is enabled. The send then runs on a BackgroundWorker, which streams the file in
 * chunks, reports a percentage to the progress bar, and returns the device's numeric answer. That
 * answer, or any exception, is turned into the status text on the UI thread. The form's controls
 * stay disabled from the click until the worker completes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    /// <summary>
    /// Firmware upgrade over a connection of its own: after the device's V banner it sends
    /// "C1|upgrade size=BYTES", then the file's bytes, and reads the device's "R1|ERROR|upgrade".
    /// </summary>
    public partial class frmUpgrade : Form
    {
        /// <summary>
        /// Supplies the name, serial and address shown in the labels, and the address and port the
        /// worker connects to.
        /// </summary>
        private readonly DeviceInfo device;

        public frmUpgrade(DeviceInfo device)
        {
            InitializeComponent();
            this.device = device;
            this.lblName.Text = device.Name;
            this.lblSerial.Text = device.SerialVersion;
            this.lblAddress.Text = device.AddressFull;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
                this.txtFile.Text = this.openFileDialog.FileName;
        }

        private void txtFile_TextChanged(object sender, EventArgs e)
        {
            // An empty or mistyped path fails File.Exists and keeps Upgrade disabled; a file
            // removed after this check makes ReadAllBytes throw, which ends up in e.Error.
            this.btnUpgrade.Enabled = File.Exists(this.txtFile.Text);
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // Close, Browse and the path box are disabled too, so a second RunWorkerAsync (which
            // throws while busy) or a path change cannot happen mid-send.
            this.btnUpgrade.Enabled = this.btnBrowse.Enabled = this.txtFile.Enabled = this.btnClose.Enabled = false;
            this.progressBar.Value = 0;
            this.lblStatus.Text = "Sending firmware...";
            this.worker.RunWorkerAsync(this.txtFile.Text);
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The whole file is read before connecting, so an unreadable file fails without any
            // network traffic.
            var firmware = File.ReadAllBytes((string)e.Argument);
            using (var client = new TcpClient())
            {
                // As Device.InitializeConnection: give the device five seconds to answer.
                var result = client.BeginConnect(this.device.Address, this.device.Port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5)))
                    throw new Exception("Could not connect to device '" + this.device.Name + "' on " + this.device.Address);
                // EndConnect rethrows a failed connection attempt, for example a refused port, as
                // an exception.
                client.EndConnect(result);
                // With 30-second timeouts, a stalled read or write throws instead of leaving the
                // worker running forever.
                client.ReceiveTimeout = 30000;
                client.SendTimeout = 30000;

                var stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.UTF8);
                var banner = reader.ReadLine();
                // A null banner means the device closed the connection before sending anything.
                if (banner == null || !banner.StartsWith("V"))
                    throw new Exception("The device did not answer as expected.");

                var command = Encoding.UTF8.GetBytes(string.Format("C1|upgrade size={0}\n", firmware.Length));
                stream.Write(command, 0, command.Length);
                // An empty file sends "size=0" and skips the loop, so the division below never
                // sees zero; 10000 bytes go as 4096, 4096 and 1808, reporting 40, 81 and 100.
                for (int sent = 0; sent < firmware.Length; )
                {
                    var count = Math.Min(4096, firmware.Length - sent);
                    stream.Write(firmware, sent, count);
                    sent += count;
                    this.worker.ReportProgress(sent * 100 / firmware.Length);
                }

                // A closed connection gives null, which becomes "" and fails the match;
                // "R1|0|upgrade" yields 0.
                var reply = Regex.Match(reader.ReadLine() ?? "", @"^R1\|(\d+)\|upgrade");
                if (!reply.Success)
                    throw new Exception("The device did not confirm the upgrade.");
                e.Result = int.Parse(reply.Groups[1].Value);
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started it, so the progress bar can
            // be set directly.
            this.progressBar.Value = e.ProgressPercentage;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading e.Result after a failed DoWork throws.
            if (e.Error != null)
                this.lblStatus.Text = "Upgrade failed: " + e.Error.Message;
            else if ((int)e.Result != 0)
                this.lblStatus.Text = "Upgrade failed: the device answered error " + e.Result + ".";
            else
                this.lblStatus.Text = "Upgrade done.";
            // Every control is re-enabled whatever the outcome, so the user can retry or close.
            this.btnUpgrade.Enabled = this.btnBrowse.Enabled = this.txtFile.Enabled = this.btnClose.Enabled = true;
        }
    }
}
