using RalroNo.Properties;

namespace RalroNo
{
	partial class MirrorForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox livePictureBox;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Button closeButton;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MirrorForm));
			this.livePictureBox = new System.Windows.Forms.PictureBox();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.closeButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.livePictureBox)).BeginInit();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// livePictureBox
			// 
			resources.ApplyResources(this.livePictureBox, "livePictureBox");
			this.livePictureBox.BackColor = System.Drawing.Color.Black;
			this.livePictureBox.Name = "livePictureBox";
			this.livePictureBox.TabStop = false;
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Image = global::RalroNo.Properties.Resources.Close3;
			this.closeButton.Name = "closeButton";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// bottomPanel
			// 
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Name = "bottomPanel";
			// 
			// MirrorForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.closeButton;
			this.ControlBox = false;
			this.Controls.Add(this.livePictureBox);
			this.Controls.Add(this.bottomPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MirrorForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Form_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.livePictureBox)).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
