namespace RalroNo
{
    partial class ViewerForm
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
            this.pagesPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.textBox = new System.Windows.Forms.TextBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.fileLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pagesPanel
            // 
            this.pagesPanel.AutoScroll = true;
            this.pagesPanel.BackColor = System.Drawing.Color.DimGray;
            this.pagesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagesPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pagesPanel.Location = new System.Drawing.Point(0, 0);
            this.pagesPanel.Name = "pagesPanel";
            this.pagesPanel.Padding = new System.Windows.Forms.Padding(8);
            this.pagesPanel.Size = new System.Drawing.Size(900, 812);
            this.pagesPanel.TabIndex = 0;
            this.pagesPanel.WrapContents = false;
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10F);
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox.Size = new System.Drawing.Size(900, 812);
            this.textBox.TabIndex = 1;
            this.textBox.Visible = false;
            this.textBox.WordWrap = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.fileLabel);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 812);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(900, 48);
            this.bottomPanel.TabIndex = 2;
            // 
            // fileLabel
            // 
            this.fileLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fileLabel.AutoEllipsis = true;
            this.fileLabel.Location = new System.Drawing.Point(12, 14);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(750, 20);
            this.fileLabel.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(776, 7);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(112, 34);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // ViewerForm
            // 
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(900, 860);
            this.Controls.Add(this.pagesPanel);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.bottomPanel);
            this.MinimizeBox = false;
            this.Name = "ViewerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ViewerForm_FormClosed);
            this.Load += new System.EventHandler(this.ViewerForm_Load);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.FlowLayoutPanel pagesPanel;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label fileLabel;
        private System.Windows.Forms.Button closeButton;
    }
}
