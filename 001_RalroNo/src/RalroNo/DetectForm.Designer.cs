namespace RalroNo
{
	partial class DetectForm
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
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.closeButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.retakeButton = new System.Windows.Forms.ToolStripButton();
			this.detectPicture = new System.Windows.Forms.PictureBox();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.detectPicture)).BeginInit();
			this.SuspendLayout();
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
			this.retakeButton});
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
			this.closeButton.Image = global::RalroNo.Properties.Resources.Close;
			this.closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(72, 72);
			this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 75);
			// 
			// retakeButton
			// 
			this.retakeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.retakeButton.AutoSize = false;
			this.retakeButton.Image = global::RalroNo.Properties.Resources.Camera;
			this.retakeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.retakeButton.Name = "retakeButton";
			this.retakeButton.Size = new System.Drawing.Size(72, 72);
			this.retakeButton.Click += new System.EventHandler(this.RetakeButton_Click);
			// 
			// detectPicture
			// 
			this.detectPicture.BackColor = System.Drawing.Color.DimGray;
			this.detectPicture.Location = new System.Drawing.Point(0, 0);
			this.detectPicture.Name = "detectPicture";
			this.detectPicture.Size = new System.Drawing.Size(284, 182);
			this.detectPicture.TabIndex = 6;
			this.detectPicture.TabStop = false;
			// 
			// DetectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Controls.Add(this.detectPicture);
			this.Controls.Add(this.toolStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DetectForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "RalroNo";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.Resize += new System.EventHandler(this.Form_Resize);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.detectPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton closeButton;
		private System.Windows.Forms.ToolStripButton retakeButton;
		private System.Windows.Forms.PictureBox detectPicture;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	}
}
