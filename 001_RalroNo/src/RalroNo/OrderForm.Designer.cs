namespace RalroNo
{
    partial class OrderForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                reportPictureBox.Image?.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.reportPanel = new System.Windows.Forms.Panel();
            this.reportPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.xmlFileLabel = new System.Windows.Forms.Label();
            this.xmlFileTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.reportPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportPictureBox)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportPanel
            // 
            this.reportPanel.AutoScroll = true;
            this.reportPanel.BackColor = System.Drawing.Color.DimGray;
            this.reportPanel.Controls.Add(this.reportPictureBox);
            this.reportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportPanel.Location = new System.Drawing.Point(0, 0);
            this.reportPanel.Name = "reportPanel";
            this.reportPanel.Size = new System.Drawing.Size(1024, 760);
            this.reportPanel.TabIndex = 1;
            // 
            // reportPictureBox
            // 
            this.reportPictureBox.Location = new System.Drawing.Point(8, 8);
            this.reportPictureBox.Name = "reportPictureBox";
            this.reportPictureBox.Size = new System.Drawing.Size(992, 1403);
            this.reportPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.reportPictureBox.TabIndex = 0;
            this.reportPictureBox.TabStop = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.xmlFileLabel);
            this.bottomPanel.Controls.Add(this.xmlFileTextBox);
            this.bottomPanel.Controls.Add(this.saveButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 760);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1024, 48);
            this.bottomPanel.TabIndex = 0;
            // 
            // xmlFileLabel
            // 
            this.xmlFileLabel.AutoSize = true;
            this.xmlFileLabel.Location = new System.Drawing.Point(12, 16);
            this.xmlFileLabel.Name = "xmlFileLabel";
            this.xmlFileLabel.Size = new System.Drawing.Size(70, 15);
            this.xmlFileLabel.TabIndex = 3;
            this.xmlFileLabel.Text = "Export file:";
            // 
            // xmlFileTextBox
            // 
            this.xmlFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xmlFileTextBox.Location = new System.Drawing.Point(92, 12);
            this.xmlFileTextBox.Name = "xmlFileTextBox";
            this.xmlFileTextBox.ReadOnly = true;
            this.xmlFileTextBox.Size = new System.Drawing.Size(720, 23);
            this.xmlFileTextBox.TabIndex = 2;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(826, 9);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(88, 30);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save...";
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(924, 9);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(88, 30);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // OrderForm
            // 
            this.AcceptButton = this.closeButton;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(1024, 808);
            this.Controls.Add(this.reportPanel);
            this.Controls.Add(this.bottomPanel);
            this.MinimizeBox = false;
            this.Name = "OrderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.reportPanel.ResumeLayout(false);
            this.reportPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportPictureBox)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel reportPanel;
        private System.Windows.Forms.PictureBox reportPictureBox;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label xmlFileLabel;
        private System.Windows.Forms.TextBox xmlFileTextBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button closeButton;
    }
}
