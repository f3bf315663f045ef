namespace RalroNo
{
    partial class MainForm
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
            this.livePicture = new System.Windows.Forms.PictureBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.captureButton = new System.Windows.Forms.ToolStripButton();
            this.symmetryButton = new System.Windows.Forms.ToolStripButton();
            this.manualButton = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.livePicture)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // livePicture
            // 
            this.livePicture.BackColor = System.Drawing.Color.DimGray;
            this.livePicture.Location = new System.Drawing.Point(0, 0);
            this.livePicture.Name = "livePicture";
            this.livePicture.Size = new System.Drawing.Size(284, 182);
            this.livePicture.TabIndex = 3;
            this.livePicture.TabStop = false;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.symmetryButton,
            this.manualButton,
            this.closeButton,
            this.toolStripSeparator1,
            this.captureButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 186);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(284, 75);
            this.toolStrip.TabIndex = 4;
            // 
            // symmetryButton
            // 
            this.symmetryButton.AutoSize = false;
            this.symmetryButton.Checked = true;
            this.symmetryButton.CheckOnClick = true;
            this.symmetryButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.symmetryButton.ForeColor = System.Drawing.Color.White;
            this.symmetryButton.Image = global::RalroNo.Properties.Resources.Mirror;
            this.symmetryButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.symmetryButton.Name = "symmetryButton";
            this.symmetryButton.Size = new System.Drawing.Size(72, 72);
            this.symmetryButton.Text = "Symmetry";
            this.symmetryButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // manualButton
            // 
            this.manualButton.AutoSize = false;
            this.manualButton.CheckOnClick = true;
            this.manualButton.ForeColor = System.Drawing.Color.White;
            this.manualButton.Image = global::RalroNo.Properties.Resources.Edit;
            this.manualButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.manualButton.Name = "manualButton";
            this.manualButton.Size = new System.Drawing.Size(72, 72);
            this.manualButton.Text = "Manual";
            this.manualButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.closeButton.AutoSize = false;
            this.closeButton.ForeColor = System.Drawing.Color.White;
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close;
            this.closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 72);
            this.closeButton.Text = "Close";
            this.closeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 75);
            // 
            // captureButton
            // 
            this.captureButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.captureButton.AutoSize = false;
            this.captureButton.Enabled = false;
            this.captureButton.ForeColor = System.Drawing.Color.White;
            this.captureButton.Image = global::RalroNo.Properties.Resources.Camera;
            this.captureButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.captureButton.Name = "captureButton";
            this.captureButton.Size = new System.Drawing.Size(72, 72);
            this.captureButton.Text = "Capture";
            this.captureButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.captureButton.Click += new System.EventHandler(this.CaptureButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.livePicture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.Text = "RalroNo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Resize += new System.EventHandler(this.Form_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.livePicture)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.PictureBox livePicture;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton closeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton captureButton;
        private System.Windows.Forms.ToolStripButton symmetryButton;
        private System.Windows.Forms.ToolStripButton manualButton;
    }
}
