namespace RalroNo
{
	partial class CaptureForm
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
			this.components = new System.ComponentModel.Container();
			this.livePicture = new System.Windows.Forms.PictureBox();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.closeButton = new System.Windows.Forms.ToolStripButton();
			this.skipButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.captureButton = new System.Windows.Forms.ToolStripButton();
			this.flipButton = new System.Windows.Forms.ToolStripButton();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.leftCaptureButton = new System.Windows.Forms.Button();
			this.rightCaptureButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.livePicture)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// livePicture
			// 
			this.livePicture.BackColor = System.Drawing.Color.DimGray;
			this.livePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.livePicture.Location = new System.Drawing.Point(0, 0);
			this.livePicture.Name = "livePicture";
			this.livePicture.Size = new System.Drawing.Size(283, 182);
			this.livePicture.TabIndex = 3;
			this.livePicture.TabStop = false;
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
			this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.closeButton,
			this.skipButton,
			this.toolStripSeparator3,
			this.captureButton,
			this.flipButton});
			this.toolStrip.Location = new System.Drawing.Point(0, 186);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.ShowItemToolTips = false;
			this.toolStrip.Size = new System.Drawing.Size(284, 75);
			this.toolStrip.TabIndex = 4;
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
			// skipButton
			// 
			this.skipButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.skipButton.AutoSize = false;
			this.skipButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.skipButton.Image = global::RalroNo.Properties.Resources.Skip;
			this.skipButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.skipButton.Name = "skipButton";
			this.skipButton.Size = new System.Drawing.Size(72, 72);
			this.skipButton.Visible = false;
			this.skipButton.Click += new System.EventHandler(this.SkipButton_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 75);
			// 
			// captureButton
			// 
			this.captureButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.captureButton.AutoSize = false;
			this.captureButton.Enabled = false;
			this.captureButton.Image = global::RalroNo.Properties.Resources.Camera;
			this.captureButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.captureButton.Name = "captureButton";
			this.captureButton.Size = new System.Drawing.Size(72, 72);
			this.captureButton.Click += new System.EventHandler(this.CaptureButton_Click);
			// 
			// flipButton
			// 
			this.flipButton.AutoSize = false;
			this.flipButton.CheckOnClick = true;
			this.flipButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.flipButton.Image = global::RalroNo.Properties.Resources.Flip;
			this.flipButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.flipButton.Name = "flipButton";
			this.flipButton.Size = new System.Drawing.Size(72, 72);
			this.flipButton.Click += new System.EventHandler(this.FlipButton_Click);
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 2000;
			this.timer.Tick += new System.EventHandler(this.Timer_Tick);
			// 
			// leftCaptureButton
			// 
			this.leftCaptureButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.leftCaptureButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.leftCaptureButton.Enabled = false;
			this.leftCaptureButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.leftCaptureButton.Image = global::RalroNo.Properties.Resources.Camera;
			this.leftCaptureButton.Location = new System.Drawing.Point(0, 43);
			this.leftCaptureButton.Name = "leftCaptureButton";
			this.leftCaptureButton.Size = new System.Drawing.Size(72, 100);
			this.leftCaptureButton.TabIndex = 6;
			this.leftCaptureButton.TabStop = false;
			this.leftCaptureButton.UseVisualStyleBackColor = false;
			this.leftCaptureButton.Click += new System.EventHandler(this.CaptureButton_Click);
			// 
			// rightCaptureButton
			// 
			this.rightCaptureButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.rightCaptureButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.rightCaptureButton.Enabled = false;
			this.rightCaptureButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.rightCaptureButton.Image = global::RalroNo.Properties.Resources.Camera;
			this.rightCaptureButton.Location = new System.Drawing.Point(211, 43);
			this.rightCaptureButton.Name = "rightCaptureButton";
			this.rightCaptureButton.Size = new System.Drawing.Size(72, 100);
			this.rightCaptureButton.TabIndex = 7;
			this.rightCaptureButton.TabStop = false;
			this.rightCaptureButton.UseVisualStyleBackColor = false;
			this.rightCaptureButton.Click += new System.EventHandler(this.CaptureButton_Click);
			// 
			// CaptureForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Controls.Add(this.rightCaptureButton);
			this.Controls.Add(this.leftCaptureButton);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.livePicture);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CaptureForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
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
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton captureButton;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Button leftCaptureButton;
		private System.Windows.Forms.Button rightCaptureButton;
		private System.Windows.Forms.ToolStripButton skipButton;
		private System.Windows.Forms.ToolStripButton flipButton;
	}
}
