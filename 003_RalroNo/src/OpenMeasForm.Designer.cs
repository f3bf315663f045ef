using RalroNo.Properties;

namespace RalroNo
{
	partial class OpenMeasForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.DataGridView custDataGridView;
    private System.Windows.Forms.Label custLabel;
    private System.Windows.Forms.Button deleteCustButton;
    private System.Windows.Forms.Button editCustButton;
    private System.Windows.Forms.Button newCustButton;
    private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn lastNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn firstNameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn genderColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn professionColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn docNumColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn dobColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn addressColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn cityColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn zipColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn stateColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn countryColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn phoneColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn mobileColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn emailColumn;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private Core.ButtonTextBox searchTextBox;
    private System.Windows.Forms.Label measLabel;
    private System.Windows.Forms.DataGridView measDataGridView;
    private System.Windows.Forms.DataGridViewTextBoxColumn dateColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn jobColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn appColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn alignmentColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn rightSPHColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn leftSPHColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn rightCYLColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn leftCYLColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn rightADDColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn leftADDColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn rightIPDColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn leftIPDColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn rightSEGHTColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn leftSEGHTColumn;
    private System.Windows.Forms.Button deleteMeasButton;
    private System.Windows.Forms.CheckBox myStoreCheckBox;
		
