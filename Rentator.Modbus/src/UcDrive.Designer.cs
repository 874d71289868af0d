using Rentator.Modbus.Properties;

namespace Rentator.Modbus
{
    partial class UcDrive
    {
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (UcDrive));
            grpMotorControl = new System.Windows.Forms.GroupBox ();
            btnCfgView = new System.Windows.Forms.Button ();
            cbRefSearch = new System.Windows.Forms.CheckBox ();
            cbHomingRequired = new System.Windows.Forms.CheckBox ();
            cbHomeCTriggered = new System.Windows.Forms.CheckBox ();
            cbRightBTriggered = new System.Windows.Forms.CheckBox ();
            cbLeftATriggered = new System.Windows.Forms.CheckBox ();
            cbUndervoltage = new System.Windows.Forms.CheckBox ();
            cbOverHeat = new System.Windows.Forms.CheckBox ();
            cbOverCurrent = new System.Windows.Forms.CheckBox ();
            cbMotorOn = new System.Windows.Forms.CheckBox ();
            cbMoving = new System.Windows.Forms.CheckBox ();
            cbOnline = new System.Windows.Forms.CheckBox ();
            lbPosVal = new System.Windows.Forms.Label ();
            lbPos = new System.Windows.Forms.Label ();
            btnOff = new System.Windows.Forms.Button ();
            nudSteps = new System.Windows.Forms.NumericUpDown ();
            btnRotateRight = new System.Windows.Forms.Button ();
            btnRotateLeft = new System.Windows.Forms.Button ();
            btnReset = new System.Windows.Forms.Button ();
            btnStop = new System.Windows.Forms.Button ();
            btnMoveTo = new System.Windows.Forms.Button ();
            btnFwd = new System.Windows.Forms.Button ();
            btnRev = new System.Windows.Forms.Button ();
            grpMotorControl.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(nudSteps)).BeginInit ();
            SuspendLayout ();
            // 
            // grpMotorControl
            // 
            grpMotorControl.Controls.Add (btnRotateRight);
            grpMotorControl.Controls.Add (btnRotateLeft);
            grpMotorControl.Controls.Add (btnCfgView);
            grpMotorControl.Controls.Add (cbRefSearch);
            grpMotorControl.Controls.Add (cbHomingRequired);
            grpMotorControl.Controls.Add (cbHomeCTriggered);
            grpMotorControl.Controls.Add (cbRightBTriggered);
            grpMotorControl.Controls.Add (cbLeftATriggered);
            grpMotorControl.Controls.Add (cbUndervoltage);
            grpMotorControl.Controls.Add (cbOverHeat);
            grpMotorControl.Controls.Add (cbOverCurrent);
            grpMotorControl.Controls.Add (cbMotorOn);
            grpMotorControl.Controls.Add (cbMoving);
            grpMotorControl.Controls.Add (cbOnline);
            grpMotorControl.Controls.Add (btnReset);
            grpMotorControl.Controls.Add (lbPosVal);
            grpMotorControl.Controls.Add (lbPos);
            grpMotorControl.Controls.Add (btnOff);
            grpMotorControl.Controls.Add (btnStop);
            grpMotorControl.Controls.Add (btnMoveTo);
            grpMotorControl.Controls.Add (btnFwd);
            grpMotorControl.Controls.Add (btnRev);
            grpMotorControl.Controls.Add (nudSteps);
            grpMotorControl.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            grpMotorControl.Location = new System.Drawing.Point (3, 3);
            grpMotorControl.Name = "grpMotorControl";
            grpMotorControl.Size = new System.Drawing.Size (634, 131);
            grpMotorControl.TabIndex = 2;
            grpMotorControl.TabStop = false;
            grpMotorControl.Text = "1";
            // 
            // btnCfgView
            // 
            btnCfgView.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnCfgView.Location = new System.Drawing.Point (9, 97);
            btnCfgView.Name = "btnCfgView";
            btnCfgView.Size = new System.Drawing.Size (84, 23);
            btnCfgView.TabIndex = 11;
            btnCfgView.Text = "Настройки";
            btnCfgView.UseVisualStyleBackColor = true;
            btnCfgView.Click += new System.EventHandler (btnCfgView_Click);
            // 
            // cbRefSearch
            // 
            cbRefSearch.AutoCheck = false;
            cbRefSearch.AutoSize = true;
            cbRefSearch.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbRefSearch.Location = new System.Drawing.Point (388, 60);
            cbRefSearch.Name = "cbRefSearch";
            cbRefSearch.Size = new System.Drawing.Size (84, 17);
            cbRefSearch.TabIndex = 10;
            cbRefSearch.Text = "Поиск нуля";
            cbRefSearch.UseVisualStyleBackColor = true;
            // 
            // cbHomingRequired
            // 
            cbHomingRequired.AutoCheck = false;
            cbHomingRequired.AutoSize = true;
            cbHomingRequired.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbHomingRequired.Location = new System.Drawing.Point (502, 60);
            cbHomingRequired.Name = "cbHomingRequired";
            cbHomingRequired.Size = new System.Drawing.Size (120, 17);
            cbHomingRequired.TabIndex = 10;
            cbHomingRequired.Text = "Позиция потеряна";
            cbHomingRequired.UseVisualStyleBackColor = true;
            // 
            // cbHomeCTriggered
            // 
            cbHomeCTriggered.AutoCheck = false;
            cbHomeCTriggered.AutoSize = true;
            cbHomeCTriggered.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbHomeCTriggered.Location = new System.Drawing.Point (537, 97);
            cbHomeCTriggered.Name = "cbHomeCTriggered";
            cbHomeCTriggered.Size = new System.Drawing.Size (88, 17);
            cbHomeCTriggered.TabIndex = 10;
            cbHomeCTriggered.Text = "C домашний";
            cbHomeCTriggered.UseVisualStyleBackColor = true;
            // 
            // cbRightBTriggered
            // 
            cbRightBTriggered.AutoCheck = false;
            cbRightBTriggered.AutoSize = true;
            cbRightBTriggered.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbRightBTriggered.Location = new System.Drawing.Point (459, 97);
            cbRightBTriggered.Name = "cbRightBTriggered";
            cbRightBTriggered.Size = new System.Drawing.Size (74, 17);
            cbRightBTriggered.TabIndex = 10;
            cbRightBTriggered.Text = "B правый";
            cbRightBTriggered.UseVisualStyleBackColor = true;
            // 
            // cbLeftATriggered
            // 
            cbLeftATriggered.AutoCheck = false;
            cbLeftATriggered.AutoSize = true;
            cbLeftATriggered.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbLeftATriggered.Location = new System.Drawing.Point (388, 97);
            cbLeftATriggered.Name = "cbLeftATriggered";
            cbLeftATriggered.Size = new System.Drawing.Size (68, 17);
            cbLeftATriggered.TabIndex = 10;
            cbLeftATriggered.Text = "A левый";
            cbLeftATriggered.UseVisualStyleBackColor = true;
            // 
            // cbUndervoltage
            // 
            cbUndervoltage.AutoCheck = false;
            cbUndervoltage.AutoSize = true;
            cbUndervoltage.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbUndervoltage.Location = new System.Drawing.Point (502, 44);
            cbUndervoltage.Name = "cbUndervoltage";
            cbUndervoltage.Size = new System.Drawing.Size (100, 17);
            cbUndervoltage.TabIndex = 10;
            cbUndervoltage.Text = "Низкое напр-е";
            cbUndervoltage.UseVisualStyleBackColor = true;
            // 
            // cbOverHeat
            // 
            cbOverHeat.AutoCheck = false;
            cbOverHeat.AutoSize = true;
            cbOverHeat.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbOverHeat.Location = new System.Drawing.Point (502, 28);
            cbOverHeat.Name = "cbOverHeat";
            cbOverHeat.Size = new System.Drawing.Size (75, 17);
            cbOverHeat.TabIndex = 10;
            cbOverHeat.Text = "Перегрев";
            cbOverHeat.UseVisualStyleBackColor = true;
            cbOverHeat.CheckedChanged += cbOverHeat_CheckedChanged;
            // 
            // cbOverCurrent
            // 
            cbOverCurrent.AutoCheck = false;
            cbOverCurrent.AutoSize = true;
            cbOverCurrent.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbOverCurrent.Location = new System.Drawing.Point (502, 12);
            cbOverCurrent.Name = "cbOverCurrent";
            cbOverCurrent.Size = new System.Drawing.Size (118, 17);
            cbOverCurrent.TabIndex = 10;
            cbOverCurrent.Text = "Превышение тока";
            cbOverCurrent.UseVisualStyleBackColor = true;
            cbOverCurrent.CheckedChanged += cbOverCurrent_CheckedChanged;
            // 
            // cbMotorOn
            // 
            cbMotorOn.AutoCheck = false;
            cbMotorOn.AutoSize = true;
            cbMotorOn.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbMotorOn.Location = new System.Drawing.Point (388, 44);
            cbMotorOn.Name = "cbMotorOn";
            cbMotorOn.Size = new System.Drawing.Size (105, 17);
            cbMotorOn.TabIndex = 10;
            cbMotorOn.Text = "Питание вкл-но";
            cbMotorOn.UseVisualStyleBackColor = true;
            // 
            // cbMoving
            // 
            cbMoving.AutoCheck = false;
            cbMoving.AutoSize = true;
            cbMoving.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbMoving.Location = new System.Drawing.Point (388, 28);
            cbMoving.Name = "cbMoving";
            cbMoving.Size = new System.Drawing.Size (78, 17);
            cbMoving.TabIndex = 10;
            cbMoving.Text = "Движется";
            cbMoving.UseVisualStyleBackColor = true;
            // 
            // cbOnline
            // 
            cbOnline.AutoCheck = false;
            cbOnline.AutoSize = true;
            cbOnline.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            cbOnline.Location = new System.Drawing.Point (388, 12);
            cbOnline.Name = "cbOnline";
            cbOnline.Size = new System.Drawing.Size (68, 17);
            cbOnline.TabIndex = 10;
            cbOnline.Text = "Активен";
            cbOnline.UseVisualStyleBackColor = true;
            cbOnline.CheckedChanged += cbOnline_CheckedChanged;
            // 
            // lbPosVal
            // 
            lbPosVal.AutoSize = true;
            lbPosVal.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lbPosVal.Location = new System.Drawing.Point (68, 77);
            lbPosVal.Name = "lbPosVal";
            lbPosVal.Size = new System.Drawing.Size (19, 13);
            lbPosVal.TabIndex = 8;
            lbPosVal.Text = "---";
            // 
            // lbPos
            // 
            lbPos.AutoSize = true;
            lbPos.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lbPos.Location = new System.Drawing.Point (9, 77);
            lbPos.Name = "lbPos";
            lbPos.Size = new System.Drawing.Size (54, 13);
            lbPos.TabIndex = 8;
            lbPos.Text = "Позиция:";
            // 
            // btnOff
            // 
            btnOff.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnOff.Location = new System.Drawing.Point (248, 25);
            btnOff.Name = "btnOff";
            btnOff.Size = new System.Drawing.Size (134, 23);
            btnOff.TabIndex = 7;
            btnOff.Text = "Вкл/Выкл пит. мотора";
            btnOff.UseVisualStyleBackColor = true;
            btnOff.Click += new System.EventHandler (btnOff_Click);
            // 
            // nudSteps
            // 
            nudSteps.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            nudSteps.Location = new System.Drawing.Point (33, 27);
            nudSteps.Maximum = new decimal (new int[] { int.MaxValue, 0, 0, 0 });
            nudSteps.Name = "nudSteps";
            nudSteps.Size = new System.Drawing.Size (87, 20);
            nudSteps.TabIndex = 6;
            // 
            // btnRotateRight
            // 
            btnRotateRight.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnRotateRight.Image = Resources.redo;
            btnRotateRight.Location = new System.Drawing.Point (69, 52);
            btnRotateRight.Name = "btnRotateRight";
            btnRotateRight.Size = new System.Drawing.Size (23, 22);
            btnRotateRight.TabIndex = 12;
            btnRotateRight.UseVisualStyleBackColor = true;
            btnRotateRight.Click += new System.EventHandler(this.btnRotateRight_Click);
            // 
            // btnRotateLeft
            // 
            btnRotateLeft.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnRotateLeft.Image = Resources.undo;
            btnRotateLeft.Location = new System.Drawing.Point (40, 52);
            btnRotateLeft.Name = "btnRotateLeft";
            btnRotateLeft.Size = new System.Drawing.Size (23, 22);
            btnRotateLeft.TabIndex = 6;
            btnRotateLeft.UseVisualStyleBackColor = true;
            btnRotateLeft.Click += new System.EventHandler(this.btnRotateLeft_Click);
            // 
            // btnReset
            // 
            btnReset.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnReset.Image = Resources.view_next;
            btnReset.Location = new System.Drawing.Point (172, 26);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size (23, 22);
            btnReset.TabIndex = 9;
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler (btnReset_Click);
            // 
            // btnStop
            // 
            btnStop.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnStop.Image = Resources.stop1;
            btnStop.Location = new System.Drawing.Point (203, 16);
            btnStop.Name = "btnStop";
            btnStop.Size = new System.Drawing.Size (40, 40);
            btnStop.TabIndex = 7;
            btnStop.UseVisualStyleBackColor = true;
            btnStop.Click += new System.EventHandler (btnStop_Click);
            // 
            // btnMoveTo
            // 
            btnMoveTo.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnMoveTo.Image = Resources.media_play_green;
            btnMoveTo.Location = new System.Drawing.Point (143, 26);
            btnMoveTo.Name = "btnMoveTo";
            btnMoveTo.Size = new System.Drawing.Size (23, 22);
            btnMoveTo.TabIndex = 4;
            btnMoveTo.UseVisualStyleBackColor = true;
            btnMoveTo.Click += new System.EventHandler (btnMoveTo_Click);
            // 
            // btnFwd
            // 
            btnFwd.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnFwd.Image = Resources.navigate_right;
            btnFwd.Location = new System.Drawing.Point (120, 26);
            btnFwd.Name = "btnFwd";
            btnFwd.Size = new System.Drawing.Size (23, 22);
            btnFwd.TabIndex = 4;
            btnFwd.UseVisualStyleBackColor = true;
            btnFwd.Click += new System.EventHandler (btnFwd_Click);
            // 
            // btnRev
            // 
            btnRev.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btnRev.Image = ((System.Drawing.Image)(resources.GetObject ("btnRev.Image")));
            btnRev.Location = new System.Drawing.Point (9, 26);
            btnRev.Name = "btnRev";
            btnRev.Size = new System.Drawing.Size (23, 22);
            btnRev.TabIndex = 5;
            btnRev.UseVisualStyleBackColor = true;
            btnRev.Click += new System.EventHandler (btnRev_Click);
            // 
            // UcDrive
            // 
            AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add (grpMotorControl);
            Name = "UcDrive";
            Size = new System.Drawing.Size (642, 137);
            grpMotorControl.ResumeLayout (false);
            grpMotorControl.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(nudSteps)).EndInit ();
            ResumeLayout (false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpMotorControl;
        private System.Windows.Forms.CheckBox cbRefSearch;
        private System.Windows.Forms.CheckBox cbHomingRequired;
        private System.Windows.Forms.CheckBox cbHomeCTriggered;
        private System.Windows.Forms.CheckBox cbRightBTriggered;
        private System.Windows.Forms.CheckBox cbLeftATriggered;
        private System.Windows.Forms.CheckBox cbUndervoltage;
        private System.Windows.Forms.CheckBox cbOverHeat;
        private System.Windows.Forms.CheckBox cbOverCurrent;
        private System.Windows.Forms.CheckBox cbMotorOn;
        private System.Windows.Forms.CheckBox cbMoving;
        private System.Windows.Forms.CheckBox cbOnline;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lbPosVal;
        private System.Windows.Forms.Label lbPos;
        private System.Windows.Forms.Button btnOff;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnMoveTo;
        private System.Windows.Forms.Button btnFwd;
        private System.Windows.Forms.Button btnRev;
        private System.Windows.Forms.NumericUpDown nudSteps;
        private System.Windows.Forms.Button btnCfgView;
        private System.Windows.Forms.Button btnRotateLeft;
        private System.Windows.Forms.Button btnRotateRight;
    }
}
