namespace RFS1000
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hELPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label15 = new System.Windows.Forms.Label();
            this.DeviceList = new System.Windows.Forms.ComboBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.devTab = new System.Windows.Forms.TabPage();
            this.devInfoGroup = new System.Windows.Forms.GroupBox();
            this.DevModelBox = new System.Windows.Forms.Label();
            this.DevSNBox = new System.Windows.Forms.Label();
            this.DevFWBox = new System.Windows.Forms.Label();
            this.DevHWRevBox = new System.Windows.Forms.Label();
            this.DevCalDateBox = new System.Windows.Forms.Label();
            this.DevSetName = new System.Windows.Forms.Button();
            this.DevAlias = new System.Windows.Forms.TextBox();
            this.deviceNameSaveBttn = new System.Windows.Forms.Button();
            this.unitInfoBox = new System.Windows.Forms.TextBox();
            this.devHealthGroup = new System.Windows.Forms.GroupBox();
            this.DevTempeBox = new System.Windows.Forms.Label();
            this.DevSupplyVoltBox = new System.Windows.Forms.Label();
            this.labelOvenCold = new System.Windows.Forms.Label();
            this.devMode = new System.Windows.Forms.GroupBox();
            this.checkBoxTempCal = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSpurMode = new System.Windows.Forms.ComboBox();
            this.saveDefaultBttn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.DeviceCommand = new System.Windows.Forms.ComboBox();
            this.buttonSendCom = new System.Windows.Forms.Button();
            this.buttonErrors = new System.Windows.Forms.Button();
            this.CWTab = new System.Windows.Forms.TabPage();
            this.cwFreqGroup = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CWFreqBox = new System.Windows.Forms.TextBox();
            this.CWFreqUPBttn = new System.Windows.Forms.Button();
            this.CWFreqDOWNBttn = new System.Windows.Forms.Button();
            this.labelStep = new System.Windows.Forms.Label();
            this.CWStepSizeBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelXBand = new System.Windows.Forms.Label();
            this.cwPowGroup = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CWPowLvlBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonPowerPlus = new System.Windows.Forms.Button();
            this.buttonPowerMinus = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.CWPowLvlStepBox = new System.Windows.Forms.NumericUpDown();
            this.labelOffset = new System.Windows.Forms.Label();
            this.CWPowCorrBox = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.labelTrackbarV = new System.Windows.Forms.Label();
            this.trackBarVernier = new System.Windows.Forms.TrackBar();
            this.buttonVernier = new System.Windows.Forms.Button();
            this.labelAttenuator = new System.Windows.Forms.Label();
            this.CWPhaseGroup = new System.Windows.Forms.GroupBox();
            this.checkBoxPhaseMode = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.CWPhaseAdjBox = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.labelPS = new System.Windows.Forms.Label();
            this.CWPhaseStepAdjBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rfONOFF = new System.Windows.Forms.Button();
            this.sweepTab = new System.Windows.Forms.TabPage();
            this.sweepTypeTab = new System.Windows.Forms.TabControl();
            this.freqSweepTab = new System.Windows.Forms.TabPage();
            this.label35 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.SweepStartFreqBox = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.SweepStopFreqBox = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.SweepPointsBox = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.saveScanBttn = new System.Windows.Forms.Button();
            this.listSweepTab = new System.Windows.Forms.TabPage();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.sweepFreqList = new System.Windows.Forms.TextBox();
            this.sendList = new System.Windows.Forms.Button();
            this.loadList = new System.Windows.Forms.Button();
            this.clearList = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.listCountBox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.SweepDwellBox = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.comboSweepMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.extTrigParam = new System.Windows.Forms.ComboBox();
            this.statusRFOCB = new System.Windows.Forms.CheckBox();
            this.cwLastFreqOpt = new System.Windows.Forms.CheckBox();
            this.saveRAMBttn = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.sweWarmingWarn = new System.Windows.Forms.Label();
            this.sweepToggleBttn = new System.Windows.Forms.Button();
            this.sweepRFONOFF = new System.Windows.Forms.Button();
            this.softTrigBttn = new System.Windows.Forms.Button();
            this.sweepProgressBar = new System.Windows.Forms.ProgressBar();
            this.refTab = new System.Windows.Forms.TabPage();
            this.refInGroup = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.autoDetectBttn = new System.Windows.Forms.Label();
            this.freeRunBttn = new System.Windows.Forms.Label();
            this.internalRefBttn = new System.Windows.Forms.Label();
            this.ext10RefBttn = new System.Windows.Forms.Label();
            this.ext100RefBttn = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.RefLockStatusBox = new System.Windows.Forms.TextBox();
            this.lockMssg = new System.Windows.Forms.Label();
            this.clkErr = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxRef = new System.Windows.Forms.ComboBox();
            this.buttonRef = new System.Windows.Forms.Button();
            this.aboutTab = new System.Windows.Forms.TabPage();
            this.logoBox = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.currVer = new System.Windows.Forms.Label();
            this.currentYear = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBoxInfo = new System.Windows.Forms.GroupBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.gainAccess = new System.Windows.Forms.Button();
            this.contactSupport = new System.Windows.Forms.Button();
            this.visitRFS1000 = new System.Windows.Forms.Button();
            this.servTab = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.currCalDate = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.currSerial = new System.Windows.Forms.TextBox();
            this.newSNChecked = new System.Windows.Forms.CheckBox();
            this.updateDeviceBttn = new System.Windows.Forms.Button();
            this.factoryReset = new System.Windows.Forms.Button();
            this.disableLAN = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.debugCommBox = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerMonitor = new System.Windows.Forms.Timer(this.components);
            this.timerSweepReset = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.menuStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.devTab.SuspendLayout();
            this.devInfoGroup.SuspendLayout();
            this.devHealthGroup.SuspendLayout();
            this.devMode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.CWTab.SuspendLayout();
            this.cwFreqGroup.SuspendLayout();
            this.cwPowGroup.SuspendLayout();
            this.CWPhaseGroup.SuspendLayout();
            this.sweepTab.SuspendLayout();
            this.sweepTypeTab.SuspendLayout();
            this.freqSweepTab.SuspendLayout();
            this.listSweepTab.SuspendLayout();
            this.refTab.SuspendLayout();
            this.refInGroup.SuspendLayout();
            this.aboutTab.SuspendLayout();
            this.groupBoxInfo.SuspendLayout();
            this.servTab.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CWPowLvlStepBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CWPowCorrBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVernier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CWPhaseAdjBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.hELPToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem1,
            this.deviceInfoToolStripMenuItem});
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.connectToolStripMenuItem.Text = "Connect";
            // 
            // hELPToolStripMenuItem
            // 
            this.hELPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.hELPToolStripMenuItem.Name = "hELPToolStripMenuItem";
            this.hELPToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.hELPToolStripMenuItem.Text = "HELP";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem1
            // 
            this.connectToolStripMenuItem1.Name = "connectToolStripMenuItem1";
            this.connectToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.connectToolStripMenuItem1.Text = "Connect";
            this.connectToolStripMenuItem1.Click += new System.EventHandler(this.connectToolStripMenuItem1_Click);
            // 
            // deviceInfoToolStripMenuItem
            // 
            this.deviceInfoToolStripMenuItem.Name = "deviceInfoToolStripMenuItem";
            this.deviceInfoToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deviceInfoToolStripMenuItem.Text = "Device Info";
            this.deviceInfoToolStripMenuItem.Click += new System.EventHandler(this.deviceInfoToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 37);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Device:";
            // 
            // DeviceList
            // 
            this.DeviceList.Location = new System.Drawing.Point(62, 33);
            this.DeviceList.Name = "DeviceList";
            this.DeviceList.Size = new System.Drawing.Size(440, 21);
            this.DeviceList.TabIndex = 1;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(512, 31);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(110, 25);
            this.buttonConnect.TabIndex = 2;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.ConnectBttn_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(632, 31);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(110, 25);
            this.buttonSearch.TabIndex = 3;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.devTab);
            this.tabControl.Controls.Add(this.CWTab);
            this.tabControl.Controls.Add(this.sweepTab);
            this.tabControl.Controls.Add(this.refTab);
            this.tabControl.Controls.Add(this.aboutTab);
            this.tabControl.Controls.Add(this.servTab);
            this.tabControl.Location = new System.Drawing.Point(12, 64);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(760, 470);
            this.tabControl.TabIndex = 4;
            // 
            // devTab
            // 
            this.devTab.Controls.Add(this.devInfoGroup);
            this.devTab.Controls.Add(this.devHealthGroup);
            this.devTab.Controls.Add(this.devMode);
            this.devTab.Controls.Add(this.groupBox1);
            this.devTab.Location = new System.Drawing.Point(4, 22);
            this.devTab.Name = "devTab";
            this.devTab.Padding = new System.Windows.Forms.Padding(3);
            this.devTab.UseVisualStyleBackColor = true;
            this.devTab.Size = new System.Drawing.Size(752, 444);
            this.devTab.TabIndex = 0;
            this.devTab.Text = "Device";
            // 
            // devInfoGroup
            // 
            this.devInfoGroup.Controls.Add(this.DevModelBox);
            this.devInfoGroup.Controls.Add(this.DevSNBox);
            this.devInfoGroup.Controls.Add(this.DevFWBox);
            this.devInfoGroup.Controls.Add(this.DevHWRevBox);
            this.devInfoGroup.Controls.Add(this.DevCalDateBox);
            this.devInfoGroup.Controls.Add(this.DevSetName);
            this.devInfoGroup.Controls.Add(this.DevAlias);
            this.devInfoGroup.Controls.Add(this.deviceNameSaveBttn);
            this.devInfoGroup.Controls.Add(this.unitInfoBox);
            this.devInfoGroup.Location = new System.Drawing.Point(8, 8);
            this.devInfoGroup.Name = "devInfoGroup";
            this.devInfoGroup.Size = new System.Drawing.Size(360, 226);
            this.devInfoGroup.TabIndex = 0;
            this.devInfoGroup.Text = "Device Information";
            // 
            // DevModelBox
            // 
            this.DevModelBox.AutoSize = true;
            this.DevModelBox.Location = new System.Drawing.Point(12, 24);
            this.DevModelBox.Name = "DevModelBox";
            this.DevModelBox.Size = new System.Drawing.Size(47, 13);
            this.DevModelBox.TabIndex = 0;
            this.DevModelBox.Text = "Model: ";
            // 
            // DevSNBox
            // 
            this.DevSNBox.AutoSize = true;
            this.DevSNBox.Location = new System.Drawing.Point(12, 46);
            this.DevSNBox.Name = "DevSNBox";
            this.DevSNBox.Size = new System.Drawing.Size(53, 13);
            this.DevSNBox.TabIndex = 1;
            this.DevSNBox.Text = "Serial: ";
            // 
            // DevFWBox
            // 
            this.DevFWBox.AutoSize = true;
            this.DevFWBox.Location = new System.Drawing.Point(12, 68);
            this.DevFWBox.Name = "DevFWBox";
            this.DevFWBox.Size = new System.Drawing.Size(59, 13);
            this.DevFWBox.TabIndex = 2;
            this.DevFWBox.Text = "FW ver.: ";
            // 
            // DevHWRevBox
            // 
            this.DevHWRevBox.AutoSize = true;
            this.DevHWRevBox.Location = new System.Drawing.Point(12, 90);
            this.DevHWRevBox.Name = "DevHWRevBox";
            this.DevHWRevBox.Size = new System.Drawing.Size(59, 13);
            this.DevHWRevBox.TabIndex = 3;
            this.DevHWRevBox.Text = "HW ver.: ";
            // 
            // DevCalDateBox
            // 
            this.DevCalDateBox.AutoSize = true;
            this.DevCalDateBox.Location = new System.Drawing.Point(12, 112);
            this.DevCalDateBox.Name = "DevCalDateBox";
            this.DevCalDateBox.Size = new System.Drawing.Size(115, 13);
            this.DevCalDateBox.TabIndex = 4;
            this.DevCalDateBox.Text = "Calibration Date: ";
            // 
            // DevSetName
            // 
            this.DevSetName.Location = new System.Drawing.Point(12, 138);
            this.DevSetName.Name = "DevSetName";
            this.DevSetName.Size = new System.Drawing.Size(200, 25);
            this.DevSetName.TabIndex = 5;
            this.DevSetName.Text = "Set Custom Name";
            this.DevSetName.UseVisualStyleBackColor = true;
            this.DevSetName.Click += new System.EventHandler(this.DevSetName_Click);
            // 
            // DevAlias
            // 
            this.DevAlias.Location = new System.Drawing.Point(12, 172);
            this.DevAlias.Name = "DevAlias";
            this.DevAlias.MaxLength = 32;
            this.DevAlias.Size = new System.Drawing.Size(200, 20);
            this.DevAlias.TabIndex = 6;
            // 
            // deviceNameSaveBttn
            // 
            this.deviceNameSaveBttn.Location = new System.Drawing.Point(220, 170);
            this.deviceNameSaveBttn.Name = "deviceNameSaveBttn";
            this.deviceNameSaveBttn.Size = new System.Drawing.Size(120, 25);
            this.deviceNameSaveBttn.TabIndex = 7;
            this.deviceNameSaveBttn.Text = "Save Name";
            this.deviceNameSaveBttn.UseVisualStyleBackColor = true;
            this.deviceNameSaveBttn.Click += new System.EventHandler(this.deviceNameSaveBttn_Click);
            // 
            // unitInfoBox
            // 
            this.unitInfoBox.Location = new System.Drawing.Point(12, 200);
            this.unitInfoBox.Name = "unitInfoBox";
            this.unitInfoBox.ReadOnly = true;
            this.unitInfoBox.Visible = false;
            this.unitInfoBox.Size = new System.Drawing.Size(328, 20);
            this.unitInfoBox.TabIndex = 8;
            // 
            // devHealthGroup
            // 
            this.devHealthGroup.Controls.Add(this.DevTempeBox);
            this.devHealthGroup.Controls.Add(this.DevSupplyVoltBox);
            this.devHealthGroup.Controls.Add(this.labelOvenCold);
            this.devHealthGroup.Location = new System.Drawing.Point(380, 8);
            this.devHealthGroup.Name = "devHealthGroup";
            this.devHealthGroup.Size = new System.Drawing.Size(360, 100);
            this.devHealthGroup.TabIndex = 1;
            this.devHealthGroup.Text = "Device Health";
            // 
            // DevTempeBox
            // 
            this.DevTempeBox.AutoSize = true;
            this.DevTempeBox.Location = new System.Drawing.Point(12, 24);
            this.DevTempeBox.Name = "DevTempeBox";
            this.DevTempeBox.Size = new System.Drawing.Size(121, 13);
            this.DevTempeBox.TabIndex = 0;
            this.DevTempeBox.Text = "Internal Temp: --°C";
            this.DevTempeBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DevTempeBox_MouseClick);
            // 
            // DevSupplyVoltBox
            // 
            this.DevSupplyVoltBox.AutoSize = true;
            this.DevSupplyVoltBox.Location = new System.Drawing.Point(12, 48);
            this.DevSupplyVoltBox.Name = "DevSupplyVoltBox";
            this.DevSupplyVoltBox.Size = new System.Drawing.Size(146, 13);
            this.DevSupplyVoltBox.TabIndex = 1;
            this.DevSupplyVoltBox.Text = "Supply Voltage: -.--Vdc";
            this.DevSupplyVoltBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DevSupplyVoltBox_MouseClick);
            // 
            // labelOvenCold
            // 
            this.labelOvenCold.AutoSize = true;
            this.labelOvenCold.Location = new System.Drawing.Point(12, 72);
            this.labelOvenCold.Name = "labelOvenCold";
            this.labelOvenCold.ForeColor = System.Drawing.Color.Red;
            this.labelOvenCold.Visible = false;
            this.labelOvenCold.Size = new System.Drawing.Size(177, 13);
            this.labelOvenCold.TabIndex = 2;
            this.labelOvenCold.Text = "Reference oven is warming up";
            // 
            // devMode
            // 
            this.devMode.Controls.Add(this.checkBoxTempCal);
            this.devMode.Controls.Add(this.label2);
            this.devMode.Controls.Add(this.comboBoxSpurMode);
            this.devMode.Controls.Add(this.saveDefaultBttn);
            this.devMode.Location = new System.Drawing.Point(380, 116);
            this.devMode.Name = "devMode";
            this.devMode.Size = new System.Drawing.Size(360, 118);
            this.devMode.TabIndex = 2;
            this.devMode.Text = "Device Mode";
            // 
            // checkBoxTempCal
            // 
            this.checkBoxTempCal.AutoSize = true;
            this.checkBoxTempCal.Location = new System.Drawing.Point(12, 22);
            this.checkBoxTempCal.Name = "checkBoxTempCal";
            this.checkBoxTempCal.Size = new System.Drawing.Size(220, 17);
            this.checkBoxTempCal.TabIndex = 0;
            this.checkBoxTempCal.Text = "Temperature Compensation";
            this.checkBoxTempCal.Click += new System.EventHandler(this.checkBoxTempCal_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Spur Mode:";
            // 
            // comboBoxSpurMode
            // 
            this.comboBoxSpurMode.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.comboBoxSpurMode.Location = new System.Drawing.Point(100, 49);
            this.comboBoxSpurMode.Name = "comboBoxSpurMode";
            this.comboBoxSpurMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpurMode.FormattingEnabled = true;
            this.comboBoxSpurMode.Size = new System.Drawing.Size(120, 21);
            this.comboBoxSpurMode.TabIndex = 2;
            this.comboBoxSpurMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxSpurMode_SelectedIndexChanged);
            // 
            // saveDefaultBttn
            // 
            this.saveDefaultBttn.Location = new System.Drawing.Point(12, 80);
            this.saveDefaultBttn.Name = "saveDefaultBttn";
            this.saveDefaultBttn.Size = new System.Drawing.Size(200, 25);
            this.saveDefaultBttn.TabIndex = 3;
            this.saveDefaultBttn.Text = "Save Settings as Default";
            this.saveDefaultBttn.UseVisualStyleBackColor = true;
            this.saveDefaultBttn.Click += new System.EventHandler(this.saveDefaultBttn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.DeviceCommand);
            this.groupBox1.Controls.Add(this.buttonSendCom);
            this.groupBox1.Controls.Add(this.buttonErrors);
            this.groupBox1.Location = new System.Drawing.Point(8, 242);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(732, 64);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "Custom Command";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Command:";
            // 
            // DeviceCommand
            // 
            this.DeviceCommand.Location = new System.Drawing.Point(76, 25);
            this.DeviceCommand.Name = "DeviceCommand";
            this.DeviceCommand.FormattingEnabled = true;
            this.DeviceCommand.Size = new System.Drawing.Size(420, 21);
            this.DeviceCommand.TabIndex = 1;
            this.DeviceCommand.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DeviceCommand_KeyUp);
            // 
            // buttonSendCom
            // 
            this.buttonSendCom.Location = new System.Drawing.Point(506, 23);
            this.buttonSendCom.Name = "buttonSendCom";
            this.buttonSendCom.Size = new System.Drawing.Size(100, 25);
            this.buttonSendCom.TabIndex = 2;
            this.buttonSendCom.Text = "Send";
            this.buttonSendCom.UseVisualStyleBackColor = true;
            this.buttonSendCom.Click += new System.EventHandler(this.buttonSendCom_Click);
            // 
            // buttonErrors
            // 
            this.buttonErrors.Location = new System.Drawing.Point(616, 23);
            this.buttonErrors.Name = "buttonErrors";
            this.buttonErrors.Size = new System.Drawing.Size(104, 25);
            this.buttonErrors.TabIndex = 3;
            this.buttonErrors.Text = "Read Errors";
            this.buttonErrors.UseVisualStyleBackColor = true;
            this.buttonErrors.Click += new System.EventHandler(this.buttonErrors_Click);
            // 
            // CWTab
            // 
            this.CWTab.Controls.Add(this.cwFreqGroup);
            this.CWTab.Controls.Add(this.cwPowGroup);
            this.CWTab.Controls.Add(this.CWPhaseGroup);
            this.CWTab.Controls.Add(this.rfONOFF);
            this.CWTab.Location = new System.Drawing.Point(4, 22);
            this.CWTab.Name = "CWTab";
            this.CWTab.Padding = new System.Windows.Forms.Padding(3);
            this.CWTab.UseVisualStyleBackColor = true;
            this.CWTab.Size = new System.Drawing.Size(752, 444);
            this.CWTab.TabIndex = 1;
            this.CWTab.Text = "CW";
            // 
            // cwFreqGroup
            // 
            this.cwFreqGroup.Controls.Add(this.label3);
            this.cwFreqGroup.Controls.Add(this.CWFreqBox);
            this.cwFreqGroup.Controls.Add(this.CWFreqUPBttn);
            this.cwFreqGroup.Controls.Add(this.CWFreqDOWNBttn);
            this.cwFreqGroup.Controls.Add(this.labelStep);
            this.cwFreqGroup.Controls.Add(this.CWStepSizeBox);
            this.cwFreqGroup.Controls.Add(this.label4);
            this.cwFreqGroup.Controls.Add(this.labelXBand);
            this.cwFreqGroup.Location = new System.Drawing.Point(8, 8);
            this.cwFreqGroup.Name = "cwFreqGroup";
            this.cwFreqGroup.Size = new System.Drawing.Size(360, 150);
            this.cwFreqGroup.TabIndex = 0;
            this.cwFreqGroup.Text = "Frequency";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Frequency (MHz):";
            // 
            // CWFreqBox
            // 
            this.CWFreqBox.Location = new System.Drawing.Point(12, 44);
            this.CWFreqBox.Name = "CWFreqBox";
            this.CWFreqBox.Size = new System.Drawing.Size(180, 20);
            this.CWFreqBox.TabIndex = 1;
            this.CWFreqBox.TextChanged += new System.EventHandler(this.CWFreqBox_TextChanged);
            this.CWFreqBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CWFreqBox_KeyUp);
            // 
            // CWFreqUPBttn
            // 
            this.CWFreqUPBttn.Location = new System.Drawing.Point(200, 42);
            this.CWFreqUPBttn.Name = "CWFreqUPBttn";
            this.CWFreqUPBttn.Size = new System.Drawing.Size(70, 23);
            this.CWFreqUPBttn.TabIndex = 2;
            this.CWFreqUPBttn.Text = "Up";
            this.CWFreqUPBttn.UseVisualStyleBackColor = true;
            this.CWFreqUPBttn.Click += new System.EventHandler(this.CWFreqUPBttn_Click);
            // 
            // CWFreqDOWNBttn
            // 
            this.CWFreqDOWNBttn.Location = new System.Drawing.Point(276, 42);
            this.CWFreqDOWNBttn.Name = "CWFreqDOWNBttn";
            this.CWFreqDOWNBttn.Size = new System.Drawing.Size(70, 23);
            this.CWFreqDOWNBttn.TabIndex = 3;
            this.CWFreqDOWNBttn.Text = "Down";
            this.CWFreqDOWNBttn.UseVisualStyleBackColor = true;
            this.CWFreqDOWNBttn.Click += new System.EventHandler(this.CWFreqDOWNBttn_Click);
            // 
            // labelStep
            // 
            this.labelStep.AutoSize = true;
            this.labelStep.Location = new System.Drawing.Point(12, 80);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(66, 13);
            this.labelStep.TabIndex = 4;
            this.labelStep.Text = "Step Size:";
            // 
            // CWStepSizeBox
            // 
            this.CWStepSizeBox.Location = new System.Drawing.Point(90, 76);
            this.CWStepSizeBox.Name = "CWStepSizeBox";
            this.CWStepSizeBox.Size = new System.Drawing.Size(100, 20);
            this.CWStepSizeBox.TabIndex = 5;
            this.CWStepSizeBox.TextChanged += new System.EventHandler(this.CWStepSizeBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(196, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "MHz";
            // 
            // labelXBand
            // 
            this.labelXBand.AutoSize = true;
            this.labelXBand.Location = new System.Drawing.Point(12, 116);
            this.labelXBand.Name = "labelXBand";
            this.labelXBand.Size = new System.Drawing.Size(47, 13);
            this.labelXBand.TabIndex = 7;
            this.labelXBand.Text = "RF Port";
            // 
            // cwPowGroup
            // 
            this.cwPowGroup.Controls.Add(this.label1);
            this.cwPowGroup.Controls.Add(this.CWPowLvlBox);
            this.cwPowGroup.Controls.Add(this.label6);
            this.cwPowGroup.Controls.Add(this.buttonPowerPlus);
            this.cwPowGroup.Controls.Add(this.buttonPowerMinus);
            this.cwPowGroup.Controls.Add(this.label5);
            this.cwPowGroup.Controls.Add(this.CWPowLvlStepBox);
            this.cwPowGroup.Controls.Add(this.labelOffset);
            this.cwPowGroup.Controls.Add(this.CWPowCorrBox);
            this.cwPowGroup.Controls.Add(this.label7);
            this.cwPowGroup.Controls.Add(this.labelTrackbarV);
            this.cwPowGroup.Controls.Add(this.trackBarVernier);
            this.cwPowGroup.Controls.Add(this.buttonVernier);
            this.cwPowGroup.Controls.Add(this.labelAttenuator);
            this.cwPowGroup.Location = new System.Drawing.Point(380, 8);
            this.cwPowGroup.Name = "cwPowGroup";
            this.cwPowGroup.Size = new System.Drawing.Size(360, 236);
            this.cwPowGroup.TabIndex = 1;
            this.cwPowGroup.Text = "Power";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Power Level:";
            // 
            // CWPowLvlBox
            // 
            this.CWPowLvlBox.Location = new System.Drawing.Point(12, 44);
            this.CWPowLvlBox.Name = "CWPowLvlBox";
            this.CWPowLvlBox.Size = new System.Drawing.Size(120, 20);
            this.CWPowLvlBox.TabIndex = 1;
            this.CWPowLvlBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CWPowLvlBox_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(138, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "dBm";
            // 
            // buttonPowerPlus
            // 
            this.buttonPowerPlus.Location = new System.Drawing.Point(176, 42);
            this.buttonPowerPlus.Name = "buttonPowerPlus";
            this.buttonPowerPlus.Size = new System.Drawing.Size(40, 23);
            this.buttonPowerPlus.TabIndex = 3;
            this.buttonPowerPlus.Text = "+";
            this.buttonPowerPlus.UseVisualStyleBackColor = true;
            this.buttonPowerPlus.Click += new System.EventHandler(this.buttonPowerPlus_Click);
            // 
            // buttonPowerMinus
            // 
            this.buttonPowerMinus.Location = new System.Drawing.Point(222, 42);
            this.buttonPowerMinus.Name = "buttonPowerMinus";
            this.buttonPowerMinus.Size = new System.Drawing.Size(40, 23);
            this.buttonPowerMinus.TabIndex = 4;
            this.buttonPowerMinus.Text = "-";
            this.buttonPowerMinus.UseVisualStyleBackColor = true;
            this.buttonPowerMinus.Click += new System.EventHandler(this.buttonPowerMinus_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Step (dB):";
            // 
            // CWPowLvlStepBox
            // 
            this.CWPowLvlStepBox.Location = new System.Drawing.Point(90, 76);
            this.CWPowLvlStepBox.Name = "CWPowLvlStepBox";
            this.CWPowLvlStepBox.DecimalPlaces = 2;
            this.CWPowLvlStepBox.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.CWPowLvlStepBox.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.CWPowLvlStepBox.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.CWPowLvlStepBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CWPowLvlStepBox.Size = new System.Drawing.Size(80, 20);
            this.CWPowLvlStepBox.TabIndex = 6;
            // 
            // labelOffset
            // 
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new System.Drawing.Point(12, 112);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(78, 13);
            this.labelOffset.TabIndex = 7;
            this.labelOffset.Text = "Offset (dB):";
            // 
            // CWPowCorrBox
            // 
            this.CWPowCorrBox.Location = new System.Drawing.Point(90, 108);
            this.CWPowCorrBox.Name = "CWPowCorrBox";
            this.CWPowCorrBox.DecimalPlaces = 2;
            this.CWPowCorrBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.CWPowCorrBox.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.CWPowCorrBox.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.CWPowCorrBox.Size = new System.Drawing.Size(80, 20);
            this.CWPowCorrBox.TabIndex = 8;
            this.CWPowCorrBox.ValueChanged += new System.EventHandler(this.CWPowCorrBox_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(176, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "added to the level shown";
            // 
            // labelTrackbarV
            // 
            this.labelTrackbarV.AutoSize = true;
            this.labelTrackbarV.Location = new System.Drawing.Point(12, 148);
            this.labelTrackbarV.Name = "labelTrackbarV";
            this.labelTrackbarV.Size = new System.Drawing.Size(53, 13);
            this.labelTrackbarV.TabIndex = 10;
            this.labelTrackbarV.Text = "Vernier:";
            // 
            // trackBarVernier
            // 
            this.trackBarVernier.Location = new System.Drawing.Point(80, 140);
            this.trackBarVernier.Name = "trackBarVernier";
            this.trackBarVernier.LargeChange = 1;
            this.trackBarVernier.Maximum = 5;
            this.trackBarVernier.Minimum = -5;
            this.trackBarVernier.Size = new System.Drawing.Size(200, 45);
            this.trackBarVernier.TabIndex = 11;
            this.trackBarVernier.Scroll += new System.EventHandler(this.vernierChange);
            // 
            // buttonVernier
            // 
            this.buttonVernier.Location = new System.Drawing.Point(290, 142);
            this.buttonVernier.Name = "buttonVernier";
            this.buttonVernier.Size = new System.Drawing.Size(56, 23);
            this.buttonVernier.TabIndex = 12;
            this.buttonVernier.Text = "0";
            this.buttonVernier.UseVisualStyleBackColor = true;
            // 
            // labelAttenuator
            // 
            this.labelAttenuator.AutoSize = true;
            this.labelAttenuator.Location = new System.Drawing.Point(12, 200);
            this.labelAttenuator.Name = "labelAttenuator";
            this.labelAttenuator.Visible = false;
            this.labelAttenuator.Size = new System.Drawing.Size(140, 13);
            this.labelAttenuator.TabIndex = 13;
            this.labelAttenuator.Text = "Step attenuator in use";
            // 
            // CWPhaseGroup
            // 
            this.CWPhaseGroup.Controls.Add(this.checkBoxPhaseMode);
            this.CWPhaseGroup.Controls.Add(this.label11);
            this.CWPhaseGroup.Controls.Add(this.CWPhaseAdjBox);
            this.CWPhaseGroup.Controls.Add(this.label12);
            this.CWPhaseGroup.Controls.Add(this.labelPS);
            this.CWPhaseGroup.Controls.Add(this.CWPhaseStepAdjBox);
            this.CWPhaseGroup.Controls.Add(this.label10);
            this.CWPhaseGroup.Location = new System.Drawing.Point(8, 166);
            this.CWPhaseGroup.Name = "CWPhaseGroup";
            this.CWPhaseGroup.Size = new System.Drawing.Size(360, 110);
            this.CWPhaseGroup.TabIndex = 2;
            this.CWPhaseGroup.Text = "Phase";
            // 
            // checkBoxPhaseMode
            // 
            this.checkBoxPhaseMode.AutoSize = true;
            this.checkBoxPhaseMode.Location = new System.Drawing.Point(12, 20);
            this.checkBoxPhaseMode.Name = "checkBoxPhaseMode";
            this.checkBoxPhaseMode.Size = new System.Drawing.Size(120, 17);
            this.checkBoxPhaseMode.TabIndex = 0;
            this.checkBoxPhaseMode.Text = "Phase Adjust Mode";
            this.checkBoxPhaseMode.Click += new System.EventHandler(this.checkBoxPhaseMode_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Phase:";
            // 
            // CWPhaseAdjBox
            // 
            this.CWPhaseAdjBox.Location = new System.Drawing.Point(80, 46);
            this.CWPhaseAdjBox.Name = "CWPhaseAdjBox";
            this.CWPhaseAdjBox.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.CWPhaseAdjBox.Maximum = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.CWPhaseAdjBox.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.CWPhaseAdjBox.Size = new System.Drawing.Size(80, 20);
            this.CWPhaseAdjBox.TabIndex = 2;
            this.CWPhaseAdjBox.ValueChanged += new System.EventHandler(this.CWPhaseAdjBox_ValueChanged);
            this.CWPhaseAdjBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CWPhaseAdjBox_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(166, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "degrees";
            // 
            // labelPS
            // 
            this.labelPS.AutoSize = true;
            this.labelPS.Location = new System.Drawing.Point(12, 80);
            this.labelPS.Name = "labelPS";
            this.labelPS.Size = new System.Drawing.Size(35, 13);
            this.labelPS.TabIndex = 4;
            this.labelPS.Text = "Step:";
            // 
            // CWPhaseStepAdjBox
            // 
            this.CWPhaseStepAdjBox.Location = new System.Drawing.Point(80, 76);
            this.CWPhaseStepAdjBox.Name = "CWPhaseStepAdjBox";
            this.CWPhaseStepAdjBox.Size = new System.Drawing.Size(80, 20);
            this.CWPhaseStepAdjBox.TabIndex = 5;
            this.CWPhaseStepAdjBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CWPhaseStepAdjBox_KeyUp);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(166, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "degrees";
            // 
            // rfONOFF
            // 
            this.rfONOFF.Location = new System.Drawing.Point(8, 290);
            this.rfONOFF.Name = "rfONOFF";
            this.rfONOFF.Size = new System.Drawing.Size(160, 50);
            this.rfONOFF.TabIndex = 3;
            this.rfONOFF.Text = "RF OFF";
            this.rfONOFF.UseVisualStyleBackColor = true;
            this.rfONOFF.Click += new System.EventHandler(this.rfONOFF_Click);
            // 
            // sweepTab
            // 
            this.sweepTab.Controls.Add(this.sweepTypeTab);
            this.sweepTab.Controls.Add(this.label28);
            this.sweepTab.Controls.Add(this.label27);
            this.sweepTab.Controls.Add(this.SweepDwellBox);
            this.sweepTab.Controls.Add(this.label30);
            this.sweepTab.Controls.Add(this.comboSweepMode);
            this.sweepTab.Controls.Add(this.label9);
            this.sweepTab.Controls.Add(this.extTrigParam);
            this.sweepTab.Controls.Add(this.statusRFOCB);
            this.sweepTab.Controls.Add(this.cwLastFreqOpt);
            this.sweepTab.Controls.Add(this.saveRAMBttn);
            this.sweepTab.Controls.Add(this.label31);
            this.sweepTab.Controls.Add(this.sweWarmingWarn);
            this.sweepTab.Controls.Add(this.sweepToggleBttn);
            this.sweepTab.Controls.Add(this.sweepRFONOFF);
            this.sweepTab.Controls.Add(this.softTrigBttn);
            this.sweepTab.Controls.Add(this.sweepProgressBar);
            this.sweepTab.Location = new System.Drawing.Point(4, 22);
            this.sweepTab.Name = "sweepTab";
            this.sweepTab.Padding = new System.Windows.Forms.Padding(3);
            this.sweepTab.UseVisualStyleBackColor = true;
            this.sweepTab.Size = new System.Drawing.Size(752, 444);
            this.sweepTab.TabIndex = 2;
            this.sweepTab.Text = "Sweep";
            // 
            // sweepTypeTab
            // 
            this.sweepTypeTab.Controls.Add(this.freqSweepTab);
            this.sweepTypeTab.Controls.Add(this.listSweepTab);
            this.sweepTypeTab.Location = new System.Drawing.Point(8, 8);
            this.sweepTypeTab.Name = "sweepTypeTab";
            this.sweepTypeTab.Size = new System.Drawing.Size(480, 290);
            this.sweepTypeTab.TabIndex = 0;
            // 
            // freqSweepTab
            // 
            this.freqSweepTab.Controls.Add(this.label35);
            this.freqSweepTab.Controls.Add(this.label24);
            this.freqSweepTab.Controls.Add(this.SweepStartFreqBox);
            this.freqSweepTab.Controls.Add(this.label25);
            this.freqSweepTab.Controls.Add(this.SweepStopFreqBox);
            this.freqSweepTab.Controls.Add(this.label26);
            this.freqSweepTab.Controls.Add(this.SweepPointsBox);
            this.freqSweepTab.Controls.Add(this.textBox3);
            this.freqSweepTab.Controls.Add(this.saveScanBttn);
            this.freqSweepTab.Location = new System.Drawing.Point(4, 22);
            this.freqSweepTab.Name = "freqSweepTab";
            this.freqSweepTab.Padding = new System.Windows.Forms.Padding(3);
            this.freqSweepTab.UseVisualStyleBackColor = true;
            this.freqSweepTab.Size = new System.Drawing.Size(472, 264);
            this.freqSweepTab.TabIndex = 0;
            this.freqSweepTab.Text = "Scan";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 12);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(245, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Scan from start to stop in equal steps.";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 44);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(78, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "Start (MHz):";
            // 
            // SweepStartFreqBox
            // 
            this.SweepStartFreqBox.Location = new System.Drawing.Point(120, 40);
            this.SweepStartFreqBox.Name = "SweepStartFreqBox";
            this.SweepStartFreqBox.Size = new System.Drawing.Size(120, 20);
            this.SweepStartFreqBox.TabIndex = 2;
            this.SweepStartFreqBox.TextChanged += new System.EventHandler(this.SweepStartFreqBox_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 72);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 13);
            this.label25.TabIndex = 3;
            this.label25.Text = "Stop (MHz):";
            // 
            // SweepStopFreqBox
            // 
            this.SweepStopFreqBox.Location = new System.Drawing.Point(120, 68);
            this.SweepStopFreqBox.Name = "SweepStopFreqBox";
            this.SweepStopFreqBox.Size = new System.Drawing.Size(120, 20);
            this.SweepStopFreqBox.TabIndex = 4;
            this.SweepStopFreqBox.TextChanged += new System.EventHandler(this.SweepStopFreqBox_TextChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 100);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(47, 13);
            this.label26.TabIndex = 5;
            this.label26.Text = "Points:";
            // 
            // SweepPointsBox
            // 
            this.SweepPointsBox.Location = new System.Drawing.Point(120, 96);
            this.SweepPointsBox.Name = "SweepPointsBox";
            this.SweepPointsBox.Size = new System.Drawing.Size(120, 20);
            this.SweepPointsBox.TabIndex = 6;
            this.SweepPointsBox.TextChanged += new System.EventHandler(this.SweepPointsBox_TextChanged);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(250, 96);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Visible = false;
            this.textBox3.Size = new System.Drawing.Size(100, 20);
            this.textBox3.TabIndex = 7;
            // 
            // saveScanBttn
            // 
            this.saveScanBttn.Location = new System.Drawing.Point(12, 132);
            this.saveScanBttn.Name = "saveScanBttn";
            this.saveScanBttn.Size = new System.Drawing.Size(160, 25);
            this.saveScanBttn.TabIndex = 8;
            this.saveScanBttn.Text = "Apply Scan Settings";
            this.saveScanBttn.UseVisualStyleBackColor = true;
            this.saveScanBttn.Click += new System.EventHandler(this.saveScanBttn_Click);
            // 
            // listSweepTab
            // 
            this.listSweepTab.Controls.Add(this.label32);
            this.listSweepTab.Controls.Add(this.label33);
            this.listSweepTab.Controls.Add(this.sweepFreqList);
            this.listSweepTab.Controls.Add(this.sendList);
            this.listSweepTab.Controls.Add(this.loadList);
            this.listSweepTab.Controls.Add(this.clearList);
            this.listSweepTab.Controls.Add(this.label44);
            this.listSweepTab.Controls.Add(this.listCountBox);
            this.listSweepTab.Location = new System.Drawing.Point(4, 22);
            this.listSweepTab.Name = "listSweepTab";
            this.listSweepTab.Padding = new System.Windows.Forms.Padding(3);
            this.listSweepTab.UseVisualStyleBackColor = true;
            this.listSweepTab.Size = new System.Drawing.Size(472, 264);
            this.listSweepTab.TabIndex = 1;
            this.listSweepTab.Text = "List";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(183, 13);
            this.label32.TabIndex = 0;
            this.label32.Text = "Frequencies, comma-separated:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(200, 8);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(245, 13);
            this.label33.TabIndex = 1;
            this.label33.Text = "e.g. 1.5G, 2400M, 100000k, 3000000000Hz";
            // 
            // sweepFreqList
            // 
            this.sweepFreqList.Location = new System.Drawing.Point(8, 28);
            this.sweepFreqList.Name = "sweepFreqList";
            this.sweepFreqList.Multiline = true;
            this.sweepFreqList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.sweepFreqList.Size = new System.Drawing.Size(456, 150);
            this.sweepFreqList.TabIndex = 2;
            // 
            // sendList
            // 
            this.sendList.Location = new System.Drawing.Point(8, 188);
            this.sendList.Name = "sendList";
            this.sendList.Size = new System.Drawing.Size(100, 25);
            this.sendList.TabIndex = 3;
            this.sendList.Text = "Send List";
            this.sendList.UseVisualStyleBackColor = true;
            this.sendList.Click += new System.EventHandler(this.sendList_Click);
            // 
            // loadList
            // 
            this.loadList.Location = new System.Drawing.Point(114, 188);
            this.loadList.Name = "loadList";
            this.loadList.Size = new System.Drawing.Size(100, 25);
            this.loadList.TabIndex = 4;
            this.loadList.Text = "Load List";
            this.loadList.UseVisualStyleBackColor = true;
            this.loadList.Click += new System.EventHandler(this.loadList_Click);
            // 
            // clearList
            // 
            this.clearList.Location = new System.Drawing.Point(220, 188);
            this.clearList.Name = "clearList";
            this.clearList.Size = new System.Drawing.Size(100, 25);
            this.clearList.TabIndex = 5;
            this.clearList.Text = "Clear List";
            this.clearList.UseVisualStyleBackColor = true;
            this.clearList.Click += new System.EventHandler(this.clearList_Click);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(330, 193);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(47, 13);
            this.label44.TabIndex = 6;
            this.label44.Text = "Points:";
            // 
            // listCountBox
            // 
            this.listCountBox.Location = new System.Drawing.Point(384, 190);
            this.listCountBox.Name = "listCountBox";
            this.listCountBox.ReadOnly = true;
            this.listCountBox.Size = new System.Drawing.Size(80, 20);
            this.listCountBox.TabIndex = 7;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(500, 12);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 13);
            this.label28.TabIndex = 1;
            this.label28.Text = "Sweep Settings";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(500, 40);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = "Dwell (ms):";
            // 
            // SweepDwellBox
            // 
            this.SweepDwellBox.Location = new System.Drawing.Point(590, 36);
            this.SweepDwellBox.Name = "SweepDwellBox";
            this.SweepDwellBox.Size = new System.Drawing.Size(150, 20);
            this.SweepDwellBox.TabIndex = 3;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(500, 70);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(47, 13);
            this.label30.TabIndex = 4;
            this.label30.Text = "Repeat:";
            // 
            // comboSweepMode
            // 
            this.comboSweepMode.Items.AddRange(new object[] {
            "Single",
            "Infinite"});
            this.comboSweepMode.Location = new System.Drawing.Point(590, 66);
            this.comboSweepMode.Name = "comboSweepMode";
            this.comboSweepMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSweepMode.FormattingEnabled = true;
            this.comboSweepMode.Size = new System.Drawing.Size(150, 21);
            this.comboSweepMode.TabIndex = 5;
            this.comboSweepMode.SelectedIndexChanged += new System.EventHandler(this.comboSweepMode_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(500, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Trigger:";
            // 
            // extTrigParam
            // 
            this.extTrigParam.Items.AddRange(new object[] {
            "None",
            "Software Step",
            "External Sweep",
            "External Step",
            "External Step Mode 2"});
            this.extTrigParam.Location = new System.Drawing.Point(590, 96);
            this.extTrigParam.Name = "extTrigParam";
            this.extTrigParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.extTrigParam.DropDownWidth = 220;
            this.extTrigParam.FormattingEnabled = true;
            this.extTrigParam.Size = new System.Drawing.Size(150, 21);
            this.extTrigParam.TabIndex = 7;
            this.extTrigParam.SelectedIndexChanged += new System.EventHandler(this.extTrigParam_SelectedIndexChanged);
            // 
            // statusRFOCB
            // 
            this.statusRFOCB.AutoSize = true;
            this.statusRFOCB.Location = new System.Drawing.Point(500, 130);
            this.statusRFOCB.Name = "statusRFOCB";
            this.statusRFOCB.Size = new System.Drawing.Size(150, 17);
            this.statusRFOCB.TabIndex = 8;
            this.statusRFOCB.Text = "RF off at sweep end";
            // 
            // cwLastFreqOpt
            // 
            this.cwLastFreqOpt.AutoSize = true;
            this.cwLastFreqOpt.Location = new System.Drawing.Point(500, 154);
            this.cwLastFreqOpt.Name = "cwLastFreqOpt";
            this.cwLastFreqOpt.Size = new System.Drawing.Size(200, 17);
            this.cwLastFreqOpt.TabIndex = 9;
            this.cwLastFreqOpt.Text = "Read CW frequency after sweep";
            // 
            // saveRAMBttn
            // 
            this.saveRAMBttn.Location = new System.Drawing.Point(500, 184);
            this.saveRAMBttn.Name = "saveRAMBttn";
            this.saveRAMBttn.Size = new System.Drawing.Size(160, 25);
            this.saveRAMBttn.TabIndex = 10;
            this.saveRAMBttn.Text = "Save to Memory";
            this.saveRAMBttn.UseVisualStyleBackColor = true;
            this.saveRAMBttn.Click += new System.EventHandler(this.saveRAMBttn_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(500, 216);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(202, 13);
            this.label31.TabIndex = 11;
            this.label31.Text = "Saved settings load at power-up.";
            // 
            // sweWarmingWarn
            // 
            this.sweWarmingWarn.AutoSize = true;
            this.sweWarmingWarn.Location = new System.Drawing.Point(500, 320);
            this.sweWarmingWarn.Name = "sweWarmingWarn";
            this.sweWarmingWarn.ForeColor = System.Drawing.Color.Red;
            this.sweWarmingWarn.Visible = false;
            this.sweWarmingWarn.Size = new System.Drawing.Size(177, 13);
            this.sweWarmingWarn.TabIndex = 12;
            this.sweWarmingWarn.Text = "Reference oven is warming up";
            // 
            // sweepToggleBttn
            // 
            this.sweepToggleBttn.Location = new System.Drawing.Point(8, 310);
            this.sweepToggleBttn.Name = "sweepToggleBttn";
            this.sweepToggleBttn.Size = new System.Drawing.Size(150, 50);
            this.sweepToggleBttn.TabIndex = 13;
            this.sweepToggleBttn.Text = "SWEEP OFF";
            this.sweepToggleBttn.UseVisualStyleBackColor = true;
            this.sweepToggleBttn.Click += new System.EventHandler(this.sweepToggleBttn_Click);
            // 
            // sweepRFONOFF
            // 
            this.sweepRFONOFF.Location = new System.Drawing.Point(166, 310);
            this.sweepRFONOFF.Name = "sweepRFONOFF";
            this.sweepRFONOFF.Size = new System.Drawing.Size(150, 50);
            this.sweepRFONOFF.TabIndex = 14;
            this.sweepRFONOFF.Text = "RF OFF";
            this.sweepRFONOFF.UseVisualStyleBackColor = true;
            this.sweepRFONOFF.Click += new System.EventHandler(this.sweepRFONOFF_Click);
            // 
            // softTrigBttn
            // 
            this.softTrigBttn.Location = new System.Drawing.Point(324, 310);
            this.softTrigBttn.Name = "softTrigBttn";
            this.softTrigBttn.Visible = false;
            this.softTrigBttn.Size = new System.Drawing.Size(110, 50);
            this.softTrigBttn.TabIndex = 15;
            this.softTrigBttn.Text = "Trigger";
            this.softTrigBttn.UseVisualStyleBackColor = true;
            this.softTrigBttn.Click += new System.EventHandler(this.softTrigBttn_Click);
            // 
            // sweepProgressBar
            // 
            this.sweepProgressBar.Location = new System.Drawing.Point(8, 372);
            this.sweepProgressBar.Name = "sweepProgressBar";
            this.sweepProgressBar.Visible = false;
            this.sweepProgressBar.Size = new System.Drawing.Size(480, 20);
            this.sweepProgressBar.TabIndex = 16;
            // 
            // refTab
            // 
            this.refTab.Controls.Add(this.refInGroup);
            this.refTab.Controls.Add(this.comboBoxRef);
            this.refTab.Controls.Add(this.buttonRef);
            this.refTab.Location = new System.Drawing.Point(4, 22);
            this.refTab.Name = "refTab";
            this.refTab.Padding = new System.Windows.Forms.Padding(3);
            this.refTab.UseVisualStyleBackColor = true;
            this.refTab.Size = new System.Drawing.Size(752, 444);
            this.refTab.TabIndex = 3;
            this.refTab.Text = "Reference";
            // 
            // refInGroup
            // 
            this.refInGroup.Controls.Add(this.label16);
            this.refInGroup.Controls.Add(this.autoDetectBttn);
            this.refInGroup.Controls.Add(this.freeRunBttn);
            this.refInGroup.Controls.Add(this.internalRefBttn);
            this.refInGroup.Controls.Add(this.ext10RefBttn);
            this.refInGroup.Controls.Add(this.ext100RefBttn);
            this.refInGroup.Controls.Add(this.label13);
            this.refInGroup.Controls.Add(this.RefLockStatusBox);
            this.refInGroup.Controls.Add(this.lockMssg);
            this.refInGroup.Controls.Add(this.clkErr);
            this.refInGroup.Controls.Add(this.label14);
            this.refInGroup.Location = new System.Drawing.Point(8, 8);
            this.refInGroup.Name = "refInGroup";
            this.refInGroup.Size = new System.Drawing.Size(500, 220);
            this.refInGroup.TabIndex = 0;
            this.refInGroup.Text = "Reference Input";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(47, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Source:";
            // 
            // autoDetectBttn
            // 
            this.autoDetectBttn.Location = new System.Drawing.Point(12, 48);
            this.autoDetectBttn.Name = "autoDetectBttn";
            this.autoDetectBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.autoDetectBttn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.autoDetectBttn.Size = new System.Drawing.Size(140, 23);
            this.autoDetectBttn.TabIndex = 1;
            this.autoDetectBttn.Text = "Auto Detect";
            this.autoDetectBttn.Click += new System.EventHandler(this.autoDetectBttn_Click);
            // 
            // freeRunBttn
            // 
            this.freeRunBttn.Location = new System.Drawing.Point(12, 78);
            this.freeRunBttn.Name = "freeRunBttn";
            this.freeRunBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.freeRunBttn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.freeRunBttn.Size = new System.Drawing.Size(140, 23);
            this.freeRunBttn.TabIndex = 2;
            this.freeRunBttn.Text = "Free Run";
            this.freeRunBttn.Click += new System.EventHandler(this.freeRunBttn_Click);
            // 
            // internalRefBttn
            // 
            this.internalRefBttn.Location = new System.Drawing.Point(12, 108);
            this.internalRefBttn.Name = "internalRefBttn";
            this.internalRefBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.internalRefBttn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.internalRefBttn.Size = new System.Drawing.Size(140, 23);
            this.internalRefBttn.TabIndex = 3;
            this.internalRefBttn.Text = "Internal";
            this.internalRefBttn.Click += new System.EventHandler(this.internalRefBttn_Click);
            // 
            // ext10RefBttn
            // 
            this.ext10RefBttn.Location = new System.Drawing.Point(12, 138);
            this.ext10RefBttn.Name = "ext10RefBttn";
            this.ext10RefBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ext10RefBttn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ext10RefBttn.Size = new System.Drawing.Size(140, 23);
            this.ext10RefBttn.TabIndex = 4;
            this.ext10RefBttn.Text = "External 10 MHz";
            this.ext10RefBttn.Click += new System.EventHandler(this.ext10RefBttn_Click);
            // 
            // ext100RefBttn
            // 
            this.ext100RefBttn.Location = new System.Drawing.Point(12, 168);
            this.ext100RefBttn.Name = "ext100RefBttn";
            this.ext100RefBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ext100RefBttn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ext100RefBttn.Size = new System.Drawing.Size(140, 23);
            this.ext100RefBttn.TabIndex = 5;
            this.ext100RefBttn.Text = "External 100 MHz";
            this.ext100RefBttn.Click += new System.EventHandler(this.ext100RefBttn_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(200, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Lock Status:";
            // 
            // RefLockStatusBox
            // 
            this.RefLockStatusBox.Location = new System.Drawing.Point(200, 48);
            this.RefLockStatusBox.Name = "RefLockStatusBox";
            this.RefLockStatusBox.ReadOnly = true;
            this.RefLockStatusBox.Size = new System.Drawing.Size(30, 20);
            this.RefLockStatusBox.TabIndex = 7;
            // 
            // lockMssg
            // 
            this.lockMssg.AutoSize = true;
            this.lockMssg.Location = new System.Drawing.Point(240, 51);
            this.lockMssg.Name = "lockMssg";
            this.lockMssg.Size = new System.Drawing.Size(20, 13);
            this.lockMssg.TabIndex = 8;
            this.lockMssg.Text = "";
            // 
            // clkErr
            // 
            this.clkErr.AutoSize = true;
            this.clkErr.Location = new System.Drawing.Point(200, 84);
            this.clkErr.Name = "clkErr";
            this.clkErr.ForeColor = System.Drawing.Color.Red;
            this.clkErr.Visible = false;
            this.clkErr.Size = new System.Drawing.Size(78, 13);
            this.clkErr.TabIndex = 9;
            this.clkErr.Text = "Clock Error!";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(200, 114);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(177, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "Click a source to select it.";
            // 
            // comboBoxRef
            // 
            this.comboBoxRef.Location = new System.Drawing.Point(8, 240);
            this.comboBoxRef.Name = "comboBoxRef";
            this.comboBoxRef.FormattingEnabled = true;
            this.comboBoxRef.Visible = false;
            this.comboBoxRef.Size = new System.Drawing.Size(150, 21);
            this.comboBoxRef.TabIndex = 1;
            // 
            // buttonRef
            // 
            this.buttonRef.Location = new System.Drawing.Point(166, 238);
            this.buttonRef.Name = "buttonRef";
            this.buttonRef.Visible = false;
            this.buttonRef.Size = new System.Drawing.Size(100, 25);
            this.buttonRef.TabIndex = 2;
            this.buttonRef.Text = "Reference";
            this.buttonRef.UseVisualStyleBackColor = true;
            // 
            // aboutTab
            // 
            this.aboutTab.Controls.Add(this.logoBox);
            this.aboutTab.Controls.Add(this.label38);
            this.aboutTab.Controls.Add(this.currVer);
            this.aboutTab.Controls.Add(this.currentYear);
            this.aboutTab.Controls.Add(this.label39);
            this.aboutTab.Controls.Add(this.groupBoxInfo);
            this.aboutTab.Controls.Add(this.label40);
            this.aboutTab.Controls.Add(this.label41);
            this.aboutTab.Controls.Add(this.label42);
            this.aboutTab.Controls.Add(this.gainAccess);
            this.aboutTab.Controls.Add(this.contactSupport);
            this.aboutTab.Controls.Add(this.visitRFS1000);
            this.aboutTab.Location = new System.Drawing.Point(4, 22);
            this.aboutTab.Name = "aboutTab";
            this.aboutTab.Padding = new System.Windows.Forms.Padding(3);
            this.aboutTab.UseVisualStyleBackColor = true;
            this.aboutTab.Size = new System.Drawing.Size(752, 444);
            this.aboutTab.TabIndex = 4;
            this.aboutTab.Text = "About";
            // 
            // logoBox
            // 
            this.logoBox.Location = new System.Drawing.Point(8, 8);
            this.logoBox.Name = "logoBox";
            this.logoBox.TabStop = false;
            this.logoBox.Size = new System.Drawing.Size(200, 100);
            this.logoBox.TabIndex = 0;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(220, 12);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(190, 13);
            this.label38.TabIndex = 1;
            this.label38.Text = "RFS-1000 Series User Interface";
            // 
            // currVer
            // 
            this.currVer.AutoSize = true;
            this.currVer.Location = new System.Drawing.Point(220, 36);
            this.currVer.Name = "currVer";
            this.currVer.Size = new System.Drawing.Size(59, 13);
            this.currVer.TabIndex = 2;
            this.currVer.Text = "Version: ";
            // 
            // currentYear
            // 
            this.currentYear.AutoSize = true;
            this.currentYear.Location = new System.Drawing.Point(220, 60);
            this.currentYear.Name = "currentYear";
            this.currentYear.Size = new System.Drawing.Size(59, 13);
            this.currentYear.TabIndex = 3;
            this.currentYear.Text = "Copyright";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(220, 84);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(351, 13);
            this.label39.TabIndex = 4;
            this.label39.Text = "Finds and controls RFS-1000 series RF signal generators.";
            // 
            // groupBoxInfo
            // 
            this.groupBoxInfo.Controls.Add(this.labelVersion);
            this.groupBoxInfo.Location = new System.Drawing.Point(8, 120);
            this.groupBoxInfo.Name = "groupBoxInfo";
            this.groupBoxInfo.Size = new System.Drawing.Size(500, 56);
            this.groupBoxInfo.TabIndex = 5;
            this.groupBoxInfo.Text = "Connection";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(12, 26);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(326, 13);
            this.labelVersion.TabIndex = 0;
            this.labelVersion.Text = "USB serial at 115200 baud, or LAN on TCP port 10001.";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 188);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(103, 13);
            this.label40.TabIndex = 6;
            this.label40.Text = "Software updates";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(176, 188);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(47, 13);
            this.label41.TabIndex = 7;
            this.label41.Text = "Support";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(344, 188);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(121, 13);
            this.label42.TabIndex = 8;
            this.label42.Text = "Product information";
            // 
            // gainAccess
            // 
            this.gainAccess.Location = new System.Drawing.Point(8, 206);
            this.gainAccess.Name = "gainAccess";
            this.gainAccess.Size = new System.Drawing.Size(160, 25);
            this.gainAccess.TabIndex = 9;
            this.gainAccess.Text = "Downloads";
            this.gainAccess.UseVisualStyleBackColor = true;
            this.gainAccess.Click += new System.EventHandler(this.gainAccess_Click);
            // 
            // contactSupport
            // 
            this.contactSupport.Location = new System.Drawing.Point(176, 206);
            this.contactSupport.Name = "contactSupport";
            this.contactSupport.Size = new System.Drawing.Size(160, 25);
            this.contactSupport.TabIndex = 10;
            this.contactSupport.Text = "Contact Support";
            this.contactSupport.UseVisualStyleBackColor = true;
            this.contactSupport.Click += new System.EventHandler(this.contactSupport_Click);
            // 
            // visitRFS1000
            // 
            this.visitRFS1000.Location = new System.Drawing.Point(344, 206);
            this.visitRFS1000.Name = "visitRFS1000";
            this.visitRFS1000.Size = new System.Drawing.Size(160, 25);
            this.visitRFS1000.TabIndex = 11;
            this.visitRFS1000.Text = "Product Page";
            this.visitRFS1000.UseVisualStyleBackColor = true;
            this.visitRFS1000.Click += new System.EventHandler(this.visitRFS1000_Click);
            // 
            // servTab
            // 
            this.servTab.Controls.Add(this.label17);
            this.servTab.Controls.Add(this.currCalDate);
            this.servTab.Controls.Add(this.label18);
            this.servTab.Controls.Add(this.dateTimePicker);
            this.servTab.Controls.Add(this.label19);
            this.servTab.Controls.Add(this.currSerial);
            this.servTab.Controls.Add(this.newSNChecked);
            this.servTab.Controls.Add(this.updateDeviceBttn);
            this.servTab.Controls.Add(this.factoryReset);
            this.servTab.Controls.Add(this.disableLAN);
            this.servTab.Location = new System.Drawing.Point(4, 22);
            this.servTab.Name = "servTab";
            this.servTab.Padding = new System.Windows.Forms.Padding(3);
            this.servTab.UseVisualStyleBackColor = true;
            this.servTab.Size = new System.Drawing.Size(752, 444);
            this.servTab.TabIndex = 5;
            this.servTab.Text = "Service";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(109, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Calibration Date:";
            // 
            // currCalDate
            // 
            this.currCalDate.Location = new System.Drawing.Point(140, 12);
            this.currCalDate.Name = "currCalDate";
            this.currCalDate.ReadOnly = true;
            this.currCalDate.Size = new System.Drawing.Size(200, 20);
            this.currCalDate.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "New Date:";
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Location = new System.Drawing.Point(140, 44);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.CustomFormat = "yyyy MMMM d";
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker.TabIndex = 3;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "Serial:";
            // 
            // currSerial
            // 
            this.currSerial.Location = new System.Drawing.Point(140, 76);
            this.currSerial.Name = "currSerial";
            this.currSerial.ReadOnly = true;
            this.currSerial.Size = new System.Drawing.Size(120, 20);
            this.currSerial.TabIndex = 5;
            // 
            // newSNChecked
            // 
            this.newSNChecked.AutoSize = true;
            this.newSNChecked.Location = new System.Drawing.Point(270, 78);
            this.newSNChecked.Name = "newSNChecked";
            this.newSNChecked.Size = new System.Drawing.Size(80, 17);
            this.newSNChecked.TabIndex = 6;
            this.newSNChecked.Text = "New Serial";
            this.newSNChecked.CheckedChanged += new System.EventHandler(this.newSNChecked_CheckedChanged);
            // 
            // updateDeviceBttn
            // 
            this.updateDeviceBttn.Location = new System.Drawing.Point(140, 108);
            this.updateDeviceBttn.Name = "updateDeviceBttn";
            this.updateDeviceBttn.Size = new System.Drawing.Size(150, 25);
            this.updateDeviceBttn.TabIndex = 7;
            this.updateDeviceBttn.Text = "Update Device";
            this.updateDeviceBttn.UseVisualStyleBackColor = true;
            this.updateDeviceBttn.Click += new System.EventHandler(this.updateDeviceBttn_Click);
            // 
            // factoryReset
            // 
            this.factoryReset.Location = new System.Drawing.Point(12, 150);
            this.factoryReset.Name = "factoryReset";
            this.factoryReset.Size = new System.Drawing.Size(150, 25);
            this.factoryReset.TabIndex = 8;
            this.factoryReset.Text = "Factory Reset";
            this.factoryReset.UseVisualStyleBackColor = true;
            this.factoryReset.Click += new System.EventHandler(this.factoryReset_Click);
            // 
            // disableLAN
            // 
            this.disableLAN.AutoSize = true;
            this.disableLAN.Location = new System.Drawing.Point(180, 154);
            this.disableLAN.Name = "disableLAN";
            this.disableLAN.Size = new System.Drawing.Size(90, 17);
            this.disableLAN.TabIndex = 9;
            this.disableLAN.Text = "Disable LAN";
            this.disableLAN.CheckedChanged += new System.EventHandler(this.disableLAN_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            // 
            // debugCommBox
            // 
            this.debugCommBox.Location = new System.Drawing.Point(790, 33);
            this.debugCommBox.Name = "debugCommBox";
            this.debugCommBox.Multiline = true;
            this.debugCommBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.debugCommBox.Visible = false;
            this.debugCommBox.Size = new System.Drawing.Size(750, 500);
            this.debugCommBox.TabIndex = 5;
            // 
            // timerMonitor
            // 
            this.timerMonitor.Interval = 1000;
            this.timerMonitor.Tick += new System.EventHandler(this.timerMonitor_Tick);
            // 
            // timerSweepReset
            // 
            this.timerSweepReset.Tick += new System.EventHandler(this.sweepReset);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.DeviceList);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.debugCommBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "RFS-1000 Series User Interface";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CWPowLvlStepBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CWPowCorrBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarVernier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CWPhaseAdjBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.devTab.ResumeLayout(false);
            this.devTab.PerformLayout();
            this.devInfoGroup.ResumeLayout(false);
            this.devInfoGroup.PerformLayout();
            this.devHealthGroup.ResumeLayout(false);
            this.devHealthGroup.PerformLayout();
            this.devMode.ResumeLayout(false);
            this.devMode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.CWTab.ResumeLayout(false);
            this.CWTab.PerformLayout();
            this.cwFreqGroup.ResumeLayout(false);
            this.cwFreqGroup.PerformLayout();
            this.cwPowGroup.ResumeLayout(false);
            this.cwPowGroup.PerformLayout();
            this.CWPhaseGroup.ResumeLayout(false);
            this.CWPhaseGroup.PerformLayout();
            this.sweepTab.ResumeLayout(false);
            this.sweepTab.PerformLayout();
            this.sweepTypeTab.ResumeLayout(false);
            this.freqSweepTab.ResumeLayout(false);
            this.freqSweepTab.PerformLayout();
            this.listSweepTab.ResumeLayout(false);
            this.listSweepTab.PerformLayout();
            this.refTab.ResumeLayout(false);
            this.refTab.PerformLayout();
            this.refInGroup.ResumeLayout(false);
            this.refInGroup.PerformLayout();
            this.aboutTab.ResumeLayout(false);
            this.aboutTab.PerformLayout();
            this.groupBoxInfo.ResumeLayout(false);
            this.groupBoxInfo.PerformLayout();
            this.servTab.ResumeLayout(false);
            this.servTab.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