		#region Windows Forms Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenMeasForm));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
      this.custDataGridView = new System.Windows.Forms.DataGridView();
      this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.lastNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.firstNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.genderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.professionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.docNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dobColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.zipColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.stateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.countryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.phoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.mobileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.custLabel = new System.Windows.Forms.Label();
      this.deleteCustButton = new System.Windows.Forms.Button();
      this.editCustButton = new System.Windows.Forms.Button();
      this.newCustButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.measLabel = new System.Windows.Forms.Label();
      this.measDataGridView = new System.Windows.Forms.DataGridView();
      this.dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.jobColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.alignmentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.rightSPHColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.leftSPHColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.rightCYLColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.leftCYLColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.rightADDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.leftADDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.rightIPDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.leftIPDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.rightSEGHTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.leftSEGHTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.appColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.deleteMeasButton = new System.Windows.Forms.Button();
      this.myStoreCheckBox = new System.Windows.Forms.CheckBox();
      this.searchTextBox = new Core.ButtonTextBox();
      ((System.ComponentModel.ISupportInitialize)(this.custDataGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.measDataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // custDataGridView
      // 
      this.custDataGridView.AllowUserToAddRows = false;
      this.custDataGridView.AllowUserToDeleteRows = false;
      this.custDataGridView.AllowUserToResizeRows = false;
      this.custDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.custDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.lastNameColumn,
            this.firstNameColumn,
            this.genderColumn,
            this.professionColumn,
            this.docNumColumn,
            this.dobColumn,
            this.addressColumn,
            this.cityColumn,
            this.zipColumn,
            this.stateColumn,
            this.countryColumn,
            this.phoneColumn,
            this.mobileColumn,
            this.emailColumn});
      resources.ApplyResources(this.custDataGridView, "custDataGridView");
      this.custDataGridView.MultiSelect = false;
      this.custDataGridView.Name = "custDataGridView";
      this.custDataGridView.ReadOnly = true;
      this.custDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.custDataGridView.ShowEditingIcon = false;
      this.custDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CustDataGridView_CellFormatting);
      this.custDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.CustDataGridView_DataError);
      this.custDataGridView.SelectionChanged += new System.EventHandler(this.CustDataGridView_SelectionChanged);
      this.custDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustDataGridView_KeyDown);
      // 
      // idColumn
      // 
      this.idColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.idColumn.DataPropertyName = "CustNumber";
      resources.ApplyResources(this.idColumn, "idColumn");
      this.idColumn.Name = "idColumn";
      this.idColumn.ReadOnly = true;
      // 
      // lastNameColumn
      // 
      this.lastNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.lastNameColumn.DataPropertyName = "LastName";
      resources.ApplyResources(this.lastNameColumn, "lastNameColumn");
      this.lastNameColumn.Name = "lastNameColumn";
      this.lastNameColumn.ReadOnly = true;
      // 
      // firstNameColumn
      // 
      this.firstNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.firstNameColumn.DataPropertyName = "FirstName";
      resources.ApplyResources(this.firstNameColumn, "firstNameColumn");
      this.firstNameColumn.Name = "firstNameColumn";
      this.firstNameColumn.ReadOnly = true;
      // 
      // genderColumn
      // 
      this.genderColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.genderColumn.DataPropertyName = "GenderID";
      resources.ApplyResources(this.genderColumn, "genderColumn");
      this.genderColumn.Name = "genderColumn";
      this.genderColumn.ReadOnly = true;
      // 
      // professionColumn
      // 
      this.professionColumn.DataPropertyName = "Profession";
      resources.ApplyResources(this.professionColumn, "professionColumn");
      this.professionColumn.Name = "professionColumn";
      this.professionColumn.ReadOnly = true;
      // 
      // docNumColumn
      // 
      this.docNumColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.docNumColumn.DataPropertyName = "DocNum";
      resources.ApplyResources(this.docNumColumn, "docNumColumn");
      this.docNumColumn.Name = "docNumColumn";
      this.docNumColumn.ReadOnly = true;
      // 
      // dobColumn
      // 
      this.dobColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.dobColumn.DataPropertyName = "DOB";
      resources.ApplyResources(this.dobColumn, "dobColumn");
      this.dobColumn.Name = "dobColumn";
      this.dobColumn.ReadOnly = true;
      // 
      // addressColumn
      // 
      this.addressColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.addressColumn.DataPropertyName = "Address";
      resources.ApplyResources(this.addressColumn, "addressColumn");
      this.addressColumn.Name = "addressColumn";
      this.addressColumn.ReadOnly = true;
      // 
      // cityColumn
      // 
      this.cityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.cityColumn.DataPropertyName = "City";
      resources.ApplyResources(this.cityColumn, "cityColumn");
      this.cityColumn.Name = "cityColumn";
      this.cityColumn.ReadOnly = true;
      // 
      // zipColumn
      // 
      this.zipColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.zipColumn.DataPropertyName = "ZIP";
      resources.ApplyResources(this.zipColumn, "zipColumn");
      this.zipColumn.Name = "zipColumn";
      this.zipColumn.ReadOnly = true;
      // 
      // stateColumn
      // 
      this.stateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.stateColumn.DataPropertyName = "State";
      resources.ApplyResources(this.stateColumn, "stateColumn");
      this.stateColumn.Name = "stateColumn";
      this.stateColumn.ReadOnly = true;
      // 
      // countryColumn
      // 
      this.countryColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.countryColumn.DataPropertyName = "Country";
      resources.ApplyResources(this.countryColumn, "countryColumn");
      this.countryColumn.Name = "countryColumn";
      this.countryColumn.ReadOnly = true;
      // 
      // phoneColumn
      // 
      this.phoneColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.phoneColumn.DataPropertyName = "Phone";
      resources.ApplyResources(this.phoneColumn, "phoneColumn");
      this.phoneColumn.Name = "phoneColumn";
      this.phoneColumn.ReadOnly = true;
      // 
      // mobileColumn
      // 
      this.mobileColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.mobileColumn.DataPropertyName = "Mobile";
      resources.ApplyResources(this.mobileColumn, "mobileColumn");
      this.mobileColumn.Name = "mobileColumn";
      this.mobileColumn.ReadOnly = true;
      // 
      // emailColumn
      // 
      this.emailColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.emailColumn.DataPropertyName = "EMail";
      resources.ApplyResources(this.emailColumn, "emailColumn");
      this.emailColumn.Name = "emailColumn";
      this.emailColumn.ReadOnly = true;
      // 
      // custLabel
      // 
      resources.ApplyResources(this.custLabel, "custLabel");
      this.custLabel.Name = "custLabel";
      // 
      // deleteCustButton
      // 
      resources.ApplyResources(this.deleteCustButton, "deleteCustButton");
      this.deleteCustButton.Image = global::RalroNo.Properties.Resources.Delete;
      this.deleteCustButton.Name = "deleteCustButton";
      this.deleteCustButton.TabStop = false;
      this.deleteCustButton.UseVisualStyleBackColor = true;
      this.deleteCustButton.Click += new System.EventHandler(this.DeleteCustButton_Click);
      // 
      // editCustButton
      // 
      resources.ApplyResources(this.editCustButton, "editCustButton");
      this.editCustButton.Image = global::RalroNo.Properties.Resources.Edit;
      this.editCustButton.Name = "editCustButton";
      this.editCustButton.TabStop = false;
      this.editCustButton.UseVisualStyleBackColor = true;
      this.editCustButton.Click += new System.EventHandler(this.EditCustButton_Click);
      // 
      // newCustButton
      // 
      resources.ApplyResources(this.newCustButton, "newCustButton");
      this.newCustButton.Image = global::RalroNo.Properties.Resources.CustNew;
      this.newCustButton.Name = "newCustButton";
      this.newCustButton.TabStop = false;
      this.newCustButton.UseVisualStyleBackColor = true;
      this.newCustButton.Click += new System.EventHandler(this.NewCustButton_Click);
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Image = global::RalroNo.Properties.Resources.Accept2;
      this.okButton.Name = "okButton";
      this.okButton.UseVisualStyleBackColor = true;
      // 
      // cancelButton
      // 
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.UseVisualStyleBackColor = true;
      // 
      // measLabel
      // 
      resources.ApplyResources(this.measLabel, "measLabel");
      this.measLabel.Name = "measLabel";
      // 
      // measDataGridView
      // 
      this.measDataGridView.AllowUserToAddRows = false;
      this.measDataGridView.AllowUserToDeleteRows = false;
      this.measDataGridView.AllowUserToResizeRows = false;
      this.measDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.measDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateColumn,
            this.jobColumn,
            this.alignmentColumn,
            this.rightSPHColumn,
            this.leftSPHColumn,
            this.rightCYLColumn,
            this.leftCYLColumn,
            this.rightADDColumn,
            this.leftADDColumn,
            this.rightIPDColumn,
            this.leftIPDColumn,
            this.rightSEGHTColumn,
            this.leftSEGHTColumn,
            this.appColumn});
      resources.ApplyResources(this.measDataGridView, "measDataGridView");
      this.measDataGridView.MultiSelect = false;
      this.measDataGridView.Name = "measDataGridView";
      this.measDataGridView.ReadOnly = true;
      this.measDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.measDataGridView.ShowEditingIcon = false;
      this.measDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MeasDataGridView_CellDoubleClick);
      this.measDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.MeasDataGridView_CellFormatting);
      this.measDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.MeasDataGridView_DataError);
      this.measDataGridView.SelectionChanged += new System.EventHandler(this.MeasDataGridView_SelectionChanged);
      this.measDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MeasDataGridView_KeyDown);
      // 
      // dateColumn
      // 
      this.dateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.dateColumn.DataPropertyName = "MeasureDate";
      resources.ApplyResources(this.dateColumn, "dateColumn");
      this.dateColumn.Name = "dateColumn";
      this.dateColumn.ReadOnly = true;
      // 
      // jobColumn
      // 
      this.jobColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.jobColumn.DataPropertyName = "UniqueMeasureID";
      resources.ApplyResources(this.jobColumn, "jobColumn");
      this.jobColumn.Name = "jobColumn";
      this.jobColumn.ReadOnly = true;
      // 
      // alignmentColumn
      // 
      this.alignmentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.alignmentColumn.DataPropertyName = "Alignment";
      resources.ApplyResources(this.alignmentColumn, "alignmentColumn");
      this.alignmentColumn.Name = "alignmentColumn";
      this.alignmentColumn.ReadOnly = true;
      // 
      // rightSPHColumn
      // 
      this.rightSPHColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.rightSPHColumn.DataPropertyName = "RightSPH";
      dataGridViewCellStyle1.Format = "N2";
      dataGridViewCellStyle1.NullValue = null;
      this.rightSPHColumn.DefaultCellStyle = dataGridViewCellStyle1;
      resources.ApplyResources(this.rightSPHColumn, "rightSPHColumn");
      this.rightSPHColumn.Name = "rightSPHColumn";
      this.rightSPHColumn.ReadOnly = true;
      // 
      // leftSPHColumn
      // 
      this.leftSPHColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.leftSPHColumn.DataPropertyName = "LeftSPH";
      dataGridViewCellStyle2.Format = "N2";
      this.leftSPHColumn.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources(this.leftSPHColumn, "leftSPHColumn");
      this.leftSPHColumn.Name = "leftSPHColumn";
      this.leftSPHColumn.ReadOnly = true;
      // 
      // rightCYLColumn
      // 
      this.rightCYLColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.rightCYLColumn.DataPropertyName = "RightCYL";
      dataGridViewCellStyle3.Format = "N2";
      this.rightCYLColumn.DefaultCellStyle = dataGridViewCellStyle3;
      resources.ApplyResources(this.rightCYLColumn, "rightCYLColumn");
      this.rightCYLColumn.Name = "rightCYLColumn";
      this.rightCYLColumn.ReadOnly = true;
      // 
      // leftCYLColumn
      // 
      this.leftCYLColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.leftCYLColumn.DataPropertyName = "LeftCYL";
      dataGridViewCellStyle4.Format = "N2";
      this.leftCYLColumn.DefaultCellStyle = dataGridViewCellStyle4;
      resources.ApplyResources(this.leftCYLColumn, "leftCYLColumn");
      this.leftCYLColumn.Name = "leftCYLColumn";
      this.leftCYLColumn.ReadOnly = true;
      // 
      // rightADDColumn
      // 
      this.rightADDColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.rightADDColumn.DataPropertyName = "RightADD";
      dataGridViewCellStyle5.Format = "N2";
      this.rightADDColumn.DefaultCellStyle = dataGridViewCellStyle5;
      resources.ApplyResources(this.rightADDColumn, "rightADDColumn");
      this.rightADDColumn.Name = "rightADDColumn";
      this.rightADDColumn.ReadOnly = true;
      // 
      // leftADDColumn
      // 
      this.leftADDColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.leftADDColumn.DataPropertyName = "LeftADD";
      dataGridViewCellStyle6.Format = "N2";
      this.leftADDColumn.DefaultCellStyle = dataGridViewCellStyle6;
      resources.ApplyResources(this.leftADDColumn, "leftADDColumn");
      this.leftADDColumn.Name = "leftADDColumn";
      this.leftADDColumn.ReadOnly = true;
      // 
      // rightIPDColumn
      // 
      this.rightIPDColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.rightIPDColumn.DataPropertyName = "rightIPD";
      dataGridViewCellStyle7.Format = "N1";
      this.rightIPDColumn.DefaultCellStyle = dataGridViewCellStyle7;
      resources.ApplyResources(this.rightIPDColumn, "rightIPDColumn");
      this.rightIPDColumn.Name = "rightIPDColumn";
      this.rightIPDColumn.ReadOnly = true;
      // 
      // leftIPDColumn
      // 
      this.leftIPDColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.leftIPDColumn.DataPropertyName = "leftIPD";
      dataGridViewCellStyle8.Format = "N1";
      this.leftIPDColumn.DefaultCellStyle = dataGridViewCellStyle8;
      resources.ApplyResources(this.leftIPDColumn, "leftIPDColumn");
      this.leftIPDColumn.Name = "leftIPDColumn";
      this.leftIPDColumn.ReadOnly = true;
      // 
      // rightSEGHTColumn
      // 
      this.rightSEGHTColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.rightSEGHTColumn.DataPropertyName = "rightSEGHT";
      dataGridViewCellStyle9.Format = "N1";
      this.rightSEGHTColumn.DefaultCellStyle = dataGridViewCellStyle9;
      resources.ApplyResources(this.rightSEGHTColumn, "rightSEGHTColumn");
      this.rightSEGHTColumn.Name = "rightSEGHTColumn";
      this.rightSEGHTColumn.ReadOnly = true;
      // 
      // leftSEGHTColumn
      // 
      this.leftSEGHTColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.leftSEGHTColumn.DataPropertyName = "leftSEGHT";
      dataGridViewCellStyle10.Format = "N1";
      this.leftSEGHTColumn.DefaultCellStyle = dataGridViewCellStyle10;
      resources.ApplyResources(this.leftSEGHTColumn, "leftSEGHTColumn");
      this.leftSEGHTColumn.Name = "leftSEGHTColumn";
      this.leftSEGHTColumn.ReadOnly = true;
      // 
      // appColumn
      // 
      this.appColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.appColumn.DataPropertyName = "App";
      resources.ApplyResources(this.appColumn, "appColumn");
      this.appColumn.Name = "appColumn";
      this.appColumn.ReadOnly = true;
      // 
      // deleteMeasButton
      // 
      resources.ApplyResources(this.deleteMeasButton, "deleteMeasButton");
      this.deleteMeasButton.Image = global::RalroNo.Properties.Resources.Delete;
      this.deleteMeasButton.Name = "deleteMeasButton";
      this.deleteMeasButton.TabStop = false;
      this.deleteMeasButton.UseVisualStyleBackColor = true;
      this.deleteMeasButton.Click += new System.EventHandler(this.DeleteMeasButton_Click);
      // 
      // myStoreCheckBox
      // 
      resources.ApplyResources(this.myStoreCheckBox, "myStoreCheckBox");
      this.myStoreCheckBox.Name = "myStoreCheckBox";
      this.myStoreCheckBox.UseVisualStyleBackColor = true;
      this.myStoreCheckBox.CheckedChanged += new System.EventHandler(this.MyStoreCheckBox_CheckedChanged);
      // 
      // searchTextBox
      // 
      this.searchTextBox.ClearButtonImage = ((System.Drawing.Image)(resources.GetObject("searchTextBox.ClearButtonImage")));
      resources.ApplyResources(this.searchTextBox, "searchTextBox");
      this.searchTextBox.Name = "searchTextBox";
      this.searchTextBox.SearchButtonImage = ((System.Drawing.Image)(resources.GetObject("searchTextBox.SearchButtonImage")));
      this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
      this.searchTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
      this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
      this.searchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      this.searchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
      this.searchTextBox.Leave += new System.EventHandler(this.SearchTextBox_Leave);
      // 
      // OpenMeasForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ControlBox = false;
      this.Controls.Add(this.searchTextBox);
      this.Controls.Add(this.myStoreCheckBox);
      this.Controls.Add(this.deleteMeasButton);
      this.Controls.Add(this.measDataGridView);
      this.Controls.Add(this.measLabel);
      this.Controls.Add(this.deleteCustButton);
      this.Controls.Add(this.editCustButton);
      this.Controls.Add(this.newCustButton);
      this.Controls.Add(this.custLabel);
      this.Controls.Add(this.custDataGridView);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.cancelButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "OpenMeasForm";
      this.Load += new System.EventHandler(this.Form_Load);
      ((System.ComponentModel.ISupportInitialize)(this.custDataGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.measDataGridView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
	}
}
