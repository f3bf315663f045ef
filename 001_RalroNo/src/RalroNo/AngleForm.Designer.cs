namespace RalroNo
{
    partial class AngleForm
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
            this.anglePicture = new System.Windows.Forms.PictureBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.angleLabel = new System.Windows.Forms.ToolStripLabel();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.acceptButton = new System.Windows.Forms.ToolStripButton();
            this.retakeButton = new System.Windows.Forms.ToolStripButton();
            this.flipButton = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.anglePicture)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // anglePicture
            // 
            this.anglePicture.BackColor = System.Drawing.Color.DimGray;
            this.anglePicture.Location = new System.Drawing.Point(0, 0);
            this.anglePicture.Name = "anglePicture";
            this.anglePicture.Size = new System.Drawing.Size(284, 182);
            this.anglePicture.TabIndex = 6;
            this.anglePicture.TabStop = false;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flipButton,
            this.angleLabel,
            this.closeButton,
            this.toolStripSeparator1,
            this.acceptButton,
            this.retakeButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 186);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(284, 75);
            this.toolStrip.TabIndex = 5;
            // 
            // flipButton
            // 
            this.flipButton.AutoSize = false;
            this.flipButton.ForeColor = System.Drawing.Color.White;
            this.flipButton.Image = global::RalroNo.Properties.Resources.Flip;
            this.flipButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.flipButton.Name = "flipButton";
            this.flipButton.Size = new System.Drawing.Size(72, 72);
            this.flipButton.Text = "Flip";
            this.flipButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.flipButton.Click += new System.EventHandler(this.FlipButton_Click);
            // 
            // angleLabel
            // 
            this.angleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.angleLabel.ForeColor = System.Drawing.Color.White;
            this.angleLabel.Name = "angleLabel";
            this.angleLabel.Size = new System.Drawing.Size(60, 72);
            this.angleLabel.Text = "";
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
            // retakeButton
            // 
            this.retakeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.retakeButton.AutoSize = false;
            this.retakeButton.ForeColor = System.Drawing.Color.White;
            this.retakeButton.Image = global::RalroNo.Properties.Resources.Camera;
            this.retakeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.retakeButton.Name = "retakeButton";
            this.retakeButton.Size = new System.Drawing.Size(72, 72);
            this.retakeButton.Text = "Retake";
            this.retakeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.retakeButton.Click += new System.EventHandler(this.RetakeButton_Click);
            // 
            // AngleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.anglePicture);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AngleForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "RalroNo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.anglePicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.PictureBox anglePicture;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel angleLabel;
        private System.Windows.Forms.ToolStripButton closeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton acceptButton;
        private System.Windows.Forms.ToolStripButton retakeButton;
        private System.Windows.Forms.ToolStripButton flipButton;
    }
}
