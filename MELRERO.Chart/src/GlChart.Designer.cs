namespace MELRERO.Chart
{
    partial class GlChart
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem miCopyImage;
        private System.Windows.Forms.ToolStripMenuItem miSaveImage;
        private System.Windows.Forms.ToolStripMenuItem miSavePng;
        private System.Windows.Forms.ToolStripMenuItem miSaveBmp;
        private System.Windows.Forms.ToolStripMenuItem miSaveJpg;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miCopyData;
        private System.Windows.Forms.ToolStripMenuItem miPrint;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.ToolStripMenuItem miExport;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlChart));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miCopyImage = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.miSavePng = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveJpg = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveBmp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miCopyData = new System.Windows.Forms.ToolStripMenuItem();
            this.miExport = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCopyImage,
            this.miSaveImage,
            this.toolStripSeparator1,
            this.miCopyData,
            this.miExport,
            this.miPrint});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(217, 120);
            // 
            // miCopyImage
            // 
            this.miCopyImage.Name = "miCopyImage";
            this.miCopyImage.Size = new System.Drawing.Size(216, 22);
            this.miCopyImage.Text = "Копировать изображение";
            this.miCopyImage.Click += new System.EventHandler(this.miCopyImage_Click);
            // 
            // miSaveImage
            // 
            this.miSaveImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSavePng,
            this.miSaveJpg,
            this.miSaveBmp});
            this.miSaveImage.Name = "miSaveImage";
            this.miSaveImage.Size = new System.Drawing.Size(216, 22);
            this.miSaveImage.Text = "Сохранить изображение";
            // 
            // miSavePng
            // 
            this.miSavePng.Name = "miSavePng";
            this.miSavePng.Size = new System.Drawing.Size(99, 22);
            this.miSavePng.Text = "PNG";
            this.miSavePng.Click += new System.EventHandler(this.miSavePng_Click);
            // 
            // miSaveJpg
            // 
            this.miSaveJpg.Name = "miSaveJpg";
            this.miSaveJpg.Size = new System.Drawing.Size(99, 22);
            this.miSaveJpg.Text = "JPG";
            this.miSaveJpg.Click += new System.EventHandler(this.miSaveJpg_Click);
            // 
            // miSaveBmp
            // 
            this.miSaveBmp.Name = "miSaveBmp";
            this.miSaveBmp.Size = new System.Drawing.Size(99, 22);
            this.miSaveBmp.Text = "BMP";
            this.miSaveBmp.Click += new System.EventHandler(this.miSaveBmp_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(213, 6);
            // 
            // miCopyData
            // 
            this.miCopyData.Name = "miCopyData";
            this.miCopyData.Size = new System.Drawing.Size(216, 22);
            this.miCopyData.Text = "Копировать данные";
            this.miCopyData.Click += new System.EventHandler(this.miCopyData_Click);
            // 
            // miExport
            // 
            this.miExport.Name = "miExport";
            this.miExport.Size = new System.Drawing.Size(216, 22);
            this.miExport.Text = "Экспорт";
            // 
            // miPrint
            // 
            this.miPrint.Name = "miPrint";
            this.miPrint.Size = new System.Drawing.Size(216, 22);
            this.miPrint.Text = "Печать";
            this.miPrint.Click += new System.EventHandler(this.miPrint_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "PNG (*.png)|*.png";
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.SupportMultiDottedExtensions = true;
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = false;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 10;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // GlChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "GlChart";
            this.Size = new System.Drawing.Size(701, 402);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
