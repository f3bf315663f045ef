using RalroNo.Properties;

namespace RalroNo
{
	partial class SuppliersForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView suppliersDataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn phoneColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn emailColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn webColumn;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button saveButton;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuppliersForm));
			this.suppliersDataGridView = new System.Windows.Forms.DataGridView();
			this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.phoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.webColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.addButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.suppliersDataGridView)).BeginInit();
			this.bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// suppliersDataGridView
			// 
			resources.ApplyResources(this.suppliersDataGridView, "suppliersDataGridView");
			this.suppliersDataGridView.AllowUserToAddRows = false;
			this.suppliersDataGridView.AllowUserToDeleteRows = false;
			this.suppliersDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.suppliersDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.suppliersDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.suppliersDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.nameColumn,
			this.phoneColumn,
			this.emailColumn,
			this.webColumn});
			this.suppliersDataGridView.Name = "suppliersDataGridView";
			this.suppliersDataGridView.RowHeadersWidth = 24;
			// 
			// nameColumn
			// 
			this.nameColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.nameColumn, "nameColumn");
			this.nameColumn.Name = "nameColumn";
			// 
			// phoneColumn
			// 
			this.phoneColumn.DataPropertyName = "Phone";
			resources.ApplyResources(this.phoneColumn, "phoneColumn");
			this.phoneColumn.Name = "phoneColumn";
			// 
			// emailColumn
			// 
			this.emailColumn.DataPropertyName = "Email";
			resources.ApplyResources(this.emailColumn, "emailColumn");
			this.emailColumn.Name = "emailColumn";
			// 
			// webColumn
			// 
			this.webColumn.DataPropertyName = "Web";
			resources.ApplyResources(this.webColumn, "webColumn");
			this.webColumn.Name = "webColumn";
			// 
			// bottomPanel
			// 
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.Controls.Add(this.addButton);
			this.bottomPanel.Controls.Add(this.deleteButton);
			this.bottomPanel.Controls.Add(this.saveButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Name = "bottomPanel";
			// 
			// addButton
			// 
			resources.ApplyResources(this.addButton, "addButton");
			this.addButton.Image = global::RalroNo.Properties.Resources.Add;
			this.addButton.Name = "addButton";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// deleteButton
			// 
			resources.ApplyResources(this.deleteButton, "deleteButton");
			this.deleteButton.Image = global::RalroNo.Properties.Resources.Delete;
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// saveButton
			// 
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.Name = "saveButton";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Image = global::RalroNo.Properties.Resources.Close3;
			this.closeButton.Name = "closeButton";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// SuppliersForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.closeButton;
			this.ControlBox = false;
			this.Controls.Add(this.suppliersDataGridView);
			this.Controls.Add(this.bottomPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SuppliersForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.suppliersDataGridView)).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
