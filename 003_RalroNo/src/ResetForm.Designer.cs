using RalroNo.Properties;

namespace RalroNo
{
	partial class ResetForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Label doneLabel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Button resetButton;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetForm));
			this.messageLabel = new System.Windows.Forms.Label();
			this.doneLabel = new System.Windows.Forms.Label();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.resetButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			resources.ApplyResources(this.messageLabel, "messageLabel");
			this.messageLabel.Name = "messageLabel";
			// 
			// doneLabel
			// 
			resources.ApplyResources(this.doneLabel, "doneLabel");
			this.doneLabel.Name = "doneLabel";
			// 
			// bottomPanel
			// 
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.Controls.Add(this.resetButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Name = "bottomPanel";
			// 
			// resetButton
			// 
			resources.ApplyResources(this.resetButton, "resetButton");
			this.resetButton.Image = global::RalroNo.Properties.Resources.Reset;
			this.resetButton.Name = "resetButton";
			this.resetButton.UseVisualStyleBackColor = true;
			this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Image = global::RalroNo.Properties.Resources.Close3;
			this.closeButton.Name = "closeButton";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// ResetForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.closeButton;
			this.ControlBox = false;
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.doneLabel);
			this.Controls.Add(this.bottomPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ResetForm";
			this.ShowInTaskbar = false;
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
