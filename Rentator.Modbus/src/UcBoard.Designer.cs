namespace Rentator.Modbus
{
    partial class UcBoard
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbBoardName = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lbUsbVoltageValue = new System.Windows.Forms.Label();
            this.lbId = new System.Windows.Forms.Label();
            this.tbBoardName = new System.Windows.Forms.TextBox();
            this.lbPowerVoltageValue = new System.Windows.Forms.Label();
            this.tbBoardId = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.lbBoardVer = new System.Windows.Forms.Label();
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
            this.grpGpio.SuspendLayout();
            this.tlpGpio.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbBoardName
            // 
            this.lbBoardName.AutoSize = true;
            this.lbBoardName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbBoardName.Location = new System.Drawing.Point(3, 74);
            this.lbBoardName.Name = "lbBoardName";
            this.lbBoardName.Size = new System.Drawing.Size(38, 13);
            this.lbBoardName.TabIndex = 11;
            this.lbBoardName.Text = "Name:";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbVersion.Location = new System.Drawing.Point(3, 18);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(45, 13);
            this.lbVersion.TabIndex = 12;
            this.lbVersion.Text = "Version:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label30.Location = new System.Drawing.Point(224, 18);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(70, 13);
            this.label30.TabIndex = 14;
            this.label30.Text = "USB voltage:";
            // 
            // lbUsbVoltageValue
            // 
            this.lbUsbVoltageValue.AutoSize = true;
            this.lbUsbVoltageValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbUsbVoltageValue.Location = new System.Drawing.Point(297, 18);
            this.lbUsbVoltageValue.Name = "lbUsbVoltageValue";
            this.lbUsbVoltageValue.Size = new System.Drawing.Size(13, 13);
            this.lbUsbVoltageValue.TabIndex = 15;
            this.lbUsbVoltageValue.Text = "?";
            // 
            // lbId
            // 
            this.lbId.AutoSize = true;
            this.lbId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbId.Location = new System.Drawing.Point(3, 48);
            this.lbId.Name = "lbId";
            this.lbId.Size = new System.Drawing.Size(21, 13);
            this.lbId.TabIndex = 13;
            this.lbId.Text = "ID:";
            // 
            // tbBoardName
            // 
            this.tbBoardName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbBoardName.Location = new System.Drawing.Point(56, 71);
            this.tbBoardName.Name = "tbBoardName";
            this.tbBoardName.ReadOnly = true;
            this.tbBoardName.Size = new System.Drawing.Size(260, 20);
            this.tbBoardName.TabIndex = 9;
            // 
            // lbPowerVoltageValue
            // 
            this.lbPowerVoltageValue.AutoSize = true;
            this.lbPowerVoltageValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbPowerVoltageValue.Location = new System.Drawing.Point(185, 18);
            this.lbPowerVoltageValue.Name = "lbPowerVoltageValue";
            this.lbPowerVoltageValue.Size = new System.Drawing.Size(13, 13);
            this.lbPowerVoltageValue.TabIndex = 16;
            this.lbPowerVoltageValue.Text = "?";
            // 
            // tbBoardId
            // 
            this.tbBoardId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbBoardId.Location = new System.Drawing.Point(56, 45);
            this.tbBoardId.MaxLength = 24;
            this.tbBoardId.Name = "tbBoardId";
            this.tbBoardId.ReadOnly = true;
            this.tbBoardId.Size = new System.Drawing.Size(260, 20);
            this.tbBoardId.TabIndex = 10;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label29.Location = new System.Drawing.Point(101, 18);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(78, 13);
            this.label29.TabIndex = 17;
            this.label29.Text = "Power voltage:";
            // 
            // lbBoardVer
            // 
            this.lbBoardVer.AutoSize = true;
            this.lbBoardVer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbBoardVer.Location = new System.Drawing.Point(49, 18);
            this.lbBoardVer.Name = "lbBoardVer";
            this.lbBoardVer.Size = new System.Drawing.Size(13, 13);
            this.lbBoardVer.TabIndex = 16;
            this.lbBoardVer.Text = "?";
            // 
            // grpGpio
            // 
            this.grpGpio.Controls.Add(this.tlpGpio);
            this.grpGpio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpGpio.Location = new System.Drawing.Point(322, 3);
            this.grpGpio.Name = "grpGpio";
            this.grpGpio.Size = new System.Drawing.Size(343, 121);
            this.grpGpio.TabIndex = 18;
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
            this.tlpGpio.Location = new System.Drawing.Point(6, 13);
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
            this.btnWriteGpio.TabIndex = 2;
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
            this.cbGpioOut8.TabIndex = 9;
            this.cbGpioOut8.UseVisualStyleBackColor = true;
            // 
            // cbGpioOut7
            // 
            this.cbGpioOut7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioOut7.AutoSize = true;
            this.cbGpioOut7.Location = new System.Drawing.Point(209, 84);
            this.cbGpioOut7.Name = "cbGpioOut7";
            this.cbGpioOut7.Size = new System.Drawing.Size(15, 14);
            this.cbGpioOut7.TabIndex = 9;
            this.cbGpioOut7.UseVisualStyleBackColor = true;
            // 
            // cbGpioOut6
            // 
            this.cbGpioOut6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioOut6.AutoSize = true;
            this.cbGpioOut6.Location = new System.Drawing.Point(188, 84);
            this.cbGpioOut6.Name = "cbGpioOut6";
            this.cbGpioOut6.Size = new System.Drawing.Size(15, 14);
            this.cbGpioOut6.TabIndex = 9;
            this.cbGpioOut6.UseVisualStyleBackColor = true;
            // 
            // cbGpioOut5
            // 
            this.cbGpioOut5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioOut5.AutoSize = true;
            this.cbGpioOut5.Location = new System.Drawing.Point(167, 84);
            this.cbGpioOut5.Name = "cbGpioOut5";
            this.cbGpioOut5.Size = new System.Drawing.Size(15, 14);
            this.cbGpioOut5.TabIndex = 9;
            this.cbGpioOut5.UseVisualStyleBackColor = true;
            // 
            // cbGpioOut4
            // 
            this.cbGpioOut4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioOut4.AutoSize = true;
            this.cbGpioOut4.Location = new System.Drawing.Point(146, 84);
            this.cbGpioOut4.Name = "cbGpioOut4";
            this.cbGpioOut4.Size = new System.Drawing.Size(15, 14);
            this.cbGpioOut4.TabIndex = 9;
            this.cbGpioOut4.UseVisualStyleBackColor = true;
            // 
            // cbGpioOut3
            // 
            this.cbGpioOut3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioOut3.AutoSize = true;
            this.cbGpioOut3.Location = new System.Drawing.Point(125, 84);
            this.cbGpioOut3.Name = "cbGpioOut3";
            this.cbGpioOut3.Size = new System.Drawing.Size(15, 14);
            this.cbGpioOut3.TabIndex = 9;
            this.cbGpioOut3.UseVisualStyleBackColor = true;
            // 
            // cbGpioOut2
            // 
            this.cbGpioOut2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioOut2.AutoSize = true;
            this.cbGpioOut2.Location = new System.Drawing.Point(104, 84);
            this.cbGpioOut2.Name = "cbGpioOut2";
            this.cbGpioOut2.Size = new System.Drawing.Size(15, 14);
            this.cbGpioOut2.TabIndex = 9;
            this.cbGpioOut2.UseVisualStyleBackColor = true;
            // 
            // cbGpioOut1
            // 
            this.cbGpioOut1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioOut1.AutoSize = true;
            this.cbGpioOut1.Location = new System.Drawing.Point(83, 84);
            this.cbGpioOut1.Name = "cbGpioOut1";
            this.cbGpioOut1.Size = new System.Drawing.Size(15, 14);
            this.cbGpioOut1.TabIndex = 9;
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
            this.btnReadGpio.TabIndex = 2;
            this.btnReadGpio.Text = "Read";
            this.btnReadGpio.UseVisualStyleBackColor = true;
            this.btnReadGpio.Click += new System.EventHandler(this.btnReadGpio_Click);
            // 
            // btnSetGpioMode
            // 
            this.btnSetGpioMode.Location = new System.Drawing.Point(251, 29);
            this.btnSetGpioMode.Name = "btnSetGpioMode";
            this.btnSetGpioMode.Size = new System.Drawing.Size(75, 20);
            this.btnSetGpioMode.TabIndex = 2;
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
            this.cbGpioIn8.TabIndex = 9;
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
            this.cbGpioIn7.TabIndex = 9;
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
            this.cbGpioIn6.TabIndex = 9;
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
            this.cbGpioIn5.TabIndex = 9;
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
            this.cbGpioIn4.TabIndex = 9;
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
            this.cbGpioIn3.TabIndex = 9;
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
            this.cbGpioIn2.TabIndex = 9;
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
            this.cbGpioIn1.TabIndex = 9;
            this.cbGpioIn1.UseVisualStyleBackColor = true;
            // 
            // cbGpioMode1
            // 
            this.cbGpioMode1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioMode1.AutoSize = true;
            this.cbGpioMode1.Location = new System.Drawing.Point(83, 32);
            this.cbGpioMode1.Name = "cbGpioMode1";
            this.cbGpioMode1.Size = new System.Drawing.Size(15, 14);
            this.cbGpioMode1.TabIndex = 9;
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
            this.cbGpioMode3.TabIndex = 9;
            this.cbGpioMode3.UseVisualStyleBackColor = true;
            // 
            // cbGpioMode4
            // 
            this.cbGpioMode4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioMode4.AutoSize = true;
            this.cbGpioMode4.Location = new System.Drawing.Point(146, 32);
            this.cbGpioMode4.Name = "cbGpioMode4";
            this.cbGpioMode4.Size = new System.Drawing.Size(15, 14);
            this.cbGpioMode4.TabIndex = 9;
            this.cbGpioMode4.UseVisualStyleBackColor = true;
            // 
            // cbGpioMode5
            // 
            this.cbGpioMode5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioMode5.AutoSize = true;
            this.cbGpioMode5.Location = new System.Drawing.Point(167, 32);
            this.cbGpioMode5.Name = "cbGpioMode5";
            this.cbGpioMode5.Size = new System.Drawing.Size(15, 14);
            this.cbGpioMode5.TabIndex = 9;
            this.cbGpioMode5.UseVisualStyleBackColor = true;
            // 
            // cbGpioMode6
            // 
            this.cbGpioMode6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbGpioMode6.AutoSize = true;
            this.cbGpioMode6.Location = new System.Drawing.Point(188, 32);
            this.cbGpioMode6.Name = "cbGpioMode6";
            this.cbGpioMode6.Size = new System.Drawing.Size(15, 14);
            this.cbGpioMode6.TabIndex = 9;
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
            this.label3.TabIndex = 8;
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
            this.label4.TabIndex = 8;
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
            this.label5.TabIndex = 8;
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
            this.label6.TabIndex = 8;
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
            this.label7.TabIndex = 8;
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
            this.label8.TabIndex = 8;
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
            this.label10.TabIndex = 8;
            this.label10.Text = "8";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpGpio);
            this.Controls.Add(this.lbBoardName);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.lbUsbVoltageValue);
            this.Controls.Add(this.lbId);
            this.Controls.Add(this.tbBoardName);
            this.Controls.Add(this.lbBoardVer);
            this.Controls.Add(this.lbPowerVoltageValue);
            this.Controls.Add(this.tbBoardId);
            this.Controls.Add(this.label29);
            this.Name = "UcBoard";
            this.Size = new System.Drawing.Size(671, 130);
            this.grpGpio.ResumeLayout(false);
            this.tlpGpio.ResumeLayout(false);
            this.tlpGpio.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lbBoardName;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lbUsbVoltageValue;
        private System.Windows.Forms.Label lbId;
        private System.Windows.Forms.TextBox tbBoardName;
        private System.Windows.Forms.Label lbPowerVoltageValue;
        private System.Windows.Forms.TextBox tbBoardId;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lbBoardVer;
        private System.Windows.Forms.GroupBox grpGpio;
        private System.Windows.Forms.TableLayoutPanel tlpGpio;
        private System.Windows.Forms.Button btnWriteGpio;
        private System.Windows.Forms.Label lbGpioState;
        private System.Windows.Forms.CheckBox cbGpioOut8;
        private System.Windows.Forms.CheckBox cbGpioOut7;
        private System.Windows.Forms.CheckBox cbGpioOut6;
        private System.Windows.Forms.CheckBox cbGpioOut5;
        private System.Windows.Forms.CheckBox cbGpioOut4;
        private System.Windows.Forms.CheckBox cbGpioOut3;
        private System.Windows.Forms.CheckBox cbGpioOut2;
        private System.Windows.Forms.CheckBox cbGpioOut1;
        private System.Windows.Forms.Label lbGpioWrite;
        private System.Windows.Forms.Button btnReadGpio;
        private System.Windows.Forms.Button btnSetGpioMode;
        private System.Windows.Forms.Label lbGpioInOut;
        private System.Windows.Forms.CheckBox cbGpioIn8;
        private System.Windows.Forms.CheckBox cbGpioIn7;
        private System.Windows.Forms.CheckBox cbGpioIn6;
        private System.Windows.Forms.CheckBox cbGpioIn5;
        private System.Windows.Forms.CheckBox cbGpioIn4;
        private System.Windows.Forms.CheckBox cbGpioIn3;
        private System.Windows.Forms.CheckBox cbGpioIn2;
        private System.Windows.Forms.CheckBox cbGpioIn1;
        private System.Windows.Forms.CheckBox cbGpioMode1;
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
    }
}
