namespace Rentator.Stepper.UI
{
    partial class UcCalibrationEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSet = new System.Windows.Forms.Button();
            this.nudPos = new System.Windows.Forms.NumericUpDown();
            this.lbPos = new System.Windows.Forms.Label();
            this.nudWl = new System.Windows.Forms.NumericUpDown();
            this.lbValue = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelRow = new System.Windows.Forms.ToolStripButton();
            this.btnDelAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRestore = new System.Windows.Forms.ToolStripButton();
            this.dgvRepers = new System.Windows.Forms.DataGridView();
            this.clReper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clWl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbMethod = new System.Windows.Forms.ComboBox();
            this.ucChart = new UcChart();
            this.ucMotor1 = new UcMotor();
            ((System.ComponentModel.ISupportInitialize)(this.nudPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWl)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRepers)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "calibration.csv";
            this.openFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "clReper";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "λ";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "Position";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // btnSet
            // 
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(463, 100);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(213, 23);
            this.btnSet.TabIndex = 13;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // nudPos
            // 
            this.nudPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudPos.Location = new System.Drawing.Point(463, 74);
            this.nudPos.Maximum = new decimal(new int[] { -1981284353, -1966660860, 0, 0 });
            this.nudPos.Minimum = new decimal(new int[] { -1981284353, -1966660860, 0, -2147483648 });
            this.nudPos.Name = "nudPos";
            this.nudPos.Size = new System.Drawing.Size(86, 20);
            this.nudPos.TabIndex = 11;
            // 
            // lbPos
            // 
            this.lbPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPos.AutoSize = true;
            this.lbPos.Location = new System.Drawing.Point(460, 58);
            this.lbPos.Name = "lbPos";
            this.lbPos.Size = new System.Drawing.Size(75, 13);
            this.lbPos.TabIndex = 9;
            this.lbPos.Text = "Position, steps";
            // 
            // nudWl
            // 
            this.nudWl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudWl.DecimalPlaces = 4;
            this.nudWl.Location = new System.Drawing.Point(589, 74);
            this.nudWl.Maximum = new decimal(new int[] { -1981284353, -1966660860, 0, 0 });
            this.nudWl.Minimum = new decimal(new int[] { -1981284353, -1966660860, 0, -2147483648 });
            this.nudWl.Name = "nudWl";
            this.nudWl.Size = new System.Drawing.Size(87, 20);
            this.nudWl.TabIndex = 12;
            // 
            // lbValue
            // 
            this.lbValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbValue.AutoSize = true;
            this.lbValue.Location = new System.Drawing.Point(586, 58);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(26, 13);
            this.lbValue.TabIndex = 10;
            this.lbValue.Text = "Unit";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpen,
            this.btnSave,
            this.toolStripSeparator1,
            this.btnDelRow,
            this.btnDelAll,
            this.toolStripSeparator2,
            this.btnRestore});
            this.toolStrip1.Location = new System.Drawing.Point(466, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(210, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = global::Rentator.Stepper.UI.Properties.Resources.folder_out1;
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(23, 22);
            this.btnOpen.Text = "Open";
            this.btnOpen.ToolTipText = "Open ";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = global::Rentator.Stepper.UI.Properties.Resources.disk_blue1;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(23, 22);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnDelRow
            // 
            this.btnDelRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelRow.Image = global::Rentator.Stepper.UI.Properties.Resources.delete;
            this.btnDelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelRow.Name = "btnDelRow";
            this.btnDelRow.Size = new System.Drawing.Size(23, 22);
            this.btnDelRow.Text = "Delete Reper";
            this.btnDelRow.Click += new System.EventHandler(this.btnDelRow_Click);
            // 
            // btnDelAll
            // 
            this.btnDelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelAll.Image = global::Rentator.Stepper.UI.Properties.Resources.delete2;
            this.btnDelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(23, 22);
            this.btnDelAll.Text = "Delete All";
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRestore
            // 
            this.btnRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRestore.Image = global::Rentator.Stepper.UI.Properties.Resources.undo;
            this.btnRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(23, 22);
            this.btnRestore.Text = "Restore Original Calibration";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // dgvRepers
            // 
            this.dgvRepers.AllowUserToAddRows = false;
            this.dgvRepers.AllowUserToDeleteRows = false;
            this.dgvRepers.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.dgvRepers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRepers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRepers.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvRepers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRepers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clReper,
            this.clPosition,
            this.clWl});
            this.dgvRepers.Location = new System.Drawing.Point(464, 127);
            this.dgvRepers.MultiSelect = false;
            this.dgvRepers.Name = "dgvRepers";
            this.dgvRepers.RowHeadersVisible = false;
            this.dgvRepers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRepers.ShowCellToolTips = false;
            this.dgvRepers.ShowEditingIcon = false;
            this.dgvRepers.Size = new System.Drawing.Size(213, 185);
            this.dgvRepers.TabIndex = 7;
            this.dgvRepers.SelectionChanged += new System.EventHandler(this.dgvRepers_SelectionChanged);
            // 
            // clReper
            // 
            this.clReper.HeaderText = "clReper";
            this.clReper.Name = "clReper";
            this.clReper.ReadOnly = true;
            this.clReper.Visible = false;
            // 
            // clPosition
            // 
            this.clPosition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clPosition.HeaderText = "Position, steps";
            this.clPosition.Name = "clPosition";
            this.clPosition.ReadOnly = true;
            // 
            // clWl
            // 
            this.clWl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clWl.HeaderText = "Unit";
            this.clWl.Name = "clWl";
            this.clWl.ReadOnly = true;
            // 
            // cmbMethod
            // 
            this.cmbMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMethod.FormattingEnabled = true;
            this.cmbMethod.Items.AddRange(new object[] {
            "Нет",
            "Кусочно линейная",
            "Сплайн",
            "Набор точек"});
            this.cmbMethod.Location = new System.Drawing.Point(463, 29);
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.Size = new System.Drawing.Size(213, 21);
            this.cmbMethod.TabIndex = 15;
            this.cmbMethod.SelectedIndexChanged += new System.EventHandler(this.cmbMethod_SelectedIndexChanged);
            // 
            // ucChart
            // 
            this.ucChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucChart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucChart.IsCopyButtonVisible = true;
            this.ucChart.IsCursorButtonVisible = true;
            this.ucChart.IsExportButtonVisible = true;
            this.ucChart.IsMarkersButtonVisible = false;
            this.ucChart.IsPointsButtonVisible = false;
            this.ucChart.IsZoomVertMinMaxVisible = false;
            this.ucChart.IsZoomVertZeroMaxVisible = false;
            this.ucChart.Location = new System.Drawing.Point(4, 3);
            this.ucChart.Name = "ucChart";
            this.ucChart.Size = new System.Drawing.Size(454, 467);
            this.ucChart.TabIndex = 16;
            // 
            // ucMotor1
            // 
            this.ucMotor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMotor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucMotor1.Enabled = false;
            this.ucMotor1.Location = new System.Drawing.Point(464, 313);
            this.ucMotor1.Name = "ucMotor1";
            this.ucMotor1.Size = new System.Drawing.Size(213, 157);
            this.ucMotor1.TabIndex = 14;
            // 
            // UcCalibrationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucChart);
            this.Controls.Add(this.cmbMethod);
            this.Controls.Add(this.ucMotor1);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.nudPos);
            this.Controls.Add(this.lbPos);
            this.Controls.Add(this.nudWl);
            this.Controls.Add(this.lbValue);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.dgvRepers);
            this.Name = "UcCalibrationEditor";
            this.Size = new System.Drawing.Size(680, 473);
            ((System.ComponentModel.ISupportInitialize)(this.nudPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWl)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRepers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private UcMotor ucMotor1;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.NumericUpDown nudPos;
        private System.Windows.Forms.Label lbPos;
        private System.Windows.Forms.NumericUpDown nudWl;
        private System.Windows.Forms.Label lbValue;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnDelRow;
        private System.Windows.Forms.ToolStripButton btnDelAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnRestore;
        private System.Windows.Forms.DataGridView dgvRepers;
        private System.Windows.Forms.ComboBox cmbMethod;
        private UcChart ucChart;
        private System.Windows.Forms.DataGridViewTextBoxColumn clReper;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn clWl;
    }
}
