/*
 * Lets the user edit a device's settings in a form and sends them back to it. The constructor
 * copies the device's current properties into the controls, puts cloned band entries in a grid,
 * and subscribes to three device events that fill the serial-number lists. The Flex, amplifier and
 * antenna switch list buttons clear a list and ask the device to resend it. On OK, the baud rates
 * are checked, each settings group is sent in turn and stops at the first refusal, then bands are
 * configured and saved, and network settings go last.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JalviRio.ZalveRex.TunerGenius.Classes;
using JalviRio.ZalveRex.TunerGenius.Client;

namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    /// <summary>
    /// The device's configuration: shows what the device's Get* calls left in its properties and
    /// sends the changes with its Set* calls on OK.
    /// </summary>
    public partial class frmConfiguration : Form
    {
        /// <summary>
        /// Read in the constructor, written on OK and by the backlight slider, and subscribed to
        /// until the form closes.
        /// </summary>
        private readonly Client.Device device;

        // The grid edits copies, so that Cancel leaves the device's bands as they were read.
        private BindingList<BandConfig> bands;

        /// <summary>
        /// Expects the device's properties to be filled already, since the constructor only copies
        /// them into controls.
        /// </summary>
        public frmConfiguration(Client.Device device)
        {
            InitializeComponent();
            this.device = device;

            // General
            this.txtName.Text = device.Name;
            this.txtCode.Text = device.AuthCode;
            // Clamps the reading to the slider's range, so a value above Maximum shows as Maximum
            // and one below Minimum shows as Minimum.
            this.trkBacklight.Value = Math.Max(this.trkBacklight.Minimum, Math.Min(this.trkBacklight.Maximum, (int)device.Backlight));
            this.chkBypass1.Checked = device.Bypass[0];
            this.chkBypass2.Checked = device.Bypass[1];
            this.chkTunePTT1.Checked = device.TunePTT[0];
            this.chkTunePTT2.Checked = device.TunePTT[1];

            // Network
            this.chkDHCP.Checked = device.IfConfig.DHCP;
            this.txtAddress.Text = device.IfConfig.Address;
            this.txtNetMask.Text = device.IfConfig.NetMask;
            this.txtGateway.Text = device.IfConfig.Gateway;

            // Bands
            this.dgvBands.AutoGenerateColumns = false;
            // ShowBands calls ToList, so each band is cloned exactly once here.
            ShowBands(device.BandConfig.Select(it => (BandConfig)it.Clone()));

            // Flex radio
            var flex = device.FlexConfig;
            this.chkFlexAActive.Checked = flex.FlexA_Active;
            this.cmbFlexASerial.Text = flex.FlexA_SerialNumber;
            this.txtFlexAAntenna.Text = flex.FlexA_Antenna;
            this.txtFlexASource.Text = flex.FlexA_Source;
            this.chkFlexBActive.Checked = flex.FlexB_Active;
            this.cmbFlexBSerial.Text = flex.FlexB_SerialNumber;
            this.txtFlexBAntenna.Text = flex.FlexB_Antenna;
            this.txtFlexBSource.Text = flex.FlexB_Source;

            // CAT
            var cat = device.CatConfig;
            this.chkCatAActive.Checked = cat.CatA_Active;
            this.txtCatAType.Text = cat.CatA_Type;
            // Shown as text in an editable combo box and parsed back to a number on OK.
            this.cmbCatABaud.Text = cat.CatA_BaudRate.ToString();
            this.cmbCatAControl.Text = cat.CatA_LineControl;
            this.numCatACIV.Value = cat.CatA_CIV;
            this.chkCatBActive.Checked = cat.CatB_Active;
            this.txtCatBType.Text = cat.CatB_Type;
            this.cmbCatBBaud.Text = cat.CatB_BaudRate.ToString();
            this.cmbCatBControl.Text = cat.CatB_LineControl;
            this.numCatBCIV.Value = cat.CatB_CIV;

            // Amplifier and antenna switch
            this.chkPgActive.Checked = device.PgConfig.Active;
            this.cmbPgSerial.Text = device.PgConfig.SerialNumber;
            this.numPgBind.Value = device.PgConfig.Bind;
            this.chkAgActive.Checked = device.AgConfig.Active;
            this.cmbAgSerial.Text = device.AgConfig.Serial;

            // Each reply arrives as one unit passed in sender and is added to the matching lists.
            device.OnFlexListReceived += Device_OnFlexListReceived;
            device.OnPGXLListReceived += Device_OnPGXLListReceived;
            device.OnAGListReceived += Device_OnAGListReceived;
        }

        private void ShowBands(System.Collections.Generic.IEnumerable<BandConfig> list)
        {
            // Replaces the whole list, so edits made in the grid before an import are dropped.
            this.bands = new BindingList<BandConfig>(list.ToList());
            this.dgvBands.DataSource = this.bands;
        }

        private void frmConfiguration_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the handlers so the device no longer adds items to the combo boxes of a
            // closed form.
            this.device.OnFlexListReceived -= Device_OnFlexListReceived;
            this.device.OnPGXLListReceived -= Device_OnPGXLListReceived;
            this.device.OnAGListReceived -= Device_OnAGListReceived;
        }

        private void trkBacklight_Scroll(object sender, EventArgs e)
        {
            // Sent to the device as the slider moves, before OK. SetConfig on OK sends the slider
            // value again.
            this.device.SetBacklight(this.trkBacklight.Value);
        }

        private void chkDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // With DHCP on, the manual address fields are disabled. Their text stays and is still
            // compared and sent on OK.
            this.txtAddress.Enabled = this.txtNetMask.Enabled = this.txtGateway.Enabled = !this.chkDHCP.Checked;
        }

        private void dgvBands_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row. A changed cell flags its band as Updated.
            if (e.RowIndex >= 0)
                ((BandConfig)this.dgvBands.Rows[e.RowIndex].DataBoundItem).Updated = true;
        }

        /// <summary>
        /// Committing raises CellValueChanged at once, so a clicked check box flags its band
        /// without leaving the cell.
        /// </summary>
        private void dgvBands_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box changes its value only when committed.
            if (this.dgvBands.IsCurrentCellDirty && this.dgvBands.CurrentCell is DataGridViewCheckBoxCell)
                this.dgvBands.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // A cancelled file dialog exports nothing.
            if (this.saveFileDialog.ShowDialog(this) != DialogResult.OK) return;
            try
            {
                // Saves the grid's copies, including edits not yet sent to the device.
                new Export(this.bands.ToList()).Save(this.saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) != DialogResult.OK) return;
            try
            {
                var imported = Export.Load(this.openFileDialog.FileName).Bands;
                // Flags every imported band as Updated, since none of them matches what was read
                // from the device.
                imported.ForEach(it => it.Updated = true);
                ShowBands(imported);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// The one place in the dialogs that names App, a WPF type; the rest runs without WPF.
        /// </summary>
        private void ShowError(Exception ex)
        {
            // Used by both Export and Import, hence the "Bands" caption.
            MessageBox.Show(this, App.ExtractException(ex), "Bands", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnFlexList_Click(object sender, EventArgs e)
        {
            // Clearing before the request lets the replies rebuild each list. Flex units go into
            // both the A and B lists.
            this.cmbFlexASerial.Items.Clear();
            this.cmbFlexBSerial.Items.Clear();
            this.device.GetFlexList();
        }

        private void btnPgList_Click(object sender, EventArgs e)
        {
            this.cmbPgSerial.Items.Clear();
            this.device.GetPGXLList();
        }

        private void btnAgList_Click(object sender, EventArgs e)
        {
            this.cmbAgSerial.Items.Clear();
            this.device.GetAGList();
        }

        private void Device_OnFlexListReceived(object sender, EventArgs e)
        {
            // The same unit can be chosen as either radio A or radio B.
            this.cmbFlexASerial.Items.Add(sender);
            this.cmbFlexBSerial.Items.Add(sender);
        }

        private void Device_OnPGXLListReceived(object sender, EventArgs e)
        {
            this.cmbPgSerial.Items.Add(sender);
        }

        private void Device_OnAGListReceived(object sender, EventArgs e)
        {
            this.cmbAgSerial.Items.Add(sender);
        }

        /// <summary>
        /// A unit picked from a list shows its description; the device takes its serial.
        /// </summary>
        private static string Serial(ComboBox combo)
        {
            // A unit picked from a received list carries its type, so its serial is taken. Typed
            // text or no selection falls to default. For example, typing a serial by hand returns
            // that text unchanged.
            switch (combo.SelectedItem)
            {
                case FlexRadioInfo radio: return radio.SerialNumber;
                case PGXLInfo amplifier: return amplifier.SerialNumber;
                case AGInfo unit: return unit.Serial;
                default: return combo.Text;
            }
        }

        /// <summary>
        /// Shows a refused setting; the dialog then stays open.
        /// </summary>
        private bool Accepted(string what, ResponseData reply)
        {
            // A null reply means no answer. An invalid reply is reported with its error code. A
            // false result makes btnOK_Click return, so the dialog stays open.
            if (reply != null && reply.IsValid) return true;
            MessageBox.Show(this, reply == null ? what + ": the device did not answer." : what + ": the device answered error " + reply.ErrorCode + ".",
                "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int catABaud, catBBaud;
            // Checked before anything is sent, so a bad baud rate leaves the device untouched.
            if (!int.TryParse(this.cmbCatABaud.Text, out catABaud) || !int.TryParse(this.cmbCatBBaud.Text, out catBBaud))
            {
                MessageBox.Show(this, "The CAT baud rate must be a number.", "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Commits a cell still being edited so its value reaches the band copies before
            // ConfigureBands.
            this.dgvBands.EndEdit();

            // The || chain stops at the first refused group. Groups already accepted stay sent,
            // and the later ones, bands and Save are skipped. Flex and CAT ports are numbered 1
            // for A and 2 for B.
            if (!Accepted("General", this.device.SetConfig(this.txtName.Text, this.txtCode.Text, this.trkBacklight.Value, this.chkBypass1.Checked, this.chkBypass2.Checked, this.chkTunePTT1.Checked, this.chkTunePTT2.Checked))
                || !Accepted("Flex radio A", this.device.SetFlexConfig(1, this.chkFlexAActive.Checked, Serial(this.cmbFlexASerial), this.txtFlexAAntenna.Text, this.txtFlexASource.Text))
                || !Accepted("Flex radio B", this.device.SetFlexConfig(2, this.chkFlexBActive.Checked, Serial(this.cmbFlexBSerial), this.txtFlexBAntenna.Text, this.txtFlexBSource.Text))
                || !Accepted("CAT A", this.device.SetCatConfig(1, this.chkCatAActive.Checked, this.txtCatAType.Text, catABaud, this.cmbCatAControl.Text, (int)this.numCatACIV.Value))
                || !Accepted("CAT B", this.device.SetCatConfig(2, this.chkCatBActive.Checked, this.txtCatBType.Text, catBBaud, this.cmbCatBControl.Text, (int)this.numCatBCIV.Value))
                || !Accepted("Amplifier", this.device.SetPGXLConfig(this.chkPgActive.Checked, Serial(this.cmbPgSerial), (int)this.numPgBind.Value))
                || !Accepted("Antenna switch", this.device.SetAgConfig(this.chkAgActive.Checked, Serial(this.cmbAgSerial))))
                return;
            // Runs only after every group was accepted. Neither call's result is checked here.
            this.device.ConfigureBands(this.bands);
            this.device.Save();

            // The network settings go last: once they are taken, the device leaves the address
            // that this connection uses, and the Device window goes back to the device list.
            var ifConfig = this.device.IfConfig;
            // ?? "" makes a null property equal an empty text box, so a null gateway with an empty
            // field counts as unchanged. SetIfConfig is only sent when something differs.
            if (this.chkDHCP.Checked != ifConfig.DHCP || this.txtAddress.Text != (ifConfig.Address ?? "") || this.txtNetMask.Text != (ifConfig.NetMask ?? "") || this.txtGateway.Text != (ifConfig.Gateway ?? ""))
            {
                if (!Accepted("Network", this.device.SetIfConfig(this.chkDHCP.Checked, this.txtAddress.Text, this.txtNetMask.Text, this.txtGateway.Text)))
                    return;
                // Abort rather than OK tells the caller the network settings changed.
                this.DialogResult = DialogResult.Abort;
                return;
            }
            // Closes the modal form as accepted.
            this.DialogResult = DialogResult.OK;
        }
    }
}
