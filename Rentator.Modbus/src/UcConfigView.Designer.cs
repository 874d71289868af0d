namespace Rentator.Modbus
{
    partial class UcConfigView
    {
        /// <summary>
        /// The required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackDcPower = new System.Windows.Forms.TrackBar();
            this.cmbPwmFreq = new System.Windows.Forms.ComboBox();
            this.lbPwmFreq = new System.Windows.Forms.Label();
            this.grpRefSearch = new System.Windows.Forms.GroupBox();
            this.cmbRef2 = new System.Windows.Forms.ComboBox();
            this.lbRef2 = new System.Windows.Forms.Label();
            this.cmbRef1 = new System.Windows.Forms.ComboBox();
            this.lbRef1 = new System.Windows.Forms.Label();
            this.nudDelayAfterStop = new System.Windows.Forms.NumericUpDown();
            this.nudRefCurrent = new System.Windows.Forms.NumericUpDown();
            this.lbDelayAfterStop = new System.Windows.Forms.Label();
            this.nudRefSpeed = new System.Windows.Forms.NumericUpDown();
            this.lbRefCurrent = new System.Windows.Forms.Label();
            this.nudRefRollout = new System.Windows.Forms.NumericUpDown();
            this.lbRefSpeed = new System.Windows.Forms.Label();
            this.lbRefernceOffset = new System.Windows.Forms.Label();
            this.grpStop = new System.Windows.Forms.GroupBox();
            this.cmbCValue = new System.Windows.Forms.ComboBox();
            this.lbCTrig = new System.Windows.Forms.Label();
            this.cmbBValue = new System.Windows.Forms.ComboBox();
            this.lbBTrig = new System.Windows.Forms.Label();
            this.cmbAValue = new System.Windows.Forms.ComboBox();
            this.lbATrig = new System.Windows.Forms.Label();
            this.cbHomeSwitch = new System.Windows.Forms.CheckBox();
            this.cbRightSwitch = new System.Windows.Forms.CheckBox();
            this.cbLeftSwitch = new System.Windows.Forms.CheckBox();
            this.grpAcc = new System.Windows.Forms.GroupBox();
            this.lbAcc = new System.Windows.Forms.Label();
            this.lbDec = new System.Windows.Forms.Label();
            this.nudAcc = new System.Windows.Forms.NumericUpDown();
            this.nudDec = new System.Windows.Forms.NumericUpDown();
            this.nudDcPower = new System.Windows.Forms.NumericUpDown();
            this.grpRun = new System.Windows.Forms.GroupBox();
            this.nudMinSpeed = new System.Windows.Forms.NumericUpDown();
            this.lbMinSpeed = new System.Windows.Forms.Label();
            this.nudSpeed = new System.Windows.Forms.NumericUpDown();
            this.lbSpeed = new System.Windows.Forms.Label();
            this.nudRunCurrent = new System.Windows.Forms.NumericUpDown();
            this.lbRunCurrent = new System.Windows.Forms.Label();
            this.lbAxisInvert = new System.Windows.Forms.Label();
            this.cbIsInverted = new System.Windows.Forms.CheckBox();
            this.nudMaxPos = new System.Windows.Forms.NumericUpDown();
            this.nudHoldCurrent = new System.Windows.Forms.NumericUpDown();
            this.lbMaxPos = new System.Windows.Forms.Label();
            this.lbMotorType = new System.Windows.Forms.Label();
            this.lbHoldCurrent = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbMicrostep = new System.Windows.Forms.Label();
            this.cmbMotorType = new System.Windows.Forms.ComboBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbMicrostepVal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackDcPower)).BeginInit();
            this.grpRefSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayAfterStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefRollout)).BeginInit();
            this.grpStop.SuspendLayout();
            this.grpAcc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDcPower)).BeginInit();
            this.grpRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRunCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoldCurrent)).BeginInit();
            this.SuspendLayout();
            // 
            // trackDcPower
            // 
            this.trackDcPower.Enabled = false;
            this.trackDcPower.Location = new System.Drawing.Point(103, 62);
            this.trackDcPower.Maximum = 100;
            this.trackDcPower.Name = "trackDcPower";
            this.trackDcPower.Size = new System.Drawing.Size(161, 45);
            this.trackDcPower.TabIndex = 31;
            // 
            // cmbPwmFreq
            // 
            this.cmbPwmFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPwmFreq.Enabled = false;
            this.cmbPwmFreq.FormattingEnabled = true;
            this.cmbPwmFreq.Items.AddRange(new object[] {
            "35.2 kHz",
            "52.7 kHz",
            "70.3 kHz",
            "87.8 kHz"});
            this.cmbPwmFreq.Location = new System.Drawing.Point(550, 85);
            this.cmbPwmFreq.Name = "cmbPwmFreq";
            this.cmbPwmFreq.Size = new System.Drawing.Size(87, 21);
            this.cmbPwmFreq.TabIndex = 30;
            this.cmbPwmFreq.Visible = false;
            // 
            // lbPwmFreq
            // 
            this.lbPwmFreq.Location = new System.Drawing.Point(344, 89);
            this.lbPwmFreq.Name = "lbPwmFreq";
            this.lbPwmFreq.Size = new System.Drawing.Size(200, 13);
            this.lbPwmFreq.TabIndex = 29;
            this.lbPwmFreq.Text = "ШИМ";
            this.lbPwmFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPwmFreq.Visible = false;
            // 
            // grpRefSearch
            // 
            this.grpRefSearch.Controls.Add(this.cmbRef2);
            this.grpRefSearch.Controls.Add(this.lbRef2);
            this.grpRefSearch.Controls.Add(this.cmbRef1);
            this.grpRefSearch.Controls.Add(this.lbRef1);
            this.grpRefSearch.Controls.Add(this.nudDelayAfterStop);
            this.grpRefSearch.Controls.Add(this.nudRefCurrent);
            this.grpRefSearch.Controls.Add(this.lbDelayAfterStop);
            this.grpRefSearch.Controls.Add(this.nudRefSpeed);
            this.grpRefSearch.Controls.Add(this.lbRefCurrent);
            this.grpRefSearch.Controls.Add(this.nudRefRollout);
            this.grpRefSearch.Controls.Add(this.lbRefSpeed);
            this.grpRefSearch.Controls.Add(this.lbRefernceOffset);
            this.grpRefSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpRefSearch.Location = new System.Drawing.Point(327, 234);
            this.grpRefSearch.Name = "grpRefSearch";
            this.grpRefSearch.Size = new System.Drawing.Size(317, 161);
            this.grpRefSearch.TabIndex = 28;
            this.grpRefSearch.TabStop = false;
            this.grpRefSearch.Text = "Поиск \"нуля\"";
            // 
            // cmbRef2
            // 
            this.cmbRef2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRef2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRef2.Enabled = false;
            this.cmbRef2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbRef2.FormattingEnabled = true;
            this.cmbRef2.Items.AddRange(new object[] {
            "Нет",
            "A (Левый)",
            "B (Правый)",
            "C (Домашний)"});
            this.cmbRef2.Location = new System.Drawing.Point(203, 37);
            this.cmbRef2.Name = "cmbRef2";
            this.cmbRef2.Size = new System.Drawing.Size(108, 21);
            this.cmbRef2.TabIndex = 10;
            // 
            // lbRef2
            // 
            this.lbRef2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRef2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbRef2.Location = new System.Drawing.Point(38, 42);
            this.lbRef2.Name = "lbRef2";
            this.lbRef2.Size = new System.Drawing.Size(165, 13);
            this.lbRef2.TabIndex = 9;
            this.lbRef2.Text = "Датчик 2:";
            this.lbRef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbRef1
            // 
            this.cmbRef1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRef1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRef1.Enabled = false;
            this.cmbRef1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbRef1.FormattingEnabled = true;
            this.cmbRef1.Items.AddRange(new object[] {
            "Левый концевик",
            "A (Левый)",
            "B (Правый)",
            "C (Домашний)"});
            this.cmbRef1.Location = new System.Drawing.Point(203, 13);
            this.cmbRef1.Name = "cmbRef1";
            this.cmbRef1.Size = new System.Drawing.Size(108, 21);
            this.cmbRef1.TabIndex = 8;
            // 
            // lbRef1
            // 
            this.lbRef1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRef1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbRef1.Location = new System.Drawing.Point(38, 18);
            this.lbRef1.Name = "lbRef1";
            this.lbRef1.Size = new System.Drawing.Size(165, 13);
            this.lbRef1.TabIndex = 7;
            this.lbRef1.Text = "Датчик 1:";
            this.lbRef1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudDelayAfterStop
            // 
            this.nudDelayAfterStop.Enabled = false;
            this.nudDelayAfterStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudDelayAfterStop.Location = new System.Drawing.Point(250, 134);
            this.nudDelayAfterStop.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudDelayAfterStop.Name = "nudDelayAfterStop";
            this.nudDelayAfterStop.Size = new System.Drawing.Size(61, 20);
            this.nudDelayAfterStop.TabIndex = 6;
            // 
            // nudRefCurrent
            // 
            this.nudRefCurrent.Enabled = false;
            this.nudRefCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudRefCurrent.Increment = new decimal(new int[] {
            51,
            0,
            0,
            0});
            this.nudRefCurrent.Location = new System.Drawing.Point(250, 110);
            this.nudRefCurrent.Maximum = new decimal(new int[] {
            1640,
            0,
            0,
            0});
            this.nudRefCurrent.Minimum = new decimal(new int[] {
            51,
            0,
            0,
            0});
            this.nudRefCurrent.Name = "nudRefCurrent";
            this.nudRefCurrent.Size = new System.Drawing.Size(61, 20);
            this.nudRefCurrent.TabIndex = 6;
            this.nudRefCurrent.Value = new decimal(new int[] {
            51,
            0,
            0,
            0});
            // 
            // lbDelayAfterStop
            // 
            this.lbDelayAfterStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDelayAfterStop.Location = new System.Drawing.Point(6, 139);
            this.lbDelayAfterStop.Name = "lbDelayAfterStop";
            this.lbDelayAfterStop.Size = new System.Drawing.Size(231, 15);
            this.lbDelayAfterStop.TabIndex = 5;
            this.lbDelayAfterStop.Text = "Задержка после остановки, ms, [0 - 65535]";
            this.lbDelayAfterStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudRefSpeed
            // 
            this.nudRefSpeed.Enabled = false;
            this.nudRefSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudRefSpeed.Location = new System.Drawing.Point(250, 86);
            this.nudRefSpeed.Maximum = new decimal(new int[] {
            32765,
            0,
            0,
            0});
            this.nudRefSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRefSpeed.Name = "nudRefSpeed";
            this.nudRefSpeed.Size = new System.Drawing.Size(61, 20);
            this.nudRefSpeed.TabIndex = 6;
            this.nudRefSpeed.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // lbRefCurrent
            // 
            this.lbRefCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbRefCurrent.Location = new System.Drawing.Point(30, 114);
            this.lbRefCurrent.Name = "lbRefCurrent";
            this.lbRefCurrent.Size = new System.Drawing.Size(206, 13);
            this.lbRefCurrent.TabIndex = 5;
            this.lbRefCurrent.Text = "Ток, mA, [51 - 1640]";
            this.lbRefCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudRefRollout
            // 
            this.nudRefRollout.Enabled = false;
            this.nudRefRollout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudRefRollout.Location = new System.Drawing.Point(250, 62);
            this.nudRefRollout.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.nudRefRollout.Name = "nudRefRollout";
            this.nudRefRollout.Size = new System.Drawing.Size(61, 20);
            this.nudRefRollout.TabIndex = 4;
            // 
            // lbRefSpeed
            // 
            this.lbRefSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbRefSpeed.Location = new System.Drawing.Point(6, 90);
            this.lbRefSpeed.Name = "lbRefSpeed";
            this.lbRefSpeed.Size = new System.Drawing.Size(230, 16);
            this.lbRefSpeed.TabIndex = 5;
            this.lbRefSpeed.Text = "Скорость съезда с датчика, шаг/с";
            this.lbRefSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRefernceOffset
            // 
            this.lbRefernceOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbRefernceOffset.Location = new System.Drawing.Point(28, 66);
            this.lbRefernceOffset.Name = "lbRefernceOffset";
            this.lbRefernceOffset.Size = new System.Drawing.Size(208, 13);
            this.lbRefernceOffset.TabIndex = 1;
            this.lbRefernceOffset.Text = "Отступ от датчика, шагов:";
            this.lbRefernceOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpStop
            // 
            this.grpStop.Controls.Add(this.cmbCValue);
            this.grpStop.Controls.Add(this.lbCTrig);
            this.grpStop.Controls.Add(this.cmbBValue);
            this.grpStop.Controls.Add(this.lbBTrig);
            this.grpStop.Controls.Add(this.cmbAValue);
            this.grpStop.Controls.Add(this.lbATrig);
            this.grpStop.Controls.Add(this.cbHomeSwitch);
            this.grpStop.Controls.Add(this.cbRightSwitch);
            this.grpStop.Controls.Add(this.cbLeftSwitch);
            this.grpStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpStop.Location = new System.Drawing.Point(327, 103);
            this.grpStop.Name = "grpStop";
            this.grpStop.Size = new System.Drawing.Size(317, 119);
            this.grpStop.TabIndex = 27;
            this.grpStop.TabStop = false;
            this.grpStop.Text = "Условие остановки/Датчики";
            // 
            // cmbCValue
            // 
            this.cmbCValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCValue.Enabled = false;
            this.cmbCValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbCValue.FormattingEnabled = true;
            this.cmbCValue.Items.AddRange(new object[] {
            "Норм. Раз-й",
            "Норм. Зам-й"});
            this.cmbCValue.Location = new System.Drawing.Point(224, 70);
            this.cmbCValue.Name = "cmbCValue";
            this.cmbCValue.Size = new System.Drawing.Size(87, 21);
            this.cmbCValue.TabIndex = 2;
            // 
            // lbCTrig
            // 
            this.lbCTrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCTrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCTrig.Location = new System.Drawing.Point(132, 72);
            this.lbCTrig.Name = "lbCTrig";
            this.lbCTrig.Size = new System.Drawing.Size(86, 14);
            this.lbCTrig.TabIndex = 1;
            this.lbCTrig.Text = "Тип датчика:";
            this.lbCTrig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBValue
            // 
            this.cmbBValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBValue.Enabled = false;
            this.cmbBValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbBValue.FormattingEnabled = true;
            this.cmbBValue.Items.AddRange(new object[] {
            "Норм. Раз-й",
            "Норм. Зам-й"});
            this.cmbBValue.Location = new System.Drawing.Point(224, 45);
            this.cmbBValue.Name = "cmbBValue";
            this.cmbBValue.Size = new System.Drawing.Size(87, 21);
            this.cmbBValue.TabIndex = 2;
            // 
            // lbBTrig
            // 
            this.lbBTrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBTrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbBTrig.Location = new System.Drawing.Point(132, 47);
            this.lbBTrig.Name = "lbBTrig";
            this.lbBTrig.Size = new System.Drawing.Size(86, 15);
            this.lbBTrig.TabIndex = 1;
            this.lbBTrig.Text = "Тип датчика:";
            this.lbBTrig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbAValue
            // 
            this.cmbAValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAValue.Enabled = false;
            this.cmbAValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmbAValue.FormattingEnabled = true;
            this.cmbAValue.Items.AddRange(new object[] {
            "Норм. Раз-й",
            "Норм. Зам-й"});
            this.cmbAValue.Location = new System.Drawing.Point(224, 20);
            this.cmbAValue.Name = "cmbAValue";
            this.cmbAValue.Size = new System.Drawing.Size(87, 21);
            this.cmbAValue.TabIndex = 2;
            // 
            // lbATrig
            // 
            this.lbATrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbATrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbATrig.Location = new System.Drawing.Point(129, 23);
            this.lbATrig.Name = "lbATrig";
            this.lbATrig.Size = new System.Drawing.Size(91, 16);
            this.lbATrig.TabIndex = 1;
            this.lbATrig.Text = "Тип датчика:";
            this.lbATrig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbHomeSwitch
            // 
            this.cbHomeSwitch.AutoCheck = false;
            this.cbHomeSwitch.AutoSize = true;
            this.cbHomeSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbHomeSwitch.Location = new System.Drawing.Point(24, 72);
            this.cbHomeSwitch.Name = "cbHomeSwitch";
            this.cbHomeSwitch.Size = new System.Drawing.Size(94, 17);
            this.cbHomeSwitch.TabIndex = 0;
            this.cbHomeSwitch.Text = "C - домашний";
            this.cbHomeSwitch.UseVisualStyleBackColor = true;
            // 
            // cbRightSwitch
            // 
            this.cbRightSwitch.AutoCheck = false;
            this.cbRightSwitch.AutoSize = true;
            this.cbRightSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbRightSwitch.Location = new System.Drawing.Point(24, 47);
            this.cbRightSwitch.Name = "cbRightSwitch";
            this.cbRightSwitch.Size = new System.Drawing.Size(80, 17);
            this.cbRightSwitch.TabIndex = 0;
            this.cbRightSwitch.Text = "B - правый";
            this.cbRightSwitch.UseVisualStyleBackColor = true;
            // 
            // cbLeftSwitch
            // 
            this.cbLeftSwitch.AutoCheck = false;
            this.cbLeftSwitch.AutoSize = true;
            this.cbLeftSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbLeftSwitch.Location = new System.Drawing.Point(24, 22);
            this.cbLeftSwitch.Name = "cbLeftSwitch";
            this.cbLeftSwitch.Size = new System.Drawing.Size(74, 17);
            this.cbLeftSwitch.TabIndex = 0;
            this.cbLeftSwitch.Text = "A - левый";
            this.cbLeftSwitch.UseVisualStyleBackColor = true;
            // 
            // grpAcc
            // 
            this.grpAcc.Controls.Add(this.lbAcc);
            this.grpAcc.Controls.Add(this.lbDec);
            this.grpAcc.Controls.Add(this.nudAcc);
            this.grpAcc.Controls.Add(this.nudDec);
            this.grpAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpAcc.Location = new System.Drawing.Point(4, 234);
            this.grpAcc.Name = "grpAcc";
            this.grpAcc.Size = new System.Drawing.Size(314, 161);
            this.grpAcc.TabIndex = 25;
            this.grpAcc.TabStop = false;
            this.grpAcc.Text = "Ускорение/Торможение";
            // 
            // lbAcc
            // 
            this.lbAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbAcc.Location = new System.Drawing.Point(-7, 42);
            this.lbAcc.Name = "lbAcc";
            this.lbAcc.Size = new System.Drawing.Size(240, 16);
            this.lbAcc.TabIndex = 0;
            this.lbAcc.Text = "Ускорение, шаг/с2 [1 - 37717]";
            this.lbAcc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDec
            // 
            this.lbDec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbDec.Location = new System.Drawing.Point(5, 61);
            this.lbDec.Name = "lbDec";
            this.lbDec.Size = new System.Drawing.Size(228, 16);
            this.lbDec.TabIndex = 0;
            this.lbDec.Text = "Торможение, шаг/с2 [1 - 37717]";
            this.lbDec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudAcc
            // 
            this.nudAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudAcc.Enabled = false;
            this.nudAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudAcc.Location = new System.Drawing.Point(239, 38);
            this.nudAcc.Maximum = new decimal(new int[] {
            37717,
            0,
            0,
            0});
            this.nudAcc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAcc.Name = "nudAcc";
            this.nudAcc.Size = new System.Drawing.Size(56, 20);
            this.nudAcc.TabIndex = 4;
            this.nudAcc.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // nudDec
            // 
            this.nudDec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDec.Enabled = false;
            this.nudDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudDec.Location = new System.Drawing.Point(239, 62);
            this.nudDec.Maximum = new decimal(new int[] {
            37717,
            0,
            0,
            0});
            this.nudDec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDec.Name = "nudDec";
            this.nudDec.Size = new System.Drawing.Size(56, 20);
            this.nudDec.TabIndex = 4;
            this.nudDec.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // nudDcPower
            // 
            this.nudDcPower.Enabled = false;
            this.nudDcPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudDcPower.Location = new System.Drawing.Point(270, 62);
            this.nudDcPower.Name = "nudDcPower";
            this.nudDcPower.Size = new System.Drawing.Size(49, 20);
            this.nudDcPower.TabIndex = 24;
            // 
            // grpRun
            // 
            this.grpRun.Controls.Add(this.nudMinSpeed);
            this.grpRun.Controls.Add(this.lbMinSpeed);
            this.grpRun.Controls.Add(this.nudSpeed);
            this.grpRun.Controls.Add(this.lbSpeed);
            this.grpRun.Controls.Add(this.nudRunCurrent);
            this.grpRun.Controls.Add(this.lbRunCurrent);
            this.grpRun.Controls.Add(this.lbAxisInvert);
            this.grpRun.Controls.Add(this.cbIsInverted);
            this.grpRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpRun.Location = new System.Drawing.Point(3, 103);
            this.grpRun.Name = "grpRun";
            this.grpRun.Size = new System.Drawing.Size(315, 119);
            this.grpRun.TabIndex = 26;
            this.grpRun.TabStop = false;
            this.grpRun.Text = "Движение";
            // 
            // nudMinSpeed
            // 
            this.nudMinSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMinSpeed.Enabled = false;
            this.nudMinSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudMinSpeed.Location = new System.Drawing.Point(224, 45);
            this.nudMinSpeed.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.nudMinSpeed.Name = "nudMinSpeed";
            this.nudMinSpeed.Size = new System.Drawing.Size(86, 20);
            this.nudMinSpeed.TabIndex = 4;
            this.nudMinSpeed.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // lbMinSpeed
            // 
            this.lbMinSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMinSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbMinSpeed.Location = new System.Drawing.Point(23, 45);
            this.lbMinSpeed.Name = "lbMinSpeed";
            this.lbMinSpeed.Size = new System.Drawing.Size(195, 15);
            this.lbMinSpeed.TabIndex = 0;
            this.lbMinSpeed.Text = "Нач. скорость, шаг/с [0 - 1023]";
            this.lbMinSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudSpeed
            // 
            this.nudSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSpeed.Enabled = false;
            this.nudSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudSpeed.Location = new System.Drawing.Point(224, 21);
            this.nudSpeed.Maximum = new decimal(new int[] {
            32765,
            0,
            0,
            0});
            this.nudSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSpeed.Name = "nudSpeed";
            this.nudSpeed.Size = new System.Drawing.Size(86, 20);
            this.nudSpeed.TabIndex = 4;
            this.nudSpeed.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lbSpeed
            // 
            this.lbSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbSpeed.Location = new System.Drawing.Point(20, 24);
            this.lbSpeed.Name = "lbSpeed";
            this.lbSpeed.Size = new System.Drawing.Size(198, 12);
            this.lbSpeed.TabIndex = 0;
            this.lbSpeed.Text = "Скорость, шаг/с [1 - 32765]";
            this.lbSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudRunCurrent
            // 
            this.nudRunCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudRunCurrent.Enabled = false;
            this.nudRunCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nudRunCurrent.Increment = new decimal(new int[] {
            51,
            0,
            0,
            0});
            this.nudRunCurrent.Location = new System.Drawing.Point(224, 71);
            this.nudRunCurrent.Maximum = new decimal(new int[] {
            1640,
            0,
            0,
            0});
            this.nudRunCurrent.Minimum = new decimal(new int[] {
            51,
            0,
            0,
            0});
            this.nudRunCurrent.Name = "nudRunCurrent";
            this.nudRunCurrent.Size = new System.Drawing.Size(86, 20);
            this.nudRunCurrent.TabIndex = 4;
            this.nudRunCurrent.Value = new decimal(new int[] {
            51,
            0,
            0,
            0});
            // 
            // lbRunCurrent
            // 
            this.lbRunCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRunCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbRunCurrent.Location = new System.Drawing.Point(23, 71);
            this.lbRunCurrent.Name = "lbRunCurrent";
            this.lbRunCurrent.Size = new System.Drawing.Size(195, 15);
            this.lbRunCurrent.TabIndex = 0;
            this.lbRunCurrent.Text = "Ток при движении, mA [51 - 1640]";
            this.lbRunCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbAxisInvert
            // 
            this.lbAxisInvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbAxisInvert.Location = new System.Drawing.Point(67, 98);
            this.lbAxisInvert.Name = "lbAxisInvert";
            this.lbAxisInvert.Size = new System.Drawing.Size(151, 15);
            this.lbAxisInvert.TabIndex = 0;
            this.lbAxisInvert.Text = "Инвертировать ось?";
            this.lbAxisInvert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIsInverted
            // 
            this.cbIsInverted.AutoSize = true;
            this.cbIsInverted.Enabled = false;
            this.cbIsInverted.Location = new System.Drawing.Point(224, 97);
            this.cbIsInverted.Name = "cbIsInverted";
            this.cbIsInverted.Size = new System.Drawing.Size(15, 14);
            this.cbIsInverted.TabIndex = 3;
            this.cbIsInverted.UseVisualStyleBackColor = true;
            // 
            // nudMaxPos
            // 
            this.nudMaxPos.Enabled = false;
            this.nudMaxPos.Location = new System.Drawing.Point(550, 59);
            this.nudMaxPos.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudMaxPos.Name = "nudMaxPos";
            this.nudMaxPos.Size = new System.Drawing.Size(87, 20);
            this.nudMaxPos.TabIndex = 23;
            this.nudMaxPos.Value = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            // 
            // nudHoldCurrent
            // 
            this.nudHoldCurrent.Enabled = false;
            this.nudHoldCurrent.Increment = new decimal(new int[] {
            51,
            0,
            0,
            0});
            this.nudHoldCurrent.Location = new System.Drawing.Point(550, 32);
            this.nudHoldCurrent.Maximum = new decimal(new int[] {
            1640,
            0,
            0,
            0});
            this.nudHoldCurrent.Minimum = new decimal(new int[] {
            51,
            0,
            0,
            0});
            this.nudHoldCurrent.Name = "nudHoldCurrent";
            this.nudHoldCurrent.Size = new System.Drawing.Size(87, 20);
            this.nudHoldCurrent.TabIndex = 22;
            this.nudHoldCurrent.Value = new decimal(new int[] {
            51,
            0,
            0,
            0});
            // 
            // lbMaxPos
            // 
            this.lbMaxPos.Location = new System.Drawing.Point(347, 62);
            this.lbMaxPos.Name = "lbMaxPos";
            this.lbMaxPos.Size = new System.Drawing.Size(198, 15);
            this.lbMaxPos.TabIndex = 18;
            this.lbMaxPos.Text = "Макс. позиция, шагов";
            this.lbMaxPos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMotorType
            // 
            this.lbMotorType.Location = new System.Drawing.Point(6, 34);
            this.lbMotorType.Name = "lbMotorType";
            this.lbMotorType.Size = new System.Drawing.Size(148, 15);
            this.lbMotorType.TabIndex = 17;
            this.lbMotorType.Text = "Motor Type";
            this.lbMotorType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbHoldCurrent
            // 
            this.lbHoldCurrent.Location = new System.Drawing.Point(344, 36);
            this.lbHoldCurrent.Name = "lbHoldCurrent";
            this.lbHoldCurrent.Size = new System.Drawing.Size(200, 13);
            this.lbHoldCurrent.TabIndex = 16;
            this.lbHoldCurrent.Text = "Ток удержания, mA [51 - 1640]";
            this.lbHoldCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = "DC мощность, %";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(3, 8);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(151, 14);
            this.lbName.TabIndex = 14;
            this.lbName.Text = "Name";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName.Visible = false;
            // 
            // lbMicrostep
            // 
            this.lbMicrostep.Location = new System.Drawing.Point(347, 9);
            this.lbMicrostep.Name = "lbMicrostep";
            this.lbMicrostep.Size = new System.Drawing.Size(198, 16);
            this.lbMicrostep.TabIndex = 13;
            this.lbMicrostep.Text = "Микрошаг";
            this.lbMicrostep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMotorType
            // 
            this.cmbMotorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotorType.Enabled = false;
            this.cmbMotorType.FormattingEnabled = true;
            this.cmbMotorType.Items.AddRange(new object[] {
            "DC",
            "Stepper"});
            this.cmbMotorType.Location = new System.Drawing.Point(160, 31);
            this.cmbMotorType.Name = "cmbMotorType";
            this.cmbMotorType.Size = new System.Drawing.Size(158, 21);
            this.cmbMotorType.TabIndex = 21;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(160, 5);
            this.tbName.MaxLength = 24;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(158, 20);
            this.tbName.TabIndex = 19;
            this.tbName.Text = "012345678901234567890123";
            this.tbName.Visible = false;
            // 
            // lbMicrostepVal
            // 
            this.lbMicrostepVal.AutoSize = true;
            this.lbMicrostepVal.Location = new System.Drawing.Point(552, 11);
            this.lbMicrostepVal.Name = "lbMicrostepVal";
            this.lbMicrostepVal.Size = new System.Drawing.Size(13, 13);
            this.lbMicrostepVal.TabIndex = 32;
            this.lbMicrostepVal.Text = "1";
            // 
            // UcConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbMicrostepVal);
            this.Controls.Add(this.trackDcPower);
            this.Controls.Add(this.cmbPwmFreq);
            this.Controls.Add(this.lbPwmFreq);
            this.Controls.Add(this.grpRefSearch);
            this.Controls.Add(this.grpStop);
            this.Controls.Add(this.grpAcc);
            this.Controls.Add(this.nudDcPower);
            this.Controls.Add(this.grpRun);
            this.Controls.Add(this.nudMaxPos);
            this.Controls.Add(this.nudHoldCurrent);
            this.Controls.Add(this.lbMaxPos);
            this.Controls.Add(this.lbMotorType);
            this.Controls.Add(this.lbHoldCurrent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbMicrostep);
            this.Controls.Add(this.cmbMotorType);
            this.Controls.Add(this.tbName);
            this.Name = "UcConfigView";
            this.Size = new System.Drawing.Size(655, 414);
            ((System.ComponentModel.ISupportInitialize)(this.trackDcPower)).EndInit();
            this.grpRefSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayAfterStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRefRollout)).EndInit();
            this.grpStop.ResumeLayout(false);
            this.grpStop.PerformLayout();
            this.grpAcc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDcPower)).EndInit();
            this.grpRun.ResumeLayout(false);
            this.grpRun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRunCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoldCurrent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TrackBar trackDcPower;
        private System.Windows.Forms.ComboBox cmbPwmFreq;
        private System.Windows.Forms.Label lbPwmFreq;
        private System.Windows.Forms.GroupBox grpRefSearch;
        private System.Windows.Forms.ComboBox cmbRef2;
        private System.Windows.Forms.Label lbRef2;
        private System.Windows.Forms.ComboBox cmbRef1;
        private System.Windows.Forms.Label lbRef1;
        private System.Windows.Forms.NumericUpDown nudDelayAfterStop;
        private System.Windows.Forms.NumericUpDown nudRefCurrent;
        private System.Windows.Forms.Label lbDelayAfterStop;
        private System.Windows.Forms.NumericUpDown nudRefSpeed;
        private System.Windows.Forms.Label lbRefCurrent;
        private System.Windows.Forms.NumericUpDown nudRefRollout;
        private System.Windows.Forms.Label lbRefSpeed;
        private System.Windows.Forms.Label lbRefernceOffset;
        private System.Windows.Forms.GroupBox grpStop;
        private System.Windows.Forms.ComboBox cmbCValue;
        private System.Windows.Forms.Label lbCTrig;
        private System.Windows.Forms.ComboBox cmbBValue;
        private System.Windows.Forms.Label lbBTrig;
        private System.Windows.Forms.ComboBox cmbAValue;
        private System.Windows.Forms.Label lbATrig;
        private System.Windows.Forms.CheckBox cbHomeSwitch;
        private System.Windows.Forms.CheckBox cbRightSwitch;
        private System.Windows.Forms.CheckBox cbLeftSwitch;
        private System.Windows.Forms.GroupBox grpAcc;
        private System.Windows.Forms.Label lbAcc;
        private System.Windows.Forms.Label lbDec;
        private System.Windows.Forms.NumericUpDown nudAcc;
        private System.Windows.Forms.NumericUpDown nudDec;
        private System.Windows.Forms.NumericUpDown nudDcPower;
        private System.Windows.Forms.GroupBox grpRun;
        private System.Windows.Forms.NumericUpDown nudMinSpeed;
        private System.Windows.Forms.Label lbMinSpeed;
        private System.Windows.Forms.NumericUpDown nudSpeed;
        private System.Windows.Forms.Label lbSpeed;
        private System.Windows.Forms.NumericUpDown nudRunCurrent;
        private System.Windows.Forms.Label lbRunCurrent;
        private System.Windows.Forms.Label lbAxisInvert;
        private System.Windows.Forms.CheckBox cbIsInverted;
        private System.Windows.Forms.NumericUpDown nudMaxPos;
        private System.Windows.Forms.NumericUpDown nudHoldCurrent;
        private System.Windows.Forms.Label lbMaxPos;
        private System.Windows.Forms.Label lbMotorType;
        private System.Windows.Forms.Label lbHoldCurrent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbMicrostep;
        private System.Windows.Forms.ComboBox cmbMotorType;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbMicrostepVal;
    }
}
