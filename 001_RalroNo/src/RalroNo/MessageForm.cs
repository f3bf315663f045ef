/*
 * A fixed-size dialog with a details list of numbered descriptions above a bottom panel holding a
 * single close button, laid out in InitializeComponent.
 */
using System.Collections.Generic;

using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Provides a custom form to display a list of messages.
    /// </summary>
    public class MessageForm : Form
    {
        #region Private Variables

        /// <summary>
        /// Disposed with the form in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel bottomPanel;

        /// <summary>
        /// Its DialogResult is Cancel and it is the form's CancelButton, so clicking it or pressing
        /// Escape closes a modal MessageForm with Cancel.
        /// </summary>
        private Button closeButton;

        /// <summary>
        /// Details view with a "#" column and a 450-wide "Description" column; full-row selection
        /// stays visible when the list loses focus.
        /// </summary>
        private ListView listView;

        private ColumnHeader numberColumnHeader;

        private ColumnHeader descColumnHeader;

        #endregion

        #region Public Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageForm" /> class.
        /// </summary>
        public MessageForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Methods (Operating Sytem)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">If true, managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the form components.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.numberColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.descColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 301);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(584, 60);
            this.bottomPanel.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.closeButton.Location = new System.Drawing.Point(454, 10);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(120, 40);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            this.closeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.closeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.numberColumnHeader,
            this.descColumnHeader});
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(8, 8);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(568, 287);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // numberColumnHeader
            // 
            this.numberColumnHeader.Text = "#";
            // 
            // descColumnHeader
            // 
            this.descColumnHeader.Text = "Description";
            this.descColumnHeader.Width = 450;
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.ControlBox = false;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message";
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
