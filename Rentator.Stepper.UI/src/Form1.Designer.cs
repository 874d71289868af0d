namespace Rentator.Stepper.UI
{
	partial class Form1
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.grpUserRom = new System.Windows.Forms.GroupBox();
			this.btnWriteRom = new System.Windows.Forms.Button();
			this.btnReadRom = new System.Windows.Forms.Button();
			this.lbUserROMSizeVal = new System.Windows.Forms.Label();
			this.lbUserROMSize = new System.Windows.Forms.Label();
			this.grpExt5V = new System.Windows.Forms.GroupBox();
			this.cmbExt5VMode = new System.Windows.Forms.ComboBox();
			this.lbExt5VMode = new System.Windows.Forms.Label();
			this.cbExt5V = new System.Windows.Forms.CheckBox();
			this.lbIsExt5VOn = new System.Windows.Forms.Label();
			this.grpUsart = new System.Windows.Forms.GroupBox();
			this.nudSlaveAddress = new System.Windows.Forms.NumericUpDown();
			this.nudBaudRate = new System.Windows.Forms.NumericUpDown();
			this.cmbUsartMode = new System.Windows.Forms.ComboBox();
			this.cmbParity = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.grpFirmware = new System.Windows.Forms.GroupBox();
			this.btnStopWaitDfu = new System.Windows.Forms.Button();
			this.btnEnterBoot = new System.Windows.Forms.Button();
			this.lbMessage = new System.Windows.Forms.Label();
			this.pbFirmwareLoad = new System.Windows.Forms.ProgressBar();
			this.grpGpio = new System.Windows.Forms.GroupBox();
			this.tlpGpio = new System.Windows.Forms.TableLayoutPanel();
			this.btnWriteGpio = new System.Windows.Forms.Button();
			this.lbGpioState = new System.Windows.Forms.Label();
			this.cbGpioOut8 = new System.Windows.Forms.CheckBox();
			this.cbGpioOut7 = new System.Windows.Forms.CheckBox();
			this.cbGpioOut6 = new System.Windows.Forms.CheckBox();
			this.cbGpioOut5 = new System.Windows.Forms.CheckBox();
			this.cbGpioOut4 = new System.Windows.Forms.CheckBox();
			this.cbGpioOut3 = new System.Windows.Forms.CheckBox();
			this.cbGpioOut2 = new System.Windows.Forms.CheckBox();
			this.cbGpioOut1 = new System.Windows.Forms.CheckBox();
			this.lbGpioWrite = new System.Windows.Forms.Label();
			this.btnReadGpio = new System.Windows.Forms.Button();
			this.btnSetGpioMode = new System.Windows.Forms.Button();
			this.lbGpioInOut = new System.Windows.Forms.Label();
			this.cbGpioIn8 = new System.Windows.Forms.CheckBox();
			this.cbGpioIn7 = new System.Windows.Forms.CheckBox();
			this.cbGpioIn6 = new System.Windows.Forms.CheckBox();
			this.cbGpioIn5 = new System.Windows.Forms.CheckBox();
			this.cbGpioIn4 = new System.Windows.Forms.CheckBox();
			this.cbGpioIn3 = new System.Windows.Forms.CheckBox();
			this.cbGpioIn2 = new System.Windows.Forms.CheckBox();
			this.cbGpioIn1 = new System.Windows.Forms.CheckBox();
			this.cbGpioMode1 = new System.Windows.Forms.CheckBox();
			this.cbGpioMode2 = new System.Windows.Forms.CheckBox();
			this.cbGpioMode3 = new System.Windows.Forms.CheckBox();
			this.cbGpioMode4 = new System.Windows.Forms.CheckBox();
			this.cbGpioMode5 = new System.Windows.Forms.CheckBox();
			this.cbGpioMode6 = new System.Windows.Forms.CheckBox();
			this.cbGpioMode7 = new System.Windows.Forms.CheckBox();
			this.cbGpioMode8 = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.grpBoard = new System.Windows.Forms.GroupBox();
			this.lbSerial = new System.Windows.Forms.Label();
			this.lbBoardName = new System.Windows.Forms.Label();
			this.lbVersion = new System.Windows.Forms.Label();
			this.lbUsbPower = new System.Windows.Forms.Label();
			this.lbUsbVoltageValue = new System.Windows.Forms.Label();
			this.lbId = new System.Windows.Forms.Label();
			this.tbSerNum = new System.Windows.Forms.TextBox();
			this.tbBoardName = new System.Windows.Forms.TextBox();
			this.lbPowerVoltageValue = new System.Windows.Forms.Label();
			this.tbBoardId = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.dlgOpenFileFirmware = new System.Windows.Forms.OpenFileDialog();
			this.dlgOpenFileCfg = new System.Windows.Forms.OpenFileDialog();
			this.dlgSaveFileCfg = new System.Windows.Forms.SaveFileDialog();
			this.timFirmwareUpgrade = new System.Windows.Forms.Timer(this.components);
			this.toolTipList = new System.Windows.Forms.ToolTip(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnSaveCfg = new System.Windows.Forms.ToolStripButton();
			this.btnLoadCfg = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSaveToBoard = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.lbSelectBoard = new System.Windows.Forms.ToolStripLabel();
			this.cmbBoards = new System.Windows.Forms.ToolStripComboBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.grpUserRom.SuspendLayout();
			this.grpExt5V.SuspendLayout();
			this.grpUsart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSlaveAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBaudRate)).BeginInit();
			this.grpFirmware.SuspendLayout();
			this.grpGpio.SuspendLayout();
			this.tlpGpio.SuspendLayout();
			this.grpBoard.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 31);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(687, 634);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.grpUserRom);
			this.tabPage1.Controls.Add(this.grpExt5V);
			this.tabPage1.Controls.Add(this.grpUsart);
			this.tabPage1.Controls.Add(this.grpFirmware);
			this.tabPage1.Controls.Add(this.grpGpio);
			this.tabPage1.Controls.Add(this.grpBoard);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(679, 608);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Board";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// grpUserRom
			// 
			this.grpUserRom.Controls.Add(this.btnWriteRom);
			this.grpUserRom.Controls.Add(this.btnReadRom);
			this.grpUserRom.Controls.Add(this.lbUserROMSizeVal);
			this.grpUserRom.Controls.Add(this.lbUserROMSize);
			this.grpUserRom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grpUserRom.Location = new System.Drawing.Point(359, 248);
			this.grpUserRom.Name = "grpUserRom";
			this.grpUserRom.Size = new System.Drawing.Size(298, 145);
			this.grpUserRom.TabIndex = 5;
			this.grpUserRom.TabStop = false;
			this.grpUserRom.Text = "User ROM";
			// 
			// btnWriteRom
			// 
			this.btnWriteRom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnWriteRom.Location = new System.Drawing.Point(8, 51);
			this.btnWriteRom.Name = "btnWriteRom";
			this.btnWriteRom.Size = new System.Drawing.Size(75, 23);
			this.btnWriteRom.TabIndex = 0;
			this.btnWriteRom.Text = "Write ROM";
			this.btnWriteRom.UseVisualStyleBackColor = true;
			this.btnWriteRom.Visible = false;
			this.btnWriteRom.Click += new System.EventHandler(this.btnWriteRom_Click);
			// 
			// btnReadRom
			// 
			this.btnReadRom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnReadRom.Location = new System.Drawing.Point(89, 51);
			this.btnReadRom.Name = "btnReadRom";
			this.btnReadRom.Size = new System.Drawing.Size(75, 23);
			this.btnReadRom.TabIndex = 1;
			this.btnReadRom.Text = "Read ROM";
			this.btnReadRom.UseVisualStyleBackColor = true;
			this.btnReadRom.Visible = false;
			this.btnReadRom.Click += new System.EventHandler(this.btnReadRom_Click);
			// 
			// lbUserROMSizeVal
			// 
			this.lbUserROMSizeVal.AutoSize = true;
			this.lbUserROMSizeVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbUserROMSizeVal.Location = new System.Drawing.Point(86, 25);
			this.lbUserROMSizeVal.Name = "lbUserROMSizeVal";
			this.lbUserROMSizeVal.Size = new System.Drawing.Size(10, 13);
			this.lbUserROMSizeVal.TabIndex = 1;
			this.lbUserROMSizeVal.Text = "-";
			// 
			// lbUserROMSize
			// 
			this.lbUserROMSize.AutoSize = true;
			this.lbUserROMSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbUserROMSize.Location = new System.Drawing.Point(6, 25);
			this.lbUserROMSize.Name = "lbUserROMSize";
			this.lbUserROMSize.Size = new System.Drawing.Size(81, 13);
			this.lbUserROMSize.TabIndex = 1;
			this.lbUserROMSize.Text = "User ROM size:";
			// 
			// grpExt5V
			// 
			this.grpExt5V.Controls.Add(this.cmbExt5VMode);
			this.grpExt5V.Controls.Add(this.lbExt5VMode);
			this.grpExt5V.Controls.Add(this.cbExt5V);
			this.grpExt5V.Controls.Add(this.lbIsExt5VOn);
			this.grpExt5V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grpExt5V.Location = new System.Drawing.Point(359, 144);
			this.grpExt5V.Name = "grpExt5V";
			this.grpExt5V.Size = new System.Drawing.Size(298, 97);
			this.grpExt5V.TabIndex = 4;
			this.grpExt5V.TabStop = false;
			this.grpExt5V.Text = "Connector\'s 5V";
			// 
			// cmbExt5VMode
			// 
			this.cmbExt5VMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbExt5VMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbExt5VMode.FormattingEnabled = true;
			this.cmbExt5VMode.Items.AddRange(new object[] {
            "Auto (on if moving, otherwise is off)",
            "Always ON",
            "Always OFF",
            "Manual"});
			this.cmbExt5VMode.Location = new System.Drawing.Point(73, 26);
			this.cmbExt5VMode.Name = "cmbExt5VMode";
			this.cmbExt5VMode.Size = new System.Drawing.Size(219, 21);
			this.cmbExt5VMode.TabIndex = 0;
			// 
			// lbExt5VMode
			// 
			this.lbExt5VMode.AutoSize = true;
			this.lbExt5VMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbExt5VMode.Location = new System.Drawing.Point(6, 29);
			this.lbExt5VMode.Name = "lbExt5VMode";
			this.lbExt5VMode.Size = new System.Drawing.Size(37, 13);
			this.lbExt5VMode.TabIndex = 1;
			this.lbExt5VMode.Text = "Mode:";
			// 
			// cbExt5V
			// 
			this.cbExt5V.AutoSize = true;
			this.cbExt5V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cbExt5V.Location = new System.Drawing.Point(73, 54);
			this.cbExt5V.Name = "cbExt5V";
			this.cbExt5V.Size = new System.Drawing.Size(15, 14);
			this.cbExt5V.TabIndex = 1;
			this.cbExt5V.UseVisualStyleBackColor = true;
			this.cbExt5V.CheckedChanged += new System.EventHandler(this.cbExt5V_CheckedChanged);
			// 
			// lbIsExt5VOn
			// 
			this.lbIsExt5VOn.AutoSize = true;
			this.lbIsExt5VOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbIsExt5VOn.Location = new System.Drawing.Point(5, 55);
			this.lbIsExt5VOn.Name = "lbIsExt5VOn";
			this.lbIsExt5VOn.Size = new System.Drawing.Size(64, 13);
			this.lbIsExt5VOn.TabIndex = 1;
			this.lbIsExt5VOn.Text = "External 5V:";
			// 
			// grpUsart
			// 
			this.grpUsart.Controls.Add(this.nudSlaveAddress);
			this.grpUsart.Controls.Add(this.nudBaudRate);
			this.grpUsart.Controls.Add(this.cmbUsartMode);
			this.grpUsart.Controls.Add(this.cmbParity);
			this.grpUsart.Controls.Add(this.label14);
			this.grpUsart.Controls.Add(this.label13);
			this.grpUsart.Controls.Add(this.label2);
			this.grpUsart.Controls.Add(this.label1);
			this.grpUsart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grpUsart.Location = new System.Drawing.Point(9, 142);
			this.grpUsart.Name = "grpUsart";
			this.grpUsart.Size = new System.Drawing.Size(343, 100);
			this.grpUsart.TabIndex = 1;
			this.grpUsart.TabStop = false;
			this.grpUsart.Text = "USART/RS485";
			// 
			// nudSlaveAddress
			// 
			this.nudSlaveAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nudSlaveAddress.Location = new System.Drawing.Point(76, 74);
			this.nudSlaveAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
			this.nudSlaveAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudSlaveAddress.Name = "nudSlaveAddress";
			this.nudSlaveAddress.Size = new System.Drawing.Size(90, 20);
			this.nudSlaveAddress.TabIndex = 2;
			this.nudSlaveAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// nudBaudRate
			// 
			this.nudBaudRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.nudBaudRate.Location = new System.Drawing.Point(76, 49);
			this.nudBaudRate.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.nudBaudRate.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudBaudRate.Name = "nudBaudRate";
			this.nudBaudRate.Size = new System.Drawing.Size(90, 20);
			this.nudBaudRate.TabIndex = 1;
			this.nudBaudRate.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// cmbUsartMode
			// 
			this.cmbUsartMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUsartMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbUsartMode.FormattingEnabled = true;
			this.cmbUsartMode.Items.AddRange(new object[] {
            "Modbus",
            "Rentator"});
			this.cmbUsartMode.Location = new System.Drawing.Point(236, 19);
			this.cmbUsartMode.Name = "cmbUsartMode";
			this.cmbUsartMode.Size = new System.Drawing.Size(96, 21);
			this.cmbUsartMode.TabIndex = 0;
			// 
			// cmbParity
			// 
			this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbParity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.cmbParity.FormattingEnabled = true;
			this.cmbParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
			this.cmbParity.Location = new System.Drawing.Point(77, 19);
			this.cmbParity.Name = "cmbParity";
			this.cmbParity.Size = new System.Drawing.Size(90, 21);
			this.cmbParity.TabIndex = 0;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label14.Location = new System.Drawing.Point(14, 77);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(48, 13);
			this.label14.TabIndex = 1;
			this.label14.Text = "Address:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label13.Location = new System.Drawing.Point(14, 51);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(61, 13);
			this.label13.TabIndex = 1;
			this.label13.Text = "Baud Rate:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label2.Location = new System.Drawing.Point(193, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Mode:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new System.Drawing.Point(14, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Parity:";
			// 
			// grpFirmware
			// 
			this.grpFirmware.Controls.Add(this.btnStopWaitDfu);
			this.grpFirmware.Controls.Add(this.btnEnterBoot);
			this.grpFirmware.Controls.Add(this.lbMessage);
			this.grpFirmware.Controls.Add(this.pbFirmwareLoad);
			this.grpFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grpFirmware.Location = new System.Drawing.Point(359, 9);
			this.grpFirmware.Name = "grpFirmware";
			this.grpFirmware.Size = new System.Drawing.Size(298, 127);
			this.grpFirmware.TabIndex = 3;
			this.grpFirmware.TabStop = false;
			this.grpFirmware.Text = "Firmware";
			// 
			// btnStopWaitDfu
			// 
			this.btnStopWaitDfu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnStopWaitDfu.Image = global::Rentator.Stepper.UI.Properties.Resources.stop;
			this.btnStopWaitDfu.Location = new System.Drawing.Point(267, 48);
			this.btnStopWaitDfu.Name = "btnStopWaitDfu";
			this.btnStopWaitDfu.Size = new System.Drawing.Size(25, 25);
			this.btnStopWaitDfu.TabIndex = 0;
			this.btnStopWaitDfu.UseVisualStyleBackColor = true;
			this.btnStopWaitDfu.Visible = false;
			this.btnStopWaitDfu.Click += new System.EventHandler(this.btnStopWaitDfu_Click);
			// 
			// btnEnterBoot
			// 
			this.btnEnterBoot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnEnterBoot.Location = new System.Drawing.Point(6, 19);
			this.btnEnterBoot.Name = "btnEnterBoot";
			this.btnEnterBoot.Size = new System.Drawing.Size(110, 23);
			this.btnEnterBoot.TabIndex = 0;
			this.btnEnterBoot.Text = "Load Firmware";
			this.btnEnterBoot.UseVisualStyleBackColor = true;
			this.btnEnterBoot.Click += new System.EventHandler(this.btnEnterBoot_Click);
			// 
			// lbMessage
			// 
			this.lbMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbMessage.Location = new System.Drawing.Point(8, 76);
			this.lbMessage.Name = "lbMessage";
			this.lbMessage.Size = new System.Drawing.Size(284, 51);
			this.lbMessage.TabIndex = 8;
			this.lbMessage.Text = "lbFirmwareUploadText";
			this.lbMessage.Visible = false;
			// 
			// pbFirmwareLoad
			// 
			this.pbFirmwareLoad.Location = new System.Drawing.Point(6, 49);
			this.pbFirmwareLoad.Name = "pbFirmwareLoad";
			this.pbFirmwareLoad.Size = new System.Drawing.Size(261, 23);
			this.pbFirmwareLoad.TabIndex = 9;
			this.pbFirmwareLoad.Visible = false;
			// 
			// grpGpio
			// 
			this.grpGpio.Controls.Add(this.tlpGpio);
			this.grpGpio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grpGpio.Location = new System.Drawing.Point(9, 248);
			this.grpGpio.Name = "grpGpio";
			this.grpGpio.Size = new System.Drawing.Size(343, 145);
			this.grpGpio.TabIndex = 2;
			this.grpGpio.TabStop = false;
			this.grpGpio.Text = "GPIO";
			// 
			// tlpGpio
			// 
			this.tlpGpio.ColumnCount = 10;
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpGpio.Controls.Add(this.btnWriteGpio, 9, 3);
			this.tlpGpio.Controls.Add(this.lbGpioState, 0, 2);
			this.tlpGpio.Controls.Add(this.cbGpioOut8, 8, 3);
			this.tlpGpio.Controls.Add(this.cbGpioOut7, 7, 3);
			this.tlpGpio.Controls.Add(this.cbGpioOut6, 6, 3);
			this.tlpGpio.Controls.Add(this.cbGpioOut5, 5, 3);
			this.tlpGpio.Controls.Add(this.cbGpioOut4, 4, 3);
			this.tlpGpio.Controls.Add(this.cbGpioOut3, 3, 3);
			this.tlpGpio.Controls.Add(this.cbGpioOut2, 2, 3);
			this.tlpGpio.Controls.Add(this.cbGpioOut1, 1, 3);
			this.tlpGpio.Controls.Add(this.lbGpioWrite, 0, 3);
			this.tlpGpio.Controls.Add(this.btnReadGpio, 9, 2);
			this.tlpGpio.Controls.Add(this.btnSetGpioMode, 9, 1);
			this.tlpGpio.Controls.Add(this.lbGpioInOut, 0, 1);
			this.tlpGpio.Controls.Add(this.cbGpioIn8, 8, 2);
			this.tlpGpio.Controls.Add(this.cbGpioIn7, 7, 2);
			this.tlpGpio.Controls.Add(this.cbGpioIn6, 6, 2);
			this.tlpGpio.Controls.Add(this.cbGpioIn5, 5, 2);
			this.tlpGpio.Controls.Add(this.cbGpioIn4, 4, 2);
			this.tlpGpio.Controls.Add(this.cbGpioIn3, 3, 2);
			this.tlpGpio.Controls.Add(this.cbGpioIn2, 2, 2);
			this.tlpGpio.Controls.Add(this.cbGpioIn1, 1, 2);
			this.tlpGpio.Controls.Add(this.cbGpioMode1, 1, 1);
			this.tlpGpio.Controls.Add(this.cbGpioMode2, 2, 1);
			this.tlpGpio.Controls.Add(this.cbGpioMode3, 3, 1);
			this.tlpGpio.Controls.Add(this.cbGpioMode4, 4, 1);
			this.tlpGpio.Controls.Add(this.cbGpioMode5, 5, 1);
			this.tlpGpio.Controls.Add(this.cbGpioMode6, 6, 1);
			this.tlpGpio.Controls.Add(this.cbGpioMode7, 7, 1);
			this.tlpGpio.Controls.Add(this.cbGpioMode8, 8, 1);
			this.tlpGpio.Controls.Add(this.label3, 1, 0);
			this.tlpGpio.Controls.Add(this.label4, 2, 0);
			this.tlpGpio.Controls.Add(this.label5, 3, 0);
			this.tlpGpio.Controls.Add(this.label6, 4, 0);
			this.tlpGpio.Controls.Add(this.label7, 5, 0);
			this.tlpGpio.Controls.Add(this.label8, 6, 0);
			this.tlpGpio.Controls.Add(this.label9, 7, 0);
			this.tlpGpio.Controls.Add(this.label10, 8, 0);
			this.tlpGpio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tlpGpio.Location = new System.Drawing.Point(6, 19);
			this.tlpGpio.Name = "tlpGpio";
			this.tlpGpio.RowCount = 4;
			this.tlpGpio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpGpio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpGpio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpGpio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpGpio.Size = new System.Drawing.Size(331, 104);
			this.tlpGpio.TabIndex = 10;
			// 
			// btnWriteGpio
			// 
			this.btnWriteGpio.Location = new System.Drawing.Point(251, 81);
			this.btnWriteGpio.Name = "btnWriteGpio";
			this.btnWriteGpio.Size = new System.Drawing.Size(75, 19);
			this.btnWriteGpio.TabIndex = 0;
			this.btnWriteGpio.Text = "Write";
			this.btnWriteGpio.UseVisualStyleBackColor = true;
			this.btnWriteGpio.Click += new System.EventHandler(this.btnWriteGpio_Click);
			// 
			// lbGpioState
			// 
			this.lbGpioState.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbGpioState.Location = new System.Drawing.Point(21, 58);
			this.lbGpioState.Name = "lbGpioState";
			this.lbGpioState.Size = new System.Drawing.Size(38, 13);
			this.lbGpioState.TabIndex = 8;
			this.lbGpioState.Text = "State  ";
			// 
			// cbGpioOut8
			// 
			this.cbGpioOut8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioOut8.AutoSize = true;
			this.cbGpioOut8.Location = new System.Drawing.Point(230, 84);
			this.cbGpioOut8.Name = "cbGpioOut8";
			this.cbGpioOut8.Size = new System.Drawing.Size(15, 14);
			this.cbGpioOut8.TabIndex = 37;
			this.cbGpioOut8.UseVisualStyleBackColor = true;
			// 
			// cbGpioOut7
			// 
			this.cbGpioOut7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioOut7.AutoSize = true;
			this.cbGpioOut7.Location = new System.Drawing.Point(209, 84);
			this.cbGpioOut7.Name = "cbGpioOut7";
			this.cbGpioOut7.Size = new System.Drawing.Size(15, 14);
			this.cbGpioOut7.TabIndex = 36;
			this.cbGpioOut7.UseVisualStyleBackColor = true;
			// 
			// cbGpioOut6
			// 
			this.cbGpioOut6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioOut6.AutoSize = true;
			this.cbGpioOut6.Location = new System.Drawing.Point(188, 84);
			this.cbGpioOut6.Name = "cbGpioOut6";
			this.cbGpioOut6.Size = new System.Drawing.Size(15, 14);
			this.cbGpioOut6.TabIndex = 35;
			this.cbGpioOut6.UseVisualStyleBackColor = true;
			// 
			// cbGpioOut5
			// 
			this.cbGpioOut5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioOut5.AutoSize = true;
			this.cbGpioOut5.Location = new System.Drawing.Point(167, 84);
			this.cbGpioOut5.Name = "cbGpioOut5";
			this.cbGpioOut5.Size = new System.Drawing.Size(15, 14);
			this.cbGpioOut5.TabIndex = 34;
			this.cbGpioOut5.UseVisualStyleBackColor = true;
			// 
			// cbGpioOut4
			// 
			this.cbGpioOut4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioOut4.AutoSize = true;
			this.cbGpioOut4.Location = new System.Drawing.Point(146, 84);
			this.cbGpioOut4.Name = "cbGpioOut4";
			this.cbGpioOut4.Size = new System.Drawing.Size(15, 14);
			this.cbGpioOut4.TabIndex = 33;
			this.cbGpioOut4.UseVisualStyleBackColor = true;
			// 
			// cbGpioOut3
			// 
			this.cbGpioOut3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioOut3.AutoSize = true;
			this.cbGpioOut3.Location = new System.Drawing.Point(125, 84);
			this.cbGpioOut3.Name = "cbGpioOut3";
			this.cbGpioOut3.Size = new System.Drawing.Size(15, 14);
			this.cbGpioOut3.TabIndex = 32;
			this.cbGpioOut3.UseVisualStyleBackColor = true;
			// 
			// cbGpioOut2
			// 
			this.cbGpioOut2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioOut2.AutoSize = true;
			this.cbGpioOut2.Location = new System.Drawing.Point(104, 84);
			this.cbGpioOut2.Name = "cbGpioOut2";
			this.cbGpioOut2.Size = new System.Drawing.Size(15, 14);
			this.cbGpioOut2.TabIndex = 31;
			this.cbGpioOut2.UseVisualStyleBackColor = true;
			// 
			// cbGpioOut1
			// 
			this.cbGpioOut1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioOut1.AutoSize = true;
			this.cbGpioOut1.Location = new System.Drawing.Point(83, 84);
			this.cbGpioOut1.Name = "cbGpioOut1";
			this.cbGpioOut1.Size = new System.Drawing.Size(15, 14);
			this.cbGpioOut1.TabIndex = 30;
			this.cbGpioOut1.UseVisualStyleBackColor = true;
			// 
			// lbGpioWrite
			// 
			this.lbGpioWrite.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbGpioWrite.Location = new System.Drawing.Point(21, 84);
			this.lbGpioWrite.Name = "lbGpioWrite";
			this.lbGpioWrite.Size = new System.Drawing.Size(38, 13);
			this.lbGpioWrite.TabIndex = 8;
			this.lbGpioWrite.Text = "Write  ";
			// 
			// btnReadGpio
			// 
			this.btnReadGpio.Location = new System.Drawing.Point(251, 55);
			this.btnReadGpio.Name = "btnReadGpio";
			this.btnReadGpio.Size = new System.Drawing.Size(75, 19);
			this.btnReadGpio.TabIndex = 29;
			this.btnReadGpio.Text = "Read";
			this.btnReadGpio.UseVisualStyleBackColor = true;
			this.btnReadGpio.Click += new System.EventHandler(this.btnReadGpio_Click);
			// 
			// btnSetGpioMode
			// 
			this.btnSetGpioMode.Location = new System.Drawing.Point(251, 29);
			this.btnSetGpioMode.Name = "btnSetGpioMode";
			this.btnSetGpioMode.Size = new System.Drawing.Size(75, 20);
			this.btnSetGpioMode.TabIndex = 19;
			this.btnSetGpioMode.Text = "Set";
			this.btnSetGpioMode.UseVisualStyleBackColor = true;
			this.btnSetGpioMode.Click += new System.EventHandler(this.btnSetGpioMode_Click);
			// 
			// lbGpioInOut
			// 
			this.lbGpioInOut.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbGpioInOut.AutoSize = true;
			this.lbGpioInOut.Location = new System.Drawing.Point(3, 26);
			this.lbGpioInOut.Name = "lbGpioInOut";
			this.lbGpioInOut.Size = new System.Drawing.Size(74, 26);
			this.lbGpioInOut.TabIndex = 8;
			this.lbGpioInOut.Text = "In/Out \r\n1- OUT, 0 - IN";
			// 
			// cbGpioIn8
			// 
			this.cbGpioIn8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioIn8.AutoSize = true;
			this.cbGpioIn8.Enabled = false;
			this.cbGpioIn8.Location = new System.Drawing.Point(230, 58);
			this.cbGpioIn8.Name = "cbGpioIn8";
			this.cbGpioIn8.Size = new System.Drawing.Size(15, 14);
			this.cbGpioIn8.TabIndex = 27;
			this.cbGpioIn8.UseVisualStyleBackColor = true;
			// 
			// cbGpioIn7
			// 
			this.cbGpioIn7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioIn7.AutoSize = true;
			this.cbGpioIn7.Enabled = false;
			this.cbGpioIn7.Location = new System.Drawing.Point(209, 58);
			this.cbGpioIn7.Name = "cbGpioIn7";
			this.cbGpioIn7.Size = new System.Drawing.Size(15, 14);
			this.cbGpioIn7.TabIndex = 26;
			this.cbGpioIn7.UseVisualStyleBackColor = true;
			// 
			// cbGpioIn6
			// 
			this.cbGpioIn6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioIn6.AutoSize = true;
			this.cbGpioIn6.Enabled = false;
			this.cbGpioIn6.Location = new System.Drawing.Point(188, 58);
			this.cbGpioIn6.Name = "cbGpioIn6";
			this.cbGpioIn6.Size = new System.Drawing.Size(15, 14);
			this.cbGpioIn6.TabIndex = 25;
			this.cbGpioIn6.UseVisualStyleBackColor = true;
			// 
			// cbGpioIn5
			// 
			this.cbGpioIn5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioIn5.AutoSize = true;
			this.cbGpioIn5.Enabled = false;
			this.cbGpioIn5.Location = new System.Drawing.Point(167, 58);
			this.cbGpioIn5.Name = "cbGpioIn5";
			this.cbGpioIn5.Size = new System.Drawing.Size(15, 14);
			this.cbGpioIn5.TabIndex = 24;
			this.cbGpioIn5.UseVisualStyleBackColor = true;
			// 
			// cbGpioIn4
			// 
			this.cbGpioIn4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioIn4.AutoSize = true;
			this.cbGpioIn4.Enabled = false;
			this.cbGpioIn4.Location = new System.Drawing.Point(146, 58);
			this.cbGpioIn4.Name = "cbGpioIn4";
			this.cbGpioIn4.Size = new System.Drawing.Size(15, 14);
			this.cbGpioIn4.TabIndex = 23;
			this.cbGpioIn4.UseVisualStyleBackColor = true;
			// 
			// cbGpioIn3
			// 
			this.cbGpioIn3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioIn3.AutoSize = true;
			this.cbGpioIn3.Enabled = false;
			this.cbGpioIn3.Location = new System.Drawing.Point(125, 58);
			this.cbGpioIn3.Name = "cbGpioIn3";
			this.cbGpioIn3.Size = new System.Drawing.Size(15, 14);
			this.cbGpioIn3.TabIndex = 22;
			this.cbGpioIn3.UseVisualStyleBackColor = true;
			// 
			// cbGpioIn2
			// 
			this.cbGpioIn2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioIn2.AutoSize = true;
			this.cbGpioIn2.Enabled = false;
			this.cbGpioIn2.Location = new System.Drawing.Point(104, 58);
			this.cbGpioIn2.Name = "cbGpioIn2";
			this.cbGpioIn2.Size = new System.Drawing.Size(15, 14);
			this.cbGpioIn2.TabIndex = 21;
			this.cbGpioIn2.UseVisualStyleBackColor = true;
			// 
			// cbGpioIn1
			// 
			this.cbGpioIn1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioIn1.AutoSize = true;
			this.cbGpioIn1.Enabled = false;
			this.cbGpioIn1.Location = new System.Drawing.Point(83, 58);
			this.cbGpioIn1.Name = "cbGpioIn1";
			this.cbGpioIn1.Size = new System.Drawing.Size(15, 14);
			this.cbGpioIn1.TabIndex = 20;
			this.cbGpioIn1.UseVisualStyleBackColor = true;
			// 
			// cbGpioMode1
			// 
			this.cbGpioMode1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioMode1.AutoSize = true;
			this.cbGpioMode1.Location = new System.Drawing.Point(83, 32);
			this.cbGpioMode1.Name = "cbGpioMode1";
			this.cbGpioMode1.Size = new System.Drawing.Size(15, 14);
			this.cbGpioMode1.TabIndex = 13;
			this.cbGpioMode1.UseVisualStyleBackColor = true;
			// 
			// cbGpioMode2
			// 
			this.cbGpioMode2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioMode2.AutoSize = true;
			this.cbGpioMode2.Location = new System.Drawing.Point(104, 32);
			this.cbGpioMode2.Name = "cbGpioMode2";
			this.cbGpioMode2.Size = new System.Drawing.Size(15, 14);
			this.cbGpioMode2.TabIndex = 9;
			this.cbGpioMode2.UseVisualStyleBackColor = true;
			// 
			// cbGpioMode3
			// 
			this.cbGpioMode3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioMode3.AutoSize = true;
			this.cbGpioMode3.Location = new System.Drawing.Point(125, 32);
			this.cbGpioMode3.Name = "cbGpioMode3";
			this.cbGpioMode3.Size = new System.Drawing.Size(15, 14);
			this.cbGpioMode3.TabIndex = 15;
			this.cbGpioMode3.UseVisualStyleBackColor = true;
			// 
			// cbGpioMode4
			// 
			this.cbGpioMode4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioMode4.AutoSize = true;
			this.cbGpioMode4.Location = new System.Drawing.Point(146, 32);
			this.cbGpioMode4.Name = "cbGpioMode4";
			this.cbGpioMode4.Size = new System.Drawing.Size(15, 14);
			this.cbGpioMode4.TabIndex = 16;
			this.cbGpioMode4.UseVisualStyleBackColor = true;
			// 
			// cbGpioMode5
			// 
			this.cbGpioMode5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioMode5.AutoSize = true;
			this.cbGpioMode5.Location = new System.Drawing.Point(167, 32);
			this.cbGpioMode5.Name = "cbGpioMode5";
			this.cbGpioMode5.Size = new System.Drawing.Size(15, 14);
			this.cbGpioMode5.TabIndex = 17;
			this.cbGpioMode5.UseVisualStyleBackColor = true;
			// 
			// cbGpioMode6
			// 
			this.cbGpioMode6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioMode6.AutoSize = true;
			this.cbGpioMode6.Location = new System.Drawing.Point(188, 32);
			this.cbGpioMode6.Name = "cbGpioMode6";
			this.cbGpioMode6.Size = new System.Drawing.Size(15, 14);
			this.cbGpioMode6.TabIndex = 18;
			this.cbGpioMode6.UseVisualStyleBackColor = true;
			// 
			// cbGpioMode7
			// 
			this.cbGpioMode7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioMode7.AutoSize = true;
			this.cbGpioMode7.Location = new System.Drawing.Point(209, 32);
			this.cbGpioMode7.Name = "cbGpioMode7";
			this.cbGpioMode7.Size = new System.Drawing.Size(15, 14);
			this.cbGpioMode7.TabIndex = 9;
			this.cbGpioMode7.UseVisualStyleBackColor = true;
			// 
			// cbGpioMode8
			// 
			this.cbGpioMode8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbGpioMode8.AutoSize = true;
			this.cbGpioMode8.Location = new System.Drawing.Point(230, 32);
			this.cbGpioMode8.Name = "cbGpioMode8";
			this.cbGpioMode8.Size = new System.Drawing.Size(15, 14);
			this.cbGpioMode8.TabIndex = 9;
			this.cbGpioMode8.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(84, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(13, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "1";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(105, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(13, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "2";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(126, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(13, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "3";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(147, 6);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(13, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "4";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(168, 6);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(13, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "5";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(189, 6);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(13, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = "6";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(210, 6);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(13, 13);
			this.label9.TabIndex = 8;
			this.label9.Text = "7";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(231, 6);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(13, 13);
			this.label10.TabIndex = 9;
			this.label10.Text = "8";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// grpBoard
			// 
			this.grpBoard.Controls.Add(this.lbSerial);
			this.grpBoard.Controls.Add(this.lbBoardName);
			this.grpBoard.Controls.Add(this.lbVersion);
			this.grpBoard.Controls.Add(this.lbUsbPower);
			this.grpBoard.Controls.Add(this.lbUsbVoltageValue);
			this.grpBoard.Controls.Add(this.lbId);
			this.grpBoard.Controls.Add(this.tbSerNum);
			this.grpBoard.Controls.Add(this.tbBoardName);
			this.grpBoard.Controls.Add(this.lbPowerVoltageValue);
			this.grpBoard.Controls.Add(this.tbBoardId);
			this.grpBoard.Controls.Add(this.label29);
			this.grpBoard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.grpBoard.Location = new System.Drawing.Point(9, 9);
			this.grpBoard.Name = "grpBoard";
			this.grpBoard.Size = new System.Drawing.Size(343, 127);
			this.grpBoard.TabIndex = 0;
			this.grpBoard.TabStop = false;
			this.grpBoard.Text = "Board";
			// 
			// lbSerial
			// 
			this.lbSerial.AutoSize = true;
			this.lbSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbSerial.Location = new System.Drawing.Point(14, 100);
			this.lbSerial.Name = "lbSerial";
			this.lbSerial.Size = new System.Drawing.Size(30, 13);
			this.lbSerial.TabIndex = 1;
			this.lbSerial.Text = "S/N:";
			// 
			// lbBoardName
			// 
			this.lbBoardName.AutoSize = true;
			this.lbBoardName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbBoardName.Location = new System.Drawing.Point(14, 72);
			this.lbBoardName.Name = "lbBoardName";
			this.lbBoardName.Size = new System.Drawing.Size(38, 13);
			this.lbBoardName.TabIndex = 1;
			this.lbBoardName.Text = "Name:";
			// 
			// lbVersion
			// 
			this.lbVersion.AutoSize = true;
			this.lbVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbVersion.Location = new System.Drawing.Point(14, 16);
			this.lbVersion.Name = "lbVersion";
			this.lbVersion.Size = new System.Drawing.Size(45, 13);
			this.lbVersion.TabIndex = 1;
			this.lbVersion.Text = "Version:";
			// 
			// lbUsbPower
			// 
			this.lbUsbPower.AutoSize = true;
			this.lbUsbPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbUsbPower.Location = new System.Drawing.Point(261, 16);
			this.lbUsbPower.Name = "lbUsbPower";
			this.lbUsbPower.Size = new System.Drawing.Size(45, 13);
			this.lbUsbPower.TabIndex = 8;
			this.lbUsbPower.Text = "USB, V:";
			// 
			// lbUsbVoltageValue
			// 
			this.lbUsbVoltageValue.AutoSize = true;
			this.lbUsbVoltageValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbUsbVoltageValue.Location = new System.Drawing.Point(308, 16);
			this.lbUsbVoltageValue.Name = "lbUsbVoltageValue";
			this.lbUsbVoltageValue.Size = new System.Drawing.Size(13, 13);
			this.lbUsbVoltageValue.TabIndex = 8;
			this.lbUsbVoltageValue.Text = "?";
			// 
			// lbId
			// 
			this.lbId.AutoSize = true;
			this.lbId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbId.Location = new System.Drawing.Point(14, 46);
			this.lbId.Name = "lbId";
			this.lbId.Size = new System.Drawing.Size(21, 13);
			this.lbId.TabIndex = 1;
			this.lbId.Text = "ID:";
			// 
			// tbSerNum
			// 
			this.tbSerNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbSerNum.Location = new System.Drawing.Point(67, 95);
			this.tbSerNum.Name = "tbSerNum";
			this.tbSerNum.ReadOnly = true;
			this.tbSerNum.Size = new System.Drawing.Size(260, 20);
			this.tbSerNum.TabIndex = 2;
			// 
			// tbBoardName
			// 
			this.tbBoardName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbBoardName.Location = new System.Drawing.Point(67, 69);
			this.tbBoardName.Name = "tbBoardName";
			this.tbBoardName.Size = new System.Drawing.Size(260, 20);
			this.tbBoardName.TabIndex = 1;
			// 
			// lbPowerVoltageValue
			// 
			this.lbPowerVoltageValue.AutoSize = true;
			this.lbPowerVoltageValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lbPowerVoltageValue.Location = new System.Drawing.Point(196, 16);
			this.lbPowerVoltageValue.Name = "lbPowerVoltageValue";
			this.lbPowerVoltageValue.Size = new System.Drawing.Size(13, 13);
			this.lbPowerVoltageValue.TabIndex = 8;
			this.lbPowerVoltageValue.Text = "?";
			// 
			// tbBoardId
			// 
			this.tbBoardId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tbBoardId.Location = new System.Drawing.Point(67, 43);
			this.tbBoardId.MaxLength = 24;
			this.tbBoardId.Name = "tbBoardId";
			this.tbBoardId.Size = new System.Drawing.Size(260, 20);
			this.tbBoardId.TabIndex = 0;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label29.Location = new System.Drawing.Point(126, 16);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(53, 13);
			this.label29.TabIndex = 8;
			this.label29.Text = "Power, V:";
			// 
			// dlgOpenFileFirmware
			// 
			this.dlgOpenFileFirmware.Filter = "Hex Files (*.hex)|*.hex|S19 Files (*.s19)|*.s19|All files|*.*";
			this.dlgOpenFileFirmware.Title = "Select firmware file";
			// 
			// dlgOpenFileCfg
			// 
			this.dlgOpenFileCfg.Filter = "Config files|*.json|All files|*.*|Old config|*.cfg";
			// 
			// dlgSaveFileCfg
			// 
			this.dlgSaveFileCfg.Filter = "Config files|*.json|All files|*.*";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveCfg,
            this.btnLoadCfg,
            this.toolStripSeparator1,
            this.btnSaveToBoard,
            this.toolStripSeparator2,
            this.lbSelectBoard,
            this.cmbBoards});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(687, 31);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnSaveCfg
			// 
			this.btnSaveCfg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSaveCfg.Image = global::Rentator.Stepper.UI.Properties.Resources.disk_blue;
			this.btnSaveCfg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnSaveCfg.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveCfg.Name = "btnSaveCfg";
			this.btnSaveCfg.Size = new System.Drawing.Size(28, 28);
			this.btnSaveCfg.Text = "Сохранить настройки в файл";
			this.btnSaveCfg.Click += new System.EventHandler(this.btnSaveCfg_Click);
			// 
			// btnLoadCfg
			// 
			this.btnLoadCfg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnLoadCfg.Image = global::Rentator.Stepper.UI.Properties.Resources.folder_out;
			this.btnLoadCfg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnLoadCfg.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLoadCfg.Name = "btnLoadCfg";
			this.btnLoadCfg.Size = new System.Drawing.Size(28, 28);
			this.btnLoadCfg.Text = "Загрузить настройки из файла";
			this.btnLoadCfg.Click += new System.EventHandler(this.btnLoadCfg_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// btnSaveToBoard
			// 
			this.btnSaveToBoard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSaveToBoard.Image = global::Rentator.Stepper.UI.Properties.Resources.PCI_card_preferences;
			this.btnSaveToBoard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnSaveToBoard.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveToBoard.Name = "btnSaveToBoard";
			this.btnSaveToBoard.Size = new System.Drawing.Size(28, 28);
			this.btnSaveToBoard.Text = "Записать всё в контроллер";
			this.btnSaveToBoard.Click += new System.EventHandler(this.btnSaveToBoard_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
			// 
			// lbSelectBoard
			// 
			this.lbSelectBoard.Name = "lbSelectBoard";
			this.lbSelectBoard.Size = new System.Drawing.Size(60, 28);
			this.lbSelectBoard.Text = "Controller";
			// 
			// cmbBoards
			// 
			this.cmbBoards.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBoards.MaxDropDownItems = 15;
			this.cmbBoards.Name = "cmbBoards";
			this.cmbBoards.Size = new System.Drawing.Size(450, 31);
			this.cmbBoards.SelectedIndexChanged += new System.EventHandler(this.cmbBoards_SelectedIndexChanged);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(687, 665);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "Board Configuration";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.grpUserRom.ResumeLayout(false);
			this.grpUserRom.PerformLayout();
			this.grpExt5V.ResumeLayout(false);
			this.grpExt5V.PerformLayout();
			this.grpUsart.ResumeLayout(false);
			this.grpUsart.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSlaveAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBaudRate)).EndInit();
			this.grpFirmware.ResumeLayout(false);
			this.grpGpio.ResumeLayout(false);
			this.tlpGpio.ResumeLayout(false);
			this.tlpGpio.PerformLayout();
			this.grpBoard.ResumeLayout(false);
			this.grpBoard.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox grpBoard;
		private System.Windows.Forms.Label lbBoardName;
		private System.Windows.Forms.Label lbVersion;
		private System.Windows.Forms.Label lbId;
		private System.Windows.Forms.TextBox tbBoardName;
		private System.Windows.Forms.TextBox tbBoardId;
		private System.Windows.Forms.Button btnEnterBoot;
		private System.Windows.Forms.OpenFileDialog dlgOpenFileFirmware;
		private System.Windows.Forms.Label lbMessage;
		private System.Windows.Forms.ProgressBar pbFirmwareLoad;
		private System.Windows.Forms.GroupBox grpGpio;
		private System.Windows.Forms.CheckBox cbGpioMode1;
		private System.Windows.Forms.Label lbGpioInOut;
		private System.Windows.Forms.TableLayoutPanel tlpGpio;
		private System.Windows.Forms.Button btnSetGpioMode;
		private System.Windows.Forms.CheckBox cbGpioMode2;
		private System.Windows.Forms.CheckBox cbGpioMode3;
		private System.Windows.Forms.CheckBox cbGpioMode4;
		private System.Windows.Forms.CheckBox cbGpioMode5;
		private System.Windows.Forms.CheckBox cbGpioMode6;
		private System.Windows.Forms.CheckBox cbGpioMode7;
		private System.Windows.Forms.CheckBox cbGpioMode8;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnWriteGpio;
		private System.Windows.Forms.Label lbGpioWrite;
		private System.Windows.Forms.CheckBox cbGpioOut1;
		private System.Windows.Forms.CheckBox cbGpioOut2;
		private System.Windows.Forms.CheckBox cbGpioOut3;
		private System.Windows.Forms.CheckBox cbGpioOut4;
		private System.Windows.Forms.CheckBox cbGpioOut5;
		private System.Windows.Forms.CheckBox cbGpioOut6;
		private System.Windows.Forms.CheckBox cbGpioOut7;
		private System.Windows.Forms.CheckBox cbGpioOut8;
		private System.Windows.Forms.Button btnReadGpio;
		private System.Windows.Forms.Label lbGpioState;
		private System.Windows.Forms.CheckBox cbGpioIn1;
		private System.Windows.Forms.CheckBox cbGpioIn2;
		private System.Windows.Forms.CheckBox cbGpioIn3;
		private System.Windows.Forms.CheckBox cbGpioIn4;
		private System.Windows.Forms.CheckBox cbGpioIn5;
		private System.Windows.Forms.CheckBox cbGpioIn6;
		private System.Windows.Forms.CheckBox cbGpioIn7;
		private System.Windows.Forms.CheckBox cbGpioIn8;
		private System.Windows.Forms.Label lbUsbPower;
		private System.Windows.Forms.Label lbUsbVoltageValue;
		private System.Windows.Forms.Label lbPowerVoltageValue;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label lbIsExt5VOn;
		private System.Windows.Forms.CheckBox cbExt5V;
		private System.Windows.Forms.OpenFileDialog dlgOpenFileCfg;
		private System.Windows.Forms.SaveFileDialog dlgSaveFileCfg;
		private System.Windows.Forms.Timer timFirmwareUpgrade;
		private System.Windows.Forms.GroupBox grpFirmware;
		private System.Windows.Forms.GroupBox grpUsart;
		private System.Windows.Forms.NumericUpDown nudBaudRate;
		private System.Windows.Forms.ComboBox cmbParity;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.NumericUpDown nudSlaveAddress;
		private System.Windows.Forms.Label lbSerial;
		private System.Windows.Forms.TextBox tbSerNum;
		private System.Windows.Forms.ToolTip toolTipList;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnSaveCfg;
		private System.Windows.Forms.ToolStripButton btnLoadCfg;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btnSaveToBoard;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel lbSelectBoard;
		private System.Windows.Forms.ToolStripComboBox cmbBoards;
		private System.Windows.Forms.Button btnReadRom;
		private System.Windows.Forms.Button btnWriteRom;
		private System.Windows.Forms.ComboBox cmbExt5VMode;
		private System.Windows.Forms.GroupBox grpExt5V;
		private System.Windows.Forms.Label lbExt5VMode;
		private System.Windows.Forms.GroupBox grpUserRom;
		private System.Windows.Forms.Label lbUserROMSizeVal;
		private System.Windows.Forms.Label lbUserROMSize;
		private System.Windows.Forms.ComboBox cmbUsartMode;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnStopWaitDfu;
	}
}
