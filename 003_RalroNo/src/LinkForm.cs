/*
 * Dialog that shows the stored account's license serial, as text and as a QR code, on load and
 * whenever qrPictureBox is clicked. Clicking either store picture swaps in a QR code for a fixed
 * store address instead. Each new code image replaces the previous one, which is disposed first.
 */
using System;
using System.Windows.Forms;
using Zen.Barcode;
using CoreLib.Controls;
using System.Drawing;

namespace RalroNo
{
    public class LinkForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel bottomPanel;
        private Button okButton;
        private PictureBox qrCodePictureBox;
        private PictureBox playStorePictureBox;
        private PictureBox appStorePictureBox;
        private TextBox textBoxInstructions;
        private PictureBox qrPictureBox;
        private TextBox keyTextBox;

        public LinkForm()
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            ShowLicense();
        }

        /// <summary>
        /// Both store pictures share this handler, and the sender picks the address. The serial
        /// text is cleared so it doesn't sit beside a code that isn't the serial.
        /// </summary>
        private void StorePictureBox_Click(object sender, EventArgs e)
        {
            if (sender == appStorePictureBox)
            {
                keyTextBox.Text = string.Empty;
                qrCodePictureBox.Image?.Dispose();
                qrCodePictureBox.Image = BarcodeDrawFactory.CodeQr.Draw("https://apps.apple.com/app/sample-app/id1000000000", 10);
            }
            else if (sender == playStorePictureBox)
            {
                keyTextBox.Text = string.Empty;
                qrCodePictureBox.Image?.Dispose();
                qrCodePictureBox.Image = BarcodeDrawFactory.CodeQr.Draw("https://play.google.com/store/apps/details?id=com.example.mobile", 10);
            }
        }

        private void QrPictureBox_Click(object sender, EventArgs e)
        {
            ShowLicense();
        }

        private void ShowLicense()
        {
            var account = new Account();
            // With no serial, or no stored account, the picture and text are left unchanged, so
            // they stay blank when the form first opens.
            if (!String.IsNullOrEmpty(account.AccountData?.License.Serial))
            {
                keyTextBox.Text = account.AccountData.License.Serial;
                qrCodePictureBox.Image?.Dispose();
                qrCodePictureBox.Image = BarcodeDrawFactory.CodeQr.Draw(account.AccountData.License.Serial, 10);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// okButton returns Cancel and is the form's CancelButton, so both it and the Escape key
        /// close the dialog. With ControlBox off there is no title-bar close.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkForm));
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.qrCodePictureBox = new System.Windows.Forms.PictureBox();
            this.playStorePictureBox = new System.Windows.Forms.PictureBox();
            this.appStorePictureBox = new System.Windows.Forms.PictureBox();
            this.textBoxInstructions = new System.Windows.Forms.TextBox();
            this.qrPictureBox = new System.Windows.Forms.PictureBox();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qrCodePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playStorePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appStorePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Name = "bottomPanel";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // qrCodePictureBox
            // 
            resources.ApplyResources(this.qrCodePictureBox, "qrCodePictureBox");
            this.qrCodePictureBox.Name = "qrCodePictureBox";
            this.qrCodePictureBox.TabStop = false;
            // 
            // playStorePictureBox
            // 
            resources.ApplyResources(this.playStorePictureBox, "playStorePictureBox");
            this.playStorePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.playStorePictureBox.Name = "playStorePictureBox";
            this.playStorePictureBox.TabStop = false;
            this.playStorePictureBox.Click += new System.EventHandler(this.StorePictureBox_Click);
            // 
            // appStorePictureBox
            // 
            resources.ApplyResources(this.appStorePictureBox, "appStorePictureBox");
            this.appStorePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.appStorePictureBox.Name = "appStorePictureBox";
            this.appStorePictureBox.TabStop = false;
            this.appStorePictureBox.Click += new System.EventHandler(this.StorePictureBox_Click);
            // 
            // textBoxInstructions
            // 
            resources.ApplyResources(this.textBoxInstructions, "textBoxInstructions");
            this.textBoxInstructions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInstructions.Name = "textBoxInstructions";
            this.textBoxInstructions.ReadOnly = true;
            this.textBoxInstructions.TabStop = false;
            // 
            // qrPictureBox
            // 
            resources.ApplyResources(this.qrPictureBox, "qrPictureBox");
            this.qrPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.qrPictureBox.Name = "qrPictureBox";
            this.qrPictureBox.TabStop = false;
            this.qrPictureBox.Click += new System.EventHandler(this.QrPictureBox_Click);
            // 
            // keyTextBox
            // 
            resources.ApplyResources(this.keyTextBox, "keyTextBox");
            this.keyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.ReadOnly = true;
            this.keyTextBox.TabStop = false;
            // 
            // Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.qrPictureBox);
            this.Controls.Add(this.textBoxInstructions);
            this.Controls.Add(this.qrCodePictureBox);
            this.Controls.Add(this.playStorePictureBox);
            this.Controls.Add(this.appStorePictureBox);
            this.Controls.Add(this.bottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LinkForm";
            this.ShowInTaskbar = false;
            this.CancelButton = okButton;
            this.ControlBox = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qrCodePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playStorePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appStorePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
