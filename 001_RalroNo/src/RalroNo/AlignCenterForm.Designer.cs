namespace RalroNo
{
    partial class AlignCenterForm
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
            this.alignPicture = new System.Windows.Forms.PictureBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.acceptButton = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.alignPicture)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // alignPicture
            // 
            this.alignPicture.BackColor = System.Drawing.Color.DimGray;
            this.alignPicture.Location = new System.Drawing.Point(0, 0);
            this.alignPicture.Name = "alignPicture";
            this.alignPicture.Size = new System.Drawing.Size(284, 182);
            this.alignPicture.TabIndex = 6;
            this.alignPicture.TabStop = false;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeButton,
            this.toolStripSeparator1,
            this.acceptButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 186);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(284, 75);
            this.toolStrip.TabIndex = 5;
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
            this.closeButton.Text = "Cancel";
            this.closeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 75);
            // 
            // acceptButton
            // 
            this.acceptButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.acceptButton.AutoSize = false;
            this.acceptButton.ForeColor = System.Drawing.Color.White;
            this.acceptButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.acceptButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(72, 72);
            this.acceptButton.Text = "OK";
            this.acceptButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.acceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // AlignCenterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.alignPicture);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlignCenterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "RalroNo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alignPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.PictureBox alignPicture;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton closeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton acceptButton;
    }
}
