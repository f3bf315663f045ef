using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalroNo
{
    partial class ImageForm
    {
        PictureBox pictureBox;
        TextBox fileTextBox;
        Button browseButton;
        Button okButton;
        Button cancelButton;
        OpenFileDialog openFileDialog;

        void InitializeComponent()
        {
            pictureBox = new PictureBox();
            fileTextBox = new TextBox();
            browseButton = new Button();
            okButton = new Button();
            cancelButton = new Button();
            openFileDialog = new OpenFileDialog();
            ((ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();

            // pictureBox
            pictureBox.BackColor = Color.White;
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.Location = new Point(12, 12);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(460, 260);
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.TabStop = false;

            // fileTextBox
            fileTextBox.Location = new Point(12, 284);
            fileTextBox.Name = "fileTextBox";
            fileTextBox.Size = new Size(360, 24);
            fileTextBox.TabIndex = 0;
            fileTextBox.TextChanged += FileTextBox_TextChanged;

            // browseButton
            browseButton.Location = new Point(378, 281);
            browseButton.Name = "browseButton";
            browseButton.Size = new Size(94, 30);
            browseButton.TabIndex = 1;
            browseButton.Text = "Browse...";
            browseButton.UseVisualStyleBackColor = true;
            browseButton.Click += BrowseButton_Click;

            // okButton
            okButton.DialogResult = DialogResult.OK;
            okButton.Enabled = false;
            okButton.Location = new Point(280, 324);
            okButton.Name = "okButton";
            okButton.Size = new Size(94, 32);
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;

            // cancelButton
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(378, 324);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(94, 32);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;

            // openFileDialog
            openFileDialog.Filter = "All Formats|*.bmp;*.png;*.jpg;*.jpeg";

            // ImageForm
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(484, 368);
            Controls.Add(pictureBox);
            Controls.Add(fileTextBox);
            Controls.Add(browseButton);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImageForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Image";
            ((ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
