namespace Rentator.Modbus
{
    partial class FormCfgView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ucConfigView1 = new Rentator.Modbus.UcConfigView();
            this.SuspendLayout();
            // 
            // ucConfigView1
            // 
            this.ucConfigView1.Cfg = null;
            this.ucConfigView1.Location = new System.Drawing.Point(3, 0);
            this.ucConfigView1.Name = "ucConfigView1";
            this.ucConfigView1.Size = new System.Drawing.Size(655, 414);
            this.ucConfigView1.TabIndex = 0;
            // 
            // FormCfgView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 407);
            this.Controls.Add(this.ucConfigView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCfgView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Настройки оси";
            this.ResumeLayout(false);
        }

        #endregion

        private UcConfigView ucConfigView1;
    }
}
