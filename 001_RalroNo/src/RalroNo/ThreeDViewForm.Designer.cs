namespace RalroNo
{
    partial class ThreeDViewForm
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
            this.viewPictureBox = new System.Windows.Forms.PictureBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.hintLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.viewPictureBox)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewPictureBox
            // 
            this.viewPictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.viewPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPictureBox.Location = new System.Drawing.Point(0, 0);
            this.viewPictureBox.Name = "viewPictureBox";
            this.viewPictureBox.Size = new System.Drawing.Size(900, 552);
            this.viewPictureBox.TabIndex = 0;
            this.viewPictureBox.TabStop = false;
            this.viewPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewPictureBox_Paint);
            this.viewPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewPictureBox_MouseDown);
            this.viewPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewPictureBox_MouseMove);
            this.viewPictureBox.Resize += new System.EventHandler(this.ViewPictureBox_Resize);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.hintLabel);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 552);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(900, 48);
            this.bottomPanel.TabIndex = 1;
            // 
            // hintLabel
            // 
            this.hintLabel.Location = new System.Drawing.Point(12, 14);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(600, 20);
            this.hintLabel.TabIndex = 0;
            this.hintLabel.Text = "Drag to turn the lenses, use the wheel to zoom.";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(776, 7);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(112, 34);
            this.closeButton.TabIndex = 1;
            this.closeButton.TabStop = false;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // ThreeDViewForm
            // 
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.viewPictureBox);
            this.Controls.Add(this.bottomPanel);
            this.MinimizeBox = false;
            this.Name = "ThreeDViewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lenses in 3D";
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Form_MouseWheel);
            ((System.ComponentModel.ISupportInitialize)(this.viewPictureBox)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.PictureBox viewPictureBox;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label hintLabel;
        private System.Windows.Forms.Button closeButton;
    }
}
