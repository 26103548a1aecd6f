namespace JalviRio.ZalveRex.TunerGenius.Panel
{
    partial class frmConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.trkBacklight = new System.Windows.Forms.TrackBar();
            this.chkBypass1 = new System.Windows.Forms.CheckBox();
            this.chkBypass2 = new System.Windows.Forms.CheckBox();
            this.chkTunePTT1 = new System.Windows.Forms.CheckBox();
            this.chkTunePTT2 = new System.Windows.Forms.CheckBox();
            this.tabNetwork = new System.Windows.Forms.TabPage();
            this.chkDHCP = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNetMask = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.tabBands = new System.Windows.Forms.TabPage();
            this.dgvBands = new System.Windows.Forms.DataGridView();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.tabFlex = new System.Windows.Forms.TabPage();
            this.grpFlexA = new System.Windows.Forms.GroupBox();
            this.chkFlexAActive = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbFlexASerial = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFlexAAntenna = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFlexASource = new System.Windows.Forms.TextBox();
            this.grpFlexB = new System.Windows.Forms.GroupBox();
            this.chkFlexBActive = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbFlexBSerial = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFlexBAntenna = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtFlexBSource = new System.Windows.Forms.TextBox();
            this.btnFlexList = new System.Windows.Forms.Button();
            this.tabCat = new System.Windows.Forms.TabPage();
            this.grpCatA = new System.Windows.Forms.GroupBox();
            this.chkCatAActive = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCatAType = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbCatABaud = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbCatAControl = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.numCatACIV = new System.Windows.Forms.NumericUpDown();
            this.grpCatB = new System.Windows.Forms.GroupBox();
            this.chkCatBActive = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCatBType = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbCatBBaud = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbCatBControl = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.numCatBCIV = new System.Windows.Forms.NumericUpDown();
            this.tabAmplifier = new System.Windows.Forms.TabPage();
            this.chkPgActive = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbPgSerial = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.numPgBind = new System.Windows.Forms.NumericUpDown();
            this.btnPgList = new System.Windows.Forms.Button();
            this.tabSwitch = new System.Windows.Forms.TabPage();
            this.chkAgActive = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbAgSerial = new System.Windows.Forms.ComboBox();
            this.btnAgList = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntenna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBypass = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBypassStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBypassStop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinSWR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabNetwork.SuspendLayout();
            this.tabBands.SuspendLayout();
            this.tabFlex.SuspendLayout();
            this.grpFlexA.SuspendLayout();
            this.grpFlexB.SuspendLayout();
            this.tabCat.SuspendLayout();
            this.grpCatA.SuspendLayout();
            this.grpCatB.SuspendLayout();
            this.tabAmplifier.SuspendLayout();
            this.tabSwitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBacklight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCatACIV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCatBCIV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPgBind)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabNetwork);
            this.tabControl.Controls.Add(this.tabBands);
            this.tabControl.Controls.Add(this.tabFlex);
            this.tabControl.Controls.Add(this.tabCat);
            this.tabControl.Controls.Add(this.tabAmplifier);
            this.tabControl.Controls.Add(this.tabSwitch);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(536, 340);
            this.tabControl.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.chkTunePTT2);
            this.tabGeneral.Controls.Add(this.chkTunePTT1);
            this.tabGeneral.Controls.Add(this.chkBypass2);
            this.tabGeneral.Controls.Add(this.chkBypass1);
            this.tabGeneral.Controls.Add(this.trkBacklight);
            this.tabGeneral.Controls.Add(this.label3);
            this.tabGeneral.Controls.Add(this.txtCode);
            this.tabGeneral.Controls.Add(this.label2);
            this.tabGeneral.Controls.Add(this.txtName);
            this.tabGeneral.Controls.Add(this.label1);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(528, 314);
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            this.tabGeneral.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Nickname:";
            this.label1.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 50);
            this.label2.Name = "label2";
            this.label2.Text = "Code:";
            this.label2.TabIndex = 4;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(130, 47);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(200, 20);
            this.txtCode.UseSystemPasswordChar = true;
            this.txtCode.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 85);
            this.label3.Name = "label3";
            this.label3.Text = "Backlight:";
            this.label3.TabIndex = 6;
            // 
            // trkBacklight
            // 
            this.trkBacklight.Location = new System.Drawing.Point(124, 78);
            this.trkBacklight.Maximum = 100;
            this.trkBacklight.Name = "trkBacklight";
            this.trkBacklight.Size = new System.Drawing.Size(210, 45);
            this.trkBacklight.TickFrequency = 10;
            this.trkBacklight.TabIndex = 7;
            this.trkBacklight.Scroll += new System.EventHandler(this.trkBacklight_Scroll);
            // 
            // chkBypass1
            // 
            this.chkBypass1.AutoSize = true;
            this.chkBypass1.Location = new System.Drawing.Point(130, 130);
            this.chkBypass1.Name = "chkBypass1";
            this.chkBypass1.Text = "Bypass radio 1";
            this.chkBypass1.UseVisualStyleBackColor = true;
            this.chkBypass1.TabIndex = 8;
            // 
            // chkBypass2
            // 
            this.chkBypass2.AutoSize = true;
            this.chkBypass2.Location = new System.Drawing.Point(130, 155);
            this.chkBypass2.Name = "chkBypass2";
            this.chkBypass2.Text = "Bypass radio 2";
            this.chkBypass2.UseVisualStyleBackColor = true;
            this.chkBypass2.TabIndex = 9;
            // 
            // chkTunePTT1
            // 
            this.chkTunePTT1.AutoSize = true;
            this.chkTunePTT1.Location = new System.Drawing.Point(270, 130);
            this.chkTunePTT1.Name = "chkTunePTT1";
            this.chkTunePTT1.Text = "Tune PTT radio 1";
            this.chkTunePTT1.UseVisualStyleBackColor = true;
            this.chkTunePTT1.TabIndex = 10;
            // 
            // chkTunePTT2
            // 
            this.chkTunePTT2.AutoSize = true;
            this.chkTunePTT2.Location = new System.Drawing.Point(270, 155);
            this.chkTunePTT2.Name = "chkTunePTT2";
            this.chkTunePTT2.Text = "Tune PTT radio 2";
            this.chkTunePTT2.UseVisualStyleBackColor = true;
            this.chkTunePTT2.TabIndex = 11;
            // 
            // tabNetwork
            // 
            this.tabNetwork.Controls.Add(this.txtGateway);
            this.tabNetwork.Controls.Add(this.label6);
            this.tabNetwork.Controls.Add(this.txtNetMask);
            this.tabNetwork.Controls.Add(this.label5);
            this.tabNetwork.Controls.Add(this.txtAddress);
            this.tabNetwork.Controls.Add(this.label4);
            this.tabNetwork.Controls.Add(this.chkDHCP);
            this.tabNetwork.Location = new System.Drawing.Point(4, 22);
            this.tabNetwork.Name = "tabNetwork";
            this.tabNetwork.Padding = new System.Windows.Forms.Padding(3);
            this.tabNetwork.Size = new System.Drawing.Size(528, 314);
            this.tabNetwork.Text = "Network";
            this.tabNetwork.UseVisualStyleBackColor = true;
            this.tabNetwork.TabIndex = 12;
            // 
            // chkDHCP
            // 
            this.chkDHCP.AutoSize = true;
            this.chkDHCP.Location = new System.Drawing.Point(130, 17);
            this.chkDHCP.Name = "chkDHCP";
            this.chkDHCP.Text = "DHCP";
            this.chkDHCP.UseVisualStyleBackColor = true;
            this.chkDHCP.TabIndex = 13;
            this.chkDHCP.CheckedChanged += new System.EventHandler(this.chkDHCP_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 50);
            this.label4.Name = "label4";
            this.label4.Text = "Address:";
            this.label4.TabIndex = 14;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(130, 47);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(200, 20);
            this.txtAddress.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 80);
            this.label5.Name = "label5";
            this.label5.Text = "Net mask:";
            this.label5.TabIndex = 16;
            // 
            // txtNetMask
            // 
            this.txtNetMask.Location = new System.Drawing.Point(130, 77);
            this.txtNetMask.Name = "txtNetMask";
            this.txtNetMask.Size = new System.Drawing.Size(200, 20);
            this.txtNetMask.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 110);
            this.label6.Name = "label6";
            this.label6.Text = "Gateway:";
            this.label6.TabIndex = 18;
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(130, 107);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(200, 20);
            this.txtGateway.TabIndex = 19;
            // 
            // tabBands
            // 
            this.tabBands.Controls.Add(this.btnExport);
            this.tabBands.Controls.Add(this.btnImport);
            this.tabBands.Controls.Add(this.dgvBands);
            this.tabBands.Location = new System.Drawing.Point(4, 22);
            this.tabBands.Name = "tabBands";
            this.tabBands.Padding = new System.Windows.Forms.Padding(3);
            this.tabBands.Size = new System.Drawing.Size(528, 314);
            this.tabBands.Text = "Bands";
            this.tabBands.UseVisualStyleBackColor = true;
            this.tabBands.TabIndex = 20;
            // 
            // dgvBands
            // 
            this.dgvBands.AllowUserToAddRows = false;
            this.dgvBands.AllowUserToDeleteRows = false;
            this.dgvBands.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChannel,
            this.colBand,
            this.colAntenna,
            this.colBypass,
            this.colBypassStart,
            this.colBypassStop,
            this.colMinSWR});
            this.dgvBands.Location = new System.Drawing.Point(6, 6);
            this.dgvBands.Name = "dgvBands";
            this.dgvBands.RowHeadersVisible = false;
            this.dgvBands.Size = new System.Drawing.Size(516, 270);
            this.dgvBands.TabIndex = 21;
            this.dgvBands.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBands_CellValueChanged);
            this.dgvBands.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvBands_CurrentCellDirtyStateChanged);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(366, 284);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.Text = "Import...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.TabIndex = 22;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(447, 284);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.Text = "Export...";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.TabIndex = 23;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // tabFlex
            // 
            this.tabFlex.Controls.Add(this.btnFlexList);
            this.tabFlex.Controls.Add(this.grpFlexB);
            this.tabFlex.Controls.Add(this.grpFlexA);
            this.tabFlex.Location = new System.Drawing.Point(4, 22);
            this.tabFlex.Name = "tabFlex";
            this.tabFlex.Padding = new System.Windows.Forms.Padding(3);
            this.tabFlex.Size = new System.Drawing.Size(528, 314);
            this.tabFlex.Text = "Flex radio";
            this.tabFlex.UseVisualStyleBackColor = true;
            this.tabFlex.TabIndex = 24;
            // 
            // grpFlexA
            // 
            this.grpFlexA.Controls.Add(this.txtFlexASource);
            this.grpFlexA.Controls.Add(this.label9);
            this.grpFlexA.Controls.Add(this.txtFlexAAntenna);
            this.grpFlexA.Controls.Add(this.label8);
            this.grpFlexA.Controls.Add(this.cmbFlexASerial);
            this.grpFlexA.Controls.Add(this.label7);
            this.grpFlexA.Controls.Add(this.chkFlexAActive);
            this.grpFlexA.Location = new System.Drawing.Point(6, 6);
            this.grpFlexA.Name = "grpFlexA";
            this.grpFlexA.Size = new System.Drawing.Size(254, 175);
            this.grpFlexA.Text = "Radio A";
            this.grpFlexA.TabIndex = 25;
            // 
            // chkFlexAActive
            // 
            this.chkFlexAActive.AutoSize = true;
            this.chkFlexAActive.Location = new System.Drawing.Point(10, 20);
            this.chkFlexAActive.Name = "chkFlexAActive";
            this.chkFlexAActive.Text = "Active";
            this.chkFlexAActive.UseVisualStyleBackColor = true;
            this.chkFlexAActive.TabIndex = 26;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 50);
            this.label7.Name = "label7";
            this.label7.Text = "Serial:";
            this.label7.TabIndex = 27;
            // 
            // cmbFlexASerial
            // 
            this.cmbFlexASerial.Location = new System.Drawing.Point(70, 47);
            this.cmbFlexASerial.Name = "cmbFlexASerial";
            this.cmbFlexASerial.Size = new System.Drawing.Size(170, 21);
            this.cmbFlexASerial.TabIndex = 28;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 80);
            this.label8.Name = "label8";
            this.label8.Text = "Antenna:";
            this.label8.TabIndex = 29;
            // 
            // txtFlexAAntenna
            // 
            this.txtFlexAAntenna.Location = new System.Drawing.Point(70, 77);
            this.txtFlexAAntenna.Name = "txtFlexAAntenna";
            this.txtFlexAAntenna.Size = new System.Drawing.Size(170, 20);
            this.txtFlexAAntenna.TabIndex = 30;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 110);
            this.label9.Name = "label9";
            this.label9.Text = "Source:";
            this.label9.TabIndex = 31;
            // 
            // txtFlexASource
            // 
            this.txtFlexASource.Location = new System.Drawing.Point(70, 107);
            this.txtFlexASource.Name = "txtFlexASource";
            this.txtFlexASource.Size = new System.Drawing.Size(170, 20);
            this.txtFlexASource.TabIndex = 32;
            // 
            // grpFlexB
            // 
            this.grpFlexB.Controls.Add(this.txtFlexBSource);
            this.grpFlexB.Controls.Add(this.label12);
            this.grpFlexB.Controls.Add(this.txtFlexBAntenna);
            this.grpFlexB.Controls.Add(this.label11);
            this.grpFlexB.Controls.Add(this.cmbFlexBSerial);
            this.grpFlexB.Controls.Add(this.label10);
            this.grpFlexB.Controls.Add(this.chkFlexBActive);
            this.grpFlexB.Location = new System.Drawing.Point(268, 6);
            this.grpFlexB.Name = "grpFlexB";
            this.grpFlexB.Size = new System.Drawing.Size(254, 175);
            this.grpFlexB.Text = "Radio B";
            this.grpFlexB.TabIndex = 33;
            // 
            // chkFlexBActive
            // 
            this.chkFlexBActive.AutoSize = true;
            this.chkFlexBActive.Location = new System.Drawing.Point(10, 20);
            this.chkFlexBActive.Name = "chkFlexBActive";
            this.chkFlexBActive.Text = "Active";
            this.chkFlexBActive.UseVisualStyleBackColor = true;
            this.chkFlexBActive.TabIndex = 34;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 50);
            this.label10.Name = "label10";
            this.label10.Text = "Serial:";
            this.label10.TabIndex = 35;
            // 
            // cmbFlexBSerial
            // 
            this.cmbFlexBSerial.Location = new System.Drawing.Point(70, 47);
            this.cmbFlexBSerial.Name = "cmbFlexBSerial";
            this.cmbFlexBSerial.Size = new System.Drawing.Size(170, 21);
            this.cmbFlexBSerial.TabIndex = 36;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 80);
            this.label11.Name = "label11";
            this.label11.Text = "Antenna:";
            this.label11.TabIndex = 37;
            // 
            // txtFlexBAntenna
            // 
            this.txtFlexBAntenna.Location = new System.Drawing.Point(70, 77);
            this.txtFlexBAntenna.Name = "txtFlexBAntenna";
            this.txtFlexBAntenna.Size = new System.Drawing.Size(170, 20);
            this.txtFlexBAntenna.TabIndex = 38;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 110);
            this.label12.Name = "label12";
            this.label12.Text = "Source:";
            this.label12.TabIndex = 39;
            // 
            // txtFlexBSource
            // 
            this.txtFlexBSource.Location = new System.Drawing.Point(70, 107);
            this.txtFlexBSource.Name = "txtFlexBSource";
            this.txtFlexBSource.Size = new System.Drawing.Size(170, 20);
            this.txtFlexBSource.TabIndex = 40;
            // 
            // btnFlexList
            // 
            this.btnFlexList.Location = new System.Drawing.Point(6, 190);
            this.btnFlexList.Name = "btnFlexList";
            this.btnFlexList.Size = new System.Drawing.Size(100, 23);
            this.btnFlexList.Text = "Find radios";
            this.btnFlexList.UseVisualStyleBackColor = true;
            this.btnFlexList.TabIndex = 41;
            this.btnFlexList.Click += new System.EventHandler(this.btnFlexList_Click);
            // 
            // tabCat
            // 
            this.tabCat.Controls.Add(this.grpCatB);
            this.tabCat.Controls.Add(this.grpCatA);
            this.tabCat.Location = new System.Drawing.Point(4, 22);
            this.tabCat.Name = "tabCat";
            this.tabCat.Padding = new System.Windows.Forms.Padding(3);
            this.tabCat.Size = new System.Drawing.Size(528, 314);
            this.tabCat.Text = "CAT";
            this.tabCat.UseVisualStyleBackColor = true;
            this.tabCat.TabIndex = 42;
            // 
            // grpCatA
            // 
            this.grpCatA.Controls.Add(this.numCatACIV);
            this.grpCatA.Controls.Add(this.label16);
            this.grpCatA.Controls.Add(this.cmbCatAControl);
            this.grpCatA.Controls.Add(this.label15);
            this.grpCatA.Controls.Add(this.cmbCatABaud);
            this.grpCatA.Controls.Add(this.label14);
            this.grpCatA.Controls.Add(this.txtCatAType);
            this.grpCatA.Controls.Add(this.label13);
            this.grpCatA.Controls.Add(this.chkCatAActive);
            this.grpCatA.Location = new System.Drawing.Point(6, 6);
            this.grpCatA.Name = "grpCatA";
            this.grpCatA.Size = new System.Drawing.Size(254, 175);
            this.grpCatA.Text = "Radio A";
            this.grpCatA.TabIndex = 43;
            // 
            // chkCatAActive
            // 
            this.chkCatAActive.AutoSize = true;
            this.chkCatAActive.Location = new System.Drawing.Point(10, 20);
            this.chkCatAActive.Name = "chkCatAActive";
            this.chkCatAActive.Text = "Active";
            this.chkCatAActive.UseVisualStyleBackColor = true;
            this.chkCatAActive.TabIndex = 44;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 50);
            this.label13.Name = "label13";
            this.label13.Text = "Radio type:";
            this.label13.TabIndex = 45;
            // 
            // txtCatAType
            // 
            this.txtCatAType.Location = new System.Drawing.Point(90, 47);
            this.txtCatAType.Name = "txtCatAType";
            this.txtCatAType.Size = new System.Drawing.Size(150, 20);
            this.txtCatAType.TabIndex = 46;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 80);
            this.label14.Name = "label14";
            this.label14.Text = "Baud rate:";
            this.label14.TabIndex = 47;
            // 
            // cmbCatABaud
            // 
            this.cmbCatABaud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbCatABaud.Location = new System.Drawing.Point(90, 77);
            this.cmbCatABaud.Name = "cmbCatABaud";
            this.cmbCatABaud.Size = new System.Drawing.Size(150, 21);
            this.cmbCatABaud.TabIndex = 48;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 110);
            this.label15.Name = "label15";
            this.label15.Text = "Line control:";
            this.label15.TabIndex = 49;
            // 
            // cmbCatAControl
            // 
            this.cmbCatAControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCatAControl.Items.AddRange(new object[] {
            "DTR",
            "RTS",
            "None"});
            this.cmbCatAControl.Location = new System.Drawing.Point(90, 107);
            this.cmbCatAControl.Name = "cmbCatAControl";
            this.cmbCatAControl.Size = new System.Drawing.Size(150, 21);
            this.cmbCatAControl.TabIndex = 50;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 140);
            this.label16.Name = "label16";
            this.label16.Text = "CI-V (hex):";
            this.label16.TabIndex = 51;
            // 
            // numCatACIV
            // 
            this.numCatACIV.Hexadecimal = true;
            this.numCatACIV.Location = new System.Drawing.Point(90, 137);
            this.numCatACIV.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numCatACIV.Name = "numCatACIV";
            this.numCatACIV.Size = new System.Drawing.Size(80, 20);
            this.numCatACIV.TabIndex = 52;
            // 
            // grpCatB
            // 
            this.grpCatB.Controls.Add(this.numCatBCIV);
            this.grpCatB.Controls.Add(this.label20);
            this.grpCatB.Controls.Add(this.cmbCatBControl);
            this.grpCatB.Controls.Add(this.label19);
            this.grpCatB.Controls.Add(this.cmbCatBBaud);
            this.grpCatB.Controls.Add(this.label18);
            this.grpCatB.Controls.Add(this.txtCatBType);
            this.grpCatB.Controls.Add(this.label17);
            this.grpCatB.Controls.Add(this.chkCatBActive);
            this.grpCatB.Location = new System.Drawing.Point(268, 6);
            this.grpCatB.Name = "grpCatB";
            this.grpCatB.Size = new System.Drawing.Size(254, 175);
            this.grpCatB.Text = "Radio B";
            this.grpCatB.TabIndex = 53;
            // 
            // chkCatBActive
            // 
            this.chkCatBActive.AutoSize = true;
            this.chkCatBActive.Location = new System.Drawing.Point(10, 20);
            this.chkCatBActive.Name = "chkCatBActive";
            this.chkCatBActive.Text = "Active";
            this.chkCatBActive.UseVisualStyleBackColor = true;
            this.chkCatBActive.TabIndex = 54;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 50);
            this.label17.Name = "label17";
            this.label17.Text = "Radio type:";
            this.label17.TabIndex = 55;
            // 
            // txtCatBType
            // 
            this.txtCatBType.Location = new System.Drawing.Point(90, 47);
            this.txtCatBType.Name = "txtCatBType";
            this.txtCatBType.Size = new System.Drawing.Size(150, 20);
            this.txtCatBType.TabIndex = 56;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 80);
            this.label18.Name = "label18";
            this.label18.Text = "Baud rate:";
            this.label18.TabIndex = 57;
            // 
            // cmbCatBBaud
            // 
            this.cmbCatBBaud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbCatBBaud.Location = new System.Drawing.Point(90, 77);
            this.cmbCatBBaud.Name = "cmbCatBBaud";
            this.cmbCatBBaud.Size = new System.Drawing.Size(150, 21);
            this.cmbCatBBaud.TabIndex = 58;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 110);
            this.label19.Name = "label19";
            this.label19.Text = "Line control:";
            this.label19.TabIndex = 59;
            // 
            // cmbCatBControl
            // 
            this.cmbCatBControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCatBControl.Items.AddRange(new object[] {
            "DTR",
            "RTS",
            "None"});
            this.cmbCatBControl.Location = new System.Drawing.Point(90, 107);
            this.cmbCatBControl.Name = "cmbCatBControl";
            this.cmbCatBControl.Size = new System.Drawing.Size(150, 21);
            this.cmbCatBControl.TabIndex = 60;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 140);
            this.label20.Name = "label20";
            this.label20.Text = "CI-V (hex):";
            this.label20.TabIndex = 61;
            // 
            // numCatBCIV
            // 
            this.numCatBCIV.Hexadecimal = true;
            this.numCatBCIV.Location = new System.Drawing.Point(90, 137);
            this.numCatBCIV.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numCatBCIV.Name = "numCatBCIV";
            this.numCatBCIV.Size = new System.Drawing.Size(80, 20);
            this.numCatBCIV.TabIndex = 62;
            // 
            // tabAmplifier
            // 
            this.tabAmplifier.Controls.Add(this.btnPgList);
            this.tabAmplifier.Controls.Add(this.numPgBind);
            this.tabAmplifier.Controls.Add(this.label22);
            this.tabAmplifier.Controls.Add(this.cmbPgSerial);
            this.tabAmplifier.Controls.Add(this.label21);
            this.tabAmplifier.Controls.Add(this.chkPgActive);
            this.tabAmplifier.Location = new System.Drawing.Point(4, 22);
            this.tabAmplifier.Name = "tabAmplifier";
            this.tabAmplifier.Padding = new System.Windows.Forms.Padding(3);
            this.tabAmplifier.Size = new System.Drawing.Size(528, 314);
            this.tabAmplifier.Text = "Amplifier";
            this.tabAmplifier.UseVisualStyleBackColor = true;
            this.tabAmplifier.TabIndex = 63;
            // 
            // chkPgActive
            // 
            this.chkPgActive.AutoSize = true;
            this.chkPgActive.Location = new System.Drawing.Point(100, 17);
            this.chkPgActive.Name = "chkPgActive";
            this.chkPgActive.Text = "Active";
            this.chkPgActive.UseVisualStyleBackColor = true;
            this.chkPgActive.TabIndex = 64;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 50);
            this.label21.Name = "label21";
            this.label21.Text = "Serial:";
            this.label21.TabIndex = 65;
            // 
            // cmbPgSerial
            // 
            this.cmbPgSerial.Location = new System.Drawing.Point(100, 47);
            this.cmbPgSerial.Name = "cmbPgSerial";
            this.cmbPgSerial.Size = new System.Drawing.Size(250, 21);
            this.cmbPgSerial.TabIndex = 66;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 80);
            this.label22.Name = "label22";
            this.label22.Text = "Bind:";
            this.label22.TabIndex = 67;
            // 
            // numPgBind
            // 
            this.numPgBind.Location = new System.Drawing.Point(100, 77);
            this.numPgBind.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numPgBind.Name = "numPgBind";
            this.numPgBind.Size = new System.Drawing.Size(80, 20);
            this.numPgBind.TabIndex = 68;
            // 
            // btnPgList
            // 
            this.btnPgList.Location = new System.Drawing.Point(360, 46);
            this.btnPgList.Name = "btnPgList";
            this.btnPgList.Size = new System.Drawing.Size(110, 23);
            this.btnPgList.Text = "Find amplifiers";
            this.btnPgList.UseVisualStyleBackColor = true;
            this.btnPgList.TabIndex = 69;
            this.btnPgList.Click += new System.EventHandler(this.btnPgList_Click);
            // 
            // tabSwitch
            // 
            this.tabSwitch.Controls.Add(this.btnAgList);
            this.tabSwitch.Controls.Add(this.cmbAgSerial);
            this.tabSwitch.Controls.Add(this.label23);
            this.tabSwitch.Controls.Add(this.chkAgActive);
            this.tabSwitch.Location = new System.Drawing.Point(4, 22);
            this.tabSwitch.Name = "tabSwitch";
            this.tabSwitch.Padding = new System.Windows.Forms.Padding(3);
            this.tabSwitch.Size = new System.Drawing.Size(528, 314);
            this.tabSwitch.Text = "Antenna switch";
            this.tabSwitch.UseVisualStyleBackColor = true;
            this.tabSwitch.TabIndex = 70;
            // 
            // chkAgActive
            // 
            this.chkAgActive.AutoSize = true;
            this.chkAgActive.Location = new System.Drawing.Point(100, 17);
            this.chkAgActive.Name = "chkAgActive";
            this.chkAgActive.Text = "Active";
            this.chkAgActive.UseVisualStyleBackColor = true;
            this.chkAgActive.TabIndex = 71;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(16, 50);
            this.label23.Name = "label23";
            this.label23.Text = "Serial:";
            this.label23.TabIndex = 72;
            // 
            // cmbAgSerial
            // 
            this.cmbAgSerial.Location = new System.Drawing.Point(100, 47);
            this.cmbAgSerial.Name = "cmbAgSerial";
            this.cmbAgSerial.Size = new System.Drawing.Size(250, 21);
            this.cmbAgSerial.TabIndex = 73;
            // 
            // btnAgList
            // 
            this.btnAgList.Location = new System.Drawing.Point(360, 46);
            this.btnAgList.Name = "btnAgList";
            this.btnAgList.Size = new System.Drawing.Size(110, 23);
            this.btnAgList.Text = "Find switches";
            this.btnAgList.UseVisualStyleBackColor = true;
            this.btnAgList.TabIndex = 74;
            this.btnAgList.Click += new System.EventHandler(this.btnAgList_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(392, 365);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.TabIndex = 75;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(473, 365);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 76;
            // 
            // colChannel
            // 
            this.colChannel.DataPropertyName = "Channel";
            this.colChannel.HeaderText = "Channel";
            this.colChannel.Name = "colChannel";
            this.colChannel.ReadOnly = true;
            this.colChannel.Width = 55;
            // 
            // colBand
            // 
            this.colBand.DataPropertyName = "Band";
            this.colBand.HeaderText = "Band";
            this.colBand.Name = "colBand";
            this.colBand.ReadOnly = true;
            this.colBand.Width = 80;
            // 
            // colAntenna
            // 
            this.colAntenna.DataPropertyName = "Antenna";
            this.colAntenna.HeaderText = "Antenna";
            this.colAntenna.Name = "colAntenna";
            this.colAntenna.Width = 60;
            // 
            // colBypass
            // 
            this.colBypass.DataPropertyName = "Bypass";
            this.colBypass.HeaderText = "Bypass";
            this.colBypass.Name = "colBypass";
            this.colBypass.Width = 55;
            // 
            // colBypassStart
            // 
            this.colBypassStart.DataPropertyName = "BypassStart";
            this.colBypassStart.HeaderText = "Bypass start";
            this.colBypassStart.Name = "colBypassStart";
            this.colBypassStart.Width = 85;
            // 
            // colBypassStop
            // 
            this.colBypassStop.DataPropertyName = "BypassStop";
            this.colBypassStop.HeaderText = "Bypass stop";
            this.colBypassStop.Name = "colBypassStop";
            this.colBypassStop.Width = 85;
            // 
            // colMinSWR
            // 
            this.colMinSWR.DataPropertyName = "MinSWR";
            this.colMinSWR.HeaderText = "Min SWR";
            this.colMinSWR.Name = "colMinSWR";
            this.colMinSWR.Width = 70;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "Band configuration (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Band configuration (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // frmConfiguration
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(576, 438);
            this.Name = "frmConfiguration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConfiguration_FormClosed);
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabNetwork.ResumeLayout(false);
            this.tabNetwork.PerformLayout();
            this.tabBands.ResumeLayout(false);
            this.tabBands.PerformLayout();
            this.tabFlex.ResumeLayout(false);
            this.tabFlex.PerformLayout();
            this.grpFlexA.ResumeLayout(false);
            this.grpFlexA.PerformLayout();
            this.grpFlexB.ResumeLayout(false);
            this.grpFlexB.PerformLayout();
            this.tabCat.ResumeLayout(false);
            this.tabCat.PerformLayout();
            this.grpCatA.ResumeLayout(false);
            this.grpCatA.PerformLayout();
            this.grpCatB.ResumeLayout(false);
            this.grpCatB.PerformLayout();
            this.tabAmplifier.ResumeLayout(false);
            this.tabAmplifier.PerformLayout();
            this.tabSwitch.ResumeLayout(false);
            this.tabSwitch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBacklight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCatACIV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCatBCIV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPgBind)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar trkBacklight;
        private System.Windows.Forms.CheckBox chkBypass1;
        private System.Windows.Forms.CheckBox chkBypass2;
        private System.Windows.Forms.CheckBox chkTunePTT1;
        private System.Windows.Forms.CheckBox chkTunePTT2;
        private System.Windows.Forms.TabPage tabNetwork;
        private System.Windows.Forms.CheckBox chkDHCP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtNetMask;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.TabPage tabBands;
        private System.Windows.Forms.DataGridView dgvBands;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.TabPage tabFlex;
        private System.Windows.Forms.GroupBox grpFlexA;
        private System.Windows.Forms.CheckBox chkFlexAActive;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbFlexASerial;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFlexAAntenna;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFlexASource;
        private System.Windows.Forms.GroupBox grpFlexB;
        private System.Windows.Forms.CheckBox chkFlexBActive;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbFlexBSerial;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtFlexBAntenna;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtFlexBSource;
        private System.Windows.Forms.Button btnFlexList;
        private System.Windows.Forms.TabPage tabCat;
        private System.Windows.Forms.GroupBox grpCatA;
        private System.Windows.Forms.CheckBox chkCatAActive;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtCatAType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbCatABaud;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbCatAControl;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numCatACIV;
        private System.Windows.Forms.GroupBox grpCatB;
        private System.Windows.Forms.CheckBox chkCatBActive;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtCatBType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbCatBBaud;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbCatBControl;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numCatBCIV;
        private System.Windows.Forms.TabPage tabAmplifier;
        private System.Windows.Forms.CheckBox chkPgActive;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbPgSerial;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numPgBind;
        private System.Windows.Forms.Button btnPgList;
        private System.Windows.Forms.TabPage tabSwitch;
        private System.Windows.Forms.CheckBox chkAgActive;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbAgSerial;
        private System.Windows.Forms.Button btnAgList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBand;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAntenna;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBypass;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBypassStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBypassStop;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinSWR;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
