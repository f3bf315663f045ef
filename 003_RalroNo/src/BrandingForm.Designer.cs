using RalroNo.Properties;

namespace RalroNo
{
	partial class BrandingForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage modelsTabPage;
		private System.Windows.Forms.TabPage marketingTabPage;
		private System.Windows.Forms.TabPage socialTabPage;
		private System.Windows.Forms.TabPage customTabPage;
		private System.Windows.Forms.Label categoriesLabel;
		private System.Windows.Forms.DataGridView categoriesDataGridView;
		private System.Windows.Forms.Button addCategoryButton;
		private System.Windows.Forms.Label modelsLabel;
		private System.Windows.Forms.DataGridView modelsDataGridView;
		private System.Windows.Forms.Button addModelButton;
		private System.Windows.Forms.Label subModelsLabel;
		private System.Windows.Forms.DataGridView subModelsDataGridView;
		private System.Windows.Forms.Button addSubModelButton;
		private System.Windows.Forms.Label mktTypesLabel;
		private System.Windows.Forms.DataGridView mktTypesDataGridView;
		private System.Windows.Forms.Label mktItemsLabel;
		private System.Windows.Forms.DataGridView mktItemsDataGridView;
		private System.Windows.Forms.DataGridView socialDataGridView;
		private System.Windows.Forms.DataGridView customDataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn foregroundColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn backgroundColumn;
		private System.Windows.Forms.Label logoLabel;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Button logoButton;
		private System.Windows.Forms.Button defaultLogoButton;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Button importButton;
		private System.Windows.Forms.Button exportButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.BindingSource categoriesBindingSource;
		private System.Windows.Forms.BindingSource modelsBindingSource;
		private System.Windows.Forms.BindingSource subModelsBindingSource;
		private System.Windows.Forms.BindingSource mktTypesBindingSource;
		private System.Windows.Forms.BindingSource mktItemsBindingSource;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrandingForm));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.modelsTabPage = new System.Windows.Forms.TabPage();
			this.marketingTabPage = new System.Windows.Forms.TabPage();
			this.socialTabPage = new System.Windows.Forms.TabPage();
			this.customTabPage = new System.Windows.Forms.TabPage();
			this.categoriesLabel = new System.Windows.Forms.Label();
			this.categoriesDataGridView = new System.Windows.Forms.DataGridView();
			this.addCategoryButton = new System.Windows.Forms.Button();
			this.modelsLabel = new System.Windows.Forms.Label();
			this.modelsDataGridView = new System.Windows.Forms.DataGridView();
			this.addModelButton = new System.Windows.Forms.Button();
			this.subModelsLabel = new System.Windows.Forms.Label();
			this.subModelsDataGridView = new System.Windows.Forms.DataGridView();
			this.addSubModelButton = new System.Windows.Forms.Button();
			this.mktTypesLabel = new System.Windows.Forms.Label();
			this.mktTypesDataGridView = new System.Windows.Forms.DataGridView();
			this.mktItemsLabel = new System.Windows.Forms.Label();
			this.mktItemsDataGridView = new System.Windows.Forms.DataGridView();
			this.socialDataGridView = new System.Windows.Forms.DataGridView();
			this.customDataGridView = new System.Windows.Forms.DataGridView();
			this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.foregroundColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.backgroundColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.logoLabel = new System.Windows.Forms.Label();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.logoButton = new System.Windows.Forms.Button();
			this.defaultLogoButton = new System.Windows.Forms.Button();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.importButton = new System.Windows.Forms.Button();
			this.exportButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.categoriesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.modelsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.subModelsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.mktTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.mktItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tabControl.SuspendLayout();
			this.modelsTabPage.SuspendLayout();
			this.marketingTabPage.SuspendLayout();
			this.socialTabPage.SuspendLayout();
			this.customTabPage.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.categoriesDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.modelsDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.subModelsDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mktTypesDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mktItemsDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.socialDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.categoriesBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.modelsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.subModelsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mktTypesBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mktItemsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Controls.Add(this.modelsTabPage);
			this.tabControl.Controls.Add(this.marketingTabPage);
			this.tabControl.Controls.Add(this.socialTabPage);
			this.tabControl.Controls.Add(this.customTabPage);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			// 
			// modelsTabPage
			// 
			resources.ApplyResources(this.modelsTabPage, "modelsTabPage");
			this.modelsTabPage.Controls.Add(this.categoriesLabel);
			this.modelsTabPage.Controls.Add(this.categoriesDataGridView);
			this.modelsTabPage.Controls.Add(this.addCategoryButton);
			this.modelsTabPage.Controls.Add(this.modelsLabel);
			this.modelsTabPage.Controls.Add(this.modelsDataGridView);
			this.modelsTabPage.Controls.Add(this.addModelButton);
			this.modelsTabPage.Controls.Add(this.subModelsLabel);
			this.modelsTabPage.Controls.Add(this.subModelsDataGridView);
			this.modelsTabPage.Controls.Add(this.addSubModelButton);
			this.modelsTabPage.Name = "modelsTabPage";
			this.modelsTabPage.UseVisualStyleBackColor = true;
			// 
			// categoriesLabel
			// 
			resources.ApplyResources(this.categoriesLabel, "categoriesLabel");
			this.categoriesLabel.Name = "categoriesLabel";
			// 
			// categoriesDataGridView
			// 
			resources.ApplyResources(this.categoriesDataGridView, "categoriesDataGridView");
			this.categoriesDataGridView.AllowUserToAddRows = false;
			this.categoriesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.categoriesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.categoriesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.categoriesDataGridView.Name = "categoriesDataGridView";
			this.categoriesDataGridView.RowHeadersWidth = 24;
			// 
			// addCategoryButton
			// 
			resources.ApplyResources(this.addCategoryButton, "addCategoryButton");
			this.addCategoryButton.Name = "addCategoryButton";
			this.addCategoryButton.UseVisualStyleBackColor = true;
			this.addCategoryButton.Click += new System.EventHandler(this.AddCategoryButton_Click);
			// 
			// modelsLabel
			// 
			resources.ApplyResources(this.modelsLabel, "modelsLabel");
			this.modelsLabel.Name = "modelsLabel";
			// 
			// modelsDataGridView
			// 
			resources.ApplyResources(this.modelsDataGridView, "modelsDataGridView");
			this.modelsDataGridView.AllowUserToAddRows = false;
			this.modelsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.modelsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.modelsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.modelsDataGridView.Name = "modelsDataGridView";
			this.modelsDataGridView.RowHeadersWidth = 24;
			this.modelsDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.ModelsDataGridView_CellBeginEdit);
			// 
			// addModelButton
			// 
			resources.ApplyResources(this.addModelButton, "addModelButton");
			this.addModelButton.Name = "addModelButton";
			this.addModelButton.UseVisualStyleBackColor = true;
			this.addModelButton.Click += new System.EventHandler(this.AddModelButton_Click);
			// 
			// subModelsLabel
			// 
			resources.ApplyResources(this.subModelsLabel, "subModelsLabel");
			this.subModelsLabel.Name = "subModelsLabel";
			// 
			// subModelsDataGridView
			// 
			resources.ApplyResources(this.subModelsDataGridView, "subModelsDataGridView");
			this.subModelsDataGridView.AllowUserToAddRows = false;
			this.subModelsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.subModelsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.subModelsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.subModelsDataGridView.Name = "subModelsDataGridView";
			this.subModelsDataGridView.RowHeadersWidth = 24;
			// 
			// addSubModelButton
			// 
			resources.ApplyResources(this.addSubModelButton, "addSubModelButton");
			this.addSubModelButton.Name = "addSubModelButton";
			this.addSubModelButton.UseVisualStyleBackColor = true;
			this.addSubModelButton.Click += new System.EventHandler(this.AddSubModelButton_Click);
			// 
			// marketingTabPage
			// 
			resources.ApplyResources(this.marketingTabPage, "marketingTabPage");
			this.marketingTabPage.Controls.Add(this.mktTypesLabel);
			this.marketingTabPage.Controls.Add(this.mktTypesDataGridView);
			this.marketingTabPage.Controls.Add(this.mktItemsLabel);
			this.marketingTabPage.Controls.Add(this.mktItemsDataGridView);
			this.marketingTabPage.Name = "marketingTabPage";
			this.marketingTabPage.UseVisualStyleBackColor = true;
			// 
			// mktTypesLabel
			// 
			resources.ApplyResources(this.mktTypesLabel, "mktTypesLabel");
			this.mktTypesLabel.Name = "mktTypesLabel";
			// 
			// mktTypesDataGridView
			// 
			resources.ApplyResources(this.mktTypesDataGridView, "mktTypesDataGridView");
			this.mktTypesDataGridView.AllowUserToAddRows = false;
			this.mktTypesDataGridView.AllowUserToDeleteRows = false;
			this.mktTypesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.mktTypesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.mktTypesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mktTypesDataGridView.Name = "mktTypesDataGridView";
			this.mktTypesDataGridView.ReadOnly = true;
			this.mktTypesDataGridView.RowHeadersWidth = 24;
			// 
			// mktItemsLabel
			// 
			resources.ApplyResources(this.mktItemsLabel, "mktItemsLabel");
			this.mktItemsLabel.Name = "mktItemsLabel";
			// 
			// mktItemsDataGridView
			// 
			resources.ApplyResources(this.mktItemsDataGridView, "mktItemsDataGridView");
			this.mktItemsDataGridView.AllowUserToAddRows = false;
			this.mktItemsDataGridView.AllowUserToDeleteRows = false;
			this.mktItemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.mktItemsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.mktItemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mktItemsDataGridView.Name = "mktItemsDataGridView";
			this.mktItemsDataGridView.RowHeadersWidth = 24;
			this.mktItemsDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.MktItemsDataGridView_CellBeginEdit);
			// 
			// socialTabPage
			// 
			resources.ApplyResources(this.socialTabPage, "socialTabPage");
			this.socialTabPage.Controls.Add(this.socialDataGridView);
			this.socialTabPage.Name = "socialTabPage";
			this.socialTabPage.UseVisualStyleBackColor = true;
			// 
			// socialDataGridView
			// 
			resources.ApplyResources(this.socialDataGridView, "socialDataGridView");
			this.socialDataGridView.AllowUserToAddRows = false;
			this.socialDataGridView.AllowUserToDeleteRows = false;
			this.socialDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.socialDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.socialDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.socialDataGridView.Name = "socialDataGridView";
			this.socialDataGridView.RowHeadersWidth = 24;
			this.socialDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.SocialDataGridView_CellBeginEdit);
			// 
			// customTabPage
			// 
			resources.ApplyResources(this.customTabPage, "customTabPage");
			this.customTabPage.Controls.Add(this.customDataGridView);
			this.customTabPage.Controls.Add(this.logoLabel);
			this.customTabPage.Controls.Add(this.logoPictureBox);
			this.customTabPage.Controls.Add(this.logoButton);
			this.customTabPage.Controls.Add(this.defaultLogoButton);
			this.customTabPage.Name = "customTabPage";
			this.customTabPage.UseVisualStyleBackColor = true;
			// 
			// customDataGridView
			// 
			resources.ApplyResources(this.customDataGridView, "customDataGridView");
			this.customDataGridView.AllowUserToAddRows = false;
			this.customDataGridView.AllowUserToDeleteRows = false;
			this.customDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.customDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.customDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.customDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.idColumn,
			this.foregroundColumn,
			this.backgroundColumn});
			this.customDataGridView.Name = "customDataGridView";
			this.customDataGridView.RowHeadersWidth = 24;
			this.customDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CustomDataGridView_CellClick);
			this.customDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CustomDataGridView_CellFormatting);
			// 
			// idColumn
			// 
			this.idColumn.DataPropertyName = "ID";
			resources.ApplyResources(this.idColumn, "idColumn");
			this.idColumn.Name = "idColumn";
			this.idColumn.ReadOnly = true;
			// 
			// foregroundColumn
			// 
			resources.ApplyResources(this.foregroundColumn, "foregroundColumn");
			this.foregroundColumn.Name = "foregroundColumn";
			this.foregroundColumn.ReadOnly = true;
			// 
			// backgroundColumn
			// 
			resources.ApplyResources(this.backgroundColumn, "backgroundColumn");
			this.backgroundColumn.Name = "backgroundColumn";
			this.backgroundColumn.ReadOnly = true;
			// 
			// logoLabel
			// 
			resources.ApplyResources(this.logoLabel, "logoLabel");
			this.logoLabel.Name = "logoLabel";
			// 
			// logoPictureBox
			// 
			resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
			this.logoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.logoPictureBox.Name = "logoPictureBox";
			this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.logoPictureBox.TabStop = false;
			// 
			// logoButton
			// 
			resources.ApplyResources(this.logoButton, "logoButton");
			this.logoButton.Name = "logoButton";
			this.logoButton.UseVisualStyleBackColor = true;
			this.logoButton.Click += new System.EventHandler(this.LogoButton_Click);
			// 
			// defaultLogoButton
			// 
			resources.ApplyResources(this.defaultLogoButton, "defaultLogoButton");
			this.defaultLogoButton.Name = "defaultLogoButton";
			this.defaultLogoButton.UseVisualStyleBackColor = true;
			this.defaultLogoButton.Click += new System.EventHandler(this.DefaultLogoButton_Click);
			// 
			// modelsBindingSource
			// 
			this.modelsBindingSource.CurrentChanged += new System.EventHandler(this.ModelsBindingSource_CurrentChanged);
			// 
			// bottomPanel
			// 
			resources.ApplyResources(this.bottomPanel, "bottomPanel");
			this.bottomPanel.Controls.Add(this.importButton);
			this.bottomPanel.Controls.Add(this.exportButton);
			this.bottomPanel.Controls.Add(this.saveButton);
			this.bottomPanel.Controls.Add(this.closeButton);
			this.bottomPanel.Name = "bottomPanel";
			// 
			// importButton
			// 
			resources.ApplyResources(this.importButton, "importButton");
			this.importButton.Name = "importButton";
			this.importButton.UseVisualStyleBackColor = true;
			this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
			// 
			// exportButton
			// 
			resources.ApplyResources(this.exportButton, "exportButton");
			this.exportButton.Name = "exportButton";
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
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
			// BrandingForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.closeButton;
			this.ControlBox = false;
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.bottomPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BrandingForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.categoriesDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.modelsDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.subModelsDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mktTypesDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mktItemsDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.socialDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.categoriesBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.modelsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.subModelsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mktTypesBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mktItemsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.modelsTabPage.ResumeLayout(false);
			this.marketingTabPage.ResumeLayout(false);
			this.socialTabPage.ResumeLayout(false);
			this.customTabPage.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
