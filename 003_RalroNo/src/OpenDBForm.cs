/*
 * A Windows Forms dialog for choosing a stored measurement from a cloud database, filtered by a
 * date range and an own-store checkbox. On load it fills the date boxes from Config, logs the
 * shared CloudDBStorage in with any saved account credentials, and runs the first search. If login
 * fails it shows a message and closes instead. Each search rebinds the grid to a new list.
 * Selecting a row copies that MeasureItem into the public properties the caller reads after an OK
 * result, and the grid can also be exported to a CSV file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CoreLib.Controls;
using CoreLib.Dialogs;
using RalroNo.Properties;

namespace RalroNo
{
	public class OpenDBForm : Form
	{
		private IContainer components;

		private Button okButton;

		private Button cancelButton;

		private MaskedTextBox startDateMaskedTextBox;

		private MaskedTextBox endDateMaskedTextBox;

		private Label startDateLabel;

		private Label endDateLabel;

		private GroupBox searchGroupBox;

		private Button searchButton;

		private CheckBox myStoreCheckBox;

		private DataGridView dataGridView;

		private Button exportButton;

		private SaveFileDialog exportFileDialog;

		private DataGridViewTextBoxColumn dateColumn;

		private DataGridViewTextBoxColumn clientNameColumn;

		private DataGridViewTextBoxColumn storeNameColumn;

		private DataGridViewTextBoxColumn jobColumn;

		private DataGridViewTextBoxColumn alignmentColumn;

		private DataGridViewTextBoxColumn rightSPHColumn;

		private DataGridViewTextBoxColumn leftSPHColumn;

		private DataGridViewTextBoxColumn rightCYLColumn;

		private DataGridViewTextBoxColumn leftCYLColumn;

		private DataGridViewTextBoxColumn rightADDColumn;

		private DataGridViewTextBoxColumn leftADDColumn;

		private DataGridViewTextBoxColumn rightIPDColumn;

		private DataGridViewTextBoxColumn leftIPDColumn;

		private DataGridViewTextBoxColumn rightSEGHTColumn;

		private DataGridViewTextBoxColumn leftSEGHTColumn;

		private DataGridViewTextBoxColumn appColumn;

		public string ClientName
		{
			get;
			private set;
		}

		public string ClientGUID
		{
			get;
			private set;
		}

		public MeasureItem Measure
		{
			get;
			private set;
		}

		public int? App
		{
			get;
			set;
		}

		/// <summary>
		/// One storage client is used for the whole dialog: Form_Load sets its credentials and logs
		/// in, and Search sets IsOwner on it before each query.
		/// </summary>
		private CloudDBStorage cds = new CloudDBStorage();

		public OpenDBForm()
		{
			InitializeComponent();
			ControlsExtensions.EnableTabletModeKeyBoard(this);
			// Separators are turned into "/" and letters into "0". For example, "M/d/yyyy" becomes
			// "0/0/0000", "yyyy-MM-dd" becomes "0000/00/00", and "dd.MM.yyyy" becomes
			// "00/00/0000".
			string mask = Regex.Replace(Regex.Replace(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, "(\\\\|-|\\.)", "/"), "[a-zA-Z]", "0");
			switch (mask)
			{
			// Patterns with single-digit day or month are widened to two digits, so a date like
			// 12/25/2024 fits the mask.
			case "0/0/0000":
				startDateMaskedTextBox.Mask = endDateMaskedTextBox.Mask = "00/00/0000";
				break;
			case "0000/0/0":
				startDateMaskedTextBox.Mask = endDateMaskedTextBox.Mask = "0000/00/00";
				break;
			default:
				startDateMaskedTextBox.Mask = endDateMaskedTextBox.Mask = mask;
				break;
			}
		}

		private void Form_Load(object sender, EventArgs e)
		{
			base.Cursor = Cursors.WaitCursor;
			DateTime now = DateTime.Now;
			// The start date is Config.DaysBefore days before now, formatted the same way as the
			// end date.
			startDateMaskedTextBox.Text = CoreLib.Utils.FormatDate(string.Format("{0:d}", now.AddDays(-Config.DaysBefore)));
			endDateMaskedTextBox.Text = CoreLib.Utils.FormatDate(string.Format("{0:d}", now));
			myStoreCheckBox.Checked = Config.MyStore;
			Account account = new Account();
			if (account.AccountData?.Customer != null)
			{
				cds.LoginName = account.AccountData.Customer.Email;
				cds.Password = account.AccountData.Customer.Password;
				cds.Token = account.AccountData.Customer.Token;
			}
			// Login is attempted even when no saved customer exists, using whatever credentials
			// cds already holds.
			Response response = cds.Login();
			if (response.IsOK)
			{
				Search();
			}
			else
			{
				if (string.IsNullOrEmpty(response.Message))
				{
					MessageDlg.Show(Resources.MsgNoInternetConnection, Resources.MsgInformation, MessageBoxButtons.OK);
				}
				else
				{
					MessageDlg.Show(response.Message, Resources.MsgInformation, MessageBoxButtons.OK);
				}
				// Close is called inside Load, so the dialog setup below still runs before the
				// form goes away.
				Close();
			}
			exportFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			exportFileDialog.Filter = "CSV Files|*.csv";
			exportFileDialog.FilterIndex = 1;
			base.Cursor = Cursors.Default;
		}

		private void MaskedTextBox_Enter(object sender, EventArgs e)
		{
			if (sender != null)
			{
				(sender as MaskedTextBox).Focus();
				(sender as MaskedTextBox).SelectAll();
			}
		}

		private void SearchButton_Click(object sender, EventArgs e)
		{
			Search();
		}

		private void ExportButton_Click(object sender, EventArgs e)
		{
			Export();
		}

		private void DataGridView_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// The selection properties change only when the current row is bound to a
				// MeasureItem, and any exception here is ignored.
				if (dataGridView.DataSource != null && dataGridView.CurrentRow != null && dataGridView.CurrentRow.DataBoundItem is MeasureItem measure)
				{
					Measure = measure;
					App = measure.App;
					ClientName = measure.ClientName;
					ClientGUID = measure.ClientGUID;
					okButton.Enabled = true;
				}
			}
			catch
			{
			}
		}

		private void DataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// These indexes follow the AddRange order in InitializeComponent: 4 is alignmentColumn
			// and 15 is appColumn. Reordering the columns means updating these cases.
			switch (e.ColumnIndex)
			{
			case 4:
				if (e.Value != null)
				{
					try
					{
						switch ((AlignmentEnum)e.Value)
						{
						case AlignmentEnum.Automatic:
							e.Value = Resources.AlignmentAutomatic;
							break;
						case AlignmentEnum.Manual:
							e.Value = Resources.AlignmentManual;
							break;
						case AlignmentEnum.Mobile:
							e.Value = Resources.AlignmentMobile;
							break;
						}
					}
					catch
					{
					}
				}
				break;
			case 15:
				if (e.Value != null)
				{
					try
					{
						switch ((AppEnum)e.Value)
						{
						case AppEnum.Measurement:
							e.Value = Resources.AppMeasurement;
							break;
						case AppEnum.LensCalculator:
							e.Value = Resources.AppRealLensCalculator;
							break;
						}
					}
					catch
					{
					}
				}
				break;
			}
		}

		private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for the column header, so double-clicking a header does not accept
			// the dialog.
			if (e.RowIndex > -1)
			{
				base.DialogResult = DialogResult.OK;
			}
		}

		private void DataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// F3 is marked handled so the grid does not act on it.
			if (e.KeyCode == Keys.F3)
			{
				e.Handled = true;
			}
		}

		private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Handling DataError stops the grid from showing its default error dialog for values
			// it cannot format.
			e.Cancel = true;
		}

		private void MyStoreCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Form_Load sets Checked from Config.MyStore, so that assignment matches the config
			// and does not trigger a second search.
			if (myStoreCheckBox.Checked != Config.MyStore)
			{
				Config.MyStore = myStoreCheckBox.Checked;
				Search();
			}
		}

		private void Search()
		{
			base.Cursor = Cursors.WaitCursor;
			DateTime? fromDate = null;
			DateTime? toDate = null;
			// Text that does not parse as a date leaves that bound null when it is passed to
			// GetAllMeasures.
			if (DateTime.TryParse(startDateMaskedTextBox.Text, out var result))
			{
				fromDate = result;
			}
			if (DateTime.TryParse(endDateMaskedTextBox.Text, out result))
			{
				toDate = result;
			}
			dataGridView.AutoGenerateColumns = false;
			// DataSource is cleared before the new list is assigned, so the grid rebuilds its rows
			// from scratch.
			dataGridView.DataSource = null;
			cds.IsOwner = myStoreCheckBox.Checked;
			BindingList<MeasureItem> allMeasures = cds.GetAllMeasures(fromDate, toDate);
			dataGridView.DataSource = allMeasures;
			exportButton.Enabled = allMeasures.Count > 0;
			base.Cursor = Cursors.Default;
		}

		private void Export()
		{
			if (exportFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// The culture's list separator follows every header and cell, so each line ends with a
			// separator. Cells are written from their raw Value, so Alignment and App appear as
			// enum values rather than the resource text that CellFormatting shows.
			string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			StringBuilder stringBuilder = new StringBuilder();
			foreach (DataGridViewColumn column in dataGridView.Columns)
			{
				stringBuilder.Append(column.HeaderText);
				stringBuilder.Append(listSeparator);
			}
			stringBuilder.AppendLine();
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (cell.Value != null)
					{
						stringBuilder.Append(cell.Value);
					}
					stringBuilder.Append(listSeparator);
				}
				stringBuilder.AppendLine();
			}
			try
			{
				// Writing with Encoding.UTF8 puts a byte order mark at the start of the file.
				File.WriteAllText(exportFileDialog.FileName, stringBuilder.ToString(), Encoding.UTF8);
				MessageDlg.Show(Resources.MsgSuccessExport, Resources.MsgInformation, MessageBoxButtons.OK);
			}
			catch
			{
				MessageDlg.Show(Resources.MsgErrorAccessingFiles, Resources.MsgError, MessageBoxButtons.OK);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of columns in AddRange fixes the column indexes that
		/// DataGridView_CellFormatting switches on.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(OpenDBForm));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			okButton = new Button();
			cancelButton = new Button();
			startDateMaskedTextBox = new MaskedTextBox();
			endDateMaskedTextBox = new MaskedTextBox();
			startDateLabel = new Label();
			endDateLabel = new Label();
			searchGroupBox = new GroupBox();
			exportButton = new Button();
			myStoreCheckBox = new CheckBox();
			searchButton = new Button();
			dataGridView = new DataGridView();
			exportFileDialog = new SaveFileDialog();
			dateColumn = new DataGridViewTextBoxColumn();
			clientNameColumn = new DataGridViewTextBoxColumn();
			storeNameColumn = new DataGridViewTextBoxColumn();
			jobColumn = new DataGridViewTextBoxColumn();
			alignmentColumn = new DataGridViewTextBoxColumn();
			rightSPHColumn = new DataGridViewTextBoxColumn();
			leftSPHColumn = new DataGridViewTextBoxColumn();
			rightCYLColumn = new DataGridViewTextBoxColumn();
			leftCYLColumn = new DataGridViewTextBoxColumn();
			rightADDColumn = new DataGridViewTextBoxColumn();
			leftADDColumn = new DataGridViewTextBoxColumn();
			rightIPDColumn = new DataGridViewTextBoxColumn();
			leftIPDColumn = new DataGridViewTextBoxColumn();
			rightSEGHTColumn = new DataGridViewTextBoxColumn();
			leftSEGHTColumn = new DataGridViewTextBoxColumn();
			appColumn = new DataGridViewTextBoxColumn();
			searchGroupBox.SuspendLayout();
			((ISupportInitialize)dataGridView).BeginInit();
			SuspendLayout();
			okButton.DialogResult = DialogResult.OK;
			componentResourceManager.ApplyResources(okButton, "okButton");
			okButton.Image = Resources.Accept2;
			okButton.Name = "okButton";
			okButton.UseVisualStyleBackColor = true;
			cancelButton.DialogResult = DialogResult.Cancel;
			componentResourceManager.ApplyResources(cancelButton, "cancelButton");
			cancelButton.Image = Resources.Close2;
			cancelButton.Name = "cancelButton";
			cancelButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(startDateMaskedTextBox, "startDateMaskedTextBox");
			startDateMaskedTextBox.Name = "startDateMaskedTextBox";
			startDateMaskedTextBox.ValidatingType = typeof(DateTime);
			startDateMaskedTextBox.Enter += MaskedTextBox_Enter;
			componentResourceManager.ApplyResources(endDateMaskedTextBox, "endDateMaskedTextBox");
			endDateMaskedTextBox.Name = "endDateMaskedTextBox";
			endDateMaskedTextBox.ValidatingType = typeof(DateTime);
			endDateMaskedTextBox.Enter += MaskedTextBox_Enter;
			componentResourceManager.ApplyResources(startDateLabel, "startDateLabel");
			startDateLabel.Name = "startDateLabel";
			componentResourceManager.ApplyResources(endDateLabel, "endDateLabel");
			endDateLabel.Name = "endDateLabel";
			searchGroupBox.Controls.Add(exportButton);
			searchGroupBox.Controls.Add(myStoreCheckBox);
			searchGroupBox.Controls.Add(searchButton);
			searchGroupBox.Controls.Add(startDateMaskedTextBox);
			searchGroupBox.Controls.Add(endDateMaskedTextBox);
			searchGroupBox.Controls.Add(endDateLabel);
			searchGroupBox.Controls.Add(startDateLabel);
			componentResourceManager.ApplyResources(searchGroupBox, "searchGroupBox");
			searchGroupBox.Name = "searchGroupBox";
			searchGroupBox.TabStop = false;
			componentResourceManager.ApplyResources(exportButton, "exportButton");
			exportButton.Name = "exportButton";
			exportButton.UseVisualStyleBackColor = true;
			exportButton.Click += ExportButton_Click;
			componentResourceManager.ApplyResources(myStoreCheckBox, "myStoreCheckBox");
			myStoreCheckBox.Name = "myStoreCheckBox";
			myStoreCheckBox.UseVisualStyleBackColor = true;
			myStoreCheckBox.CheckedChanged += MyStoreCheckBox_CheckedChanged;
			componentResourceManager.ApplyResources(searchButton, "searchButton");
			searchButton.Name = "searchButton";
			searchButton.UseVisualStyleBackColor = true;
			searchButton.Click += SearchButton_Click;
			dataGridView.AllowUserToAddRows = false;
			dataGridView.AllowUserToDeleteRows = false;
			dataGridView.AllowUserToResizeRows = false;
			dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView.Columns.AddRange(dateColumn, clientNameColumn, storeNameColumn, jobColumn, alignmentColumn, rightSPHColumn, leftSPHColumn, rightCYLColumn, leftCYLColumn, rightADDColumn, leftADDColumn, rightIPDColumn, leftIPDColumn, rightSEGHTColumn, leftSEGHTColumn, appColumn);
			componentResourceManager.ApplyResources(dataGridView, "dataGridView");
			dataGridView.MultiSelect = false;
			dataGridView.Name = "dataGridView";
			dataGridView.ReadOnly = true;
			dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridView.ShowEditingIcon = false;
			dataGridView.CellDoubleClick += DataGridView_CellDoubleClick;
			dataGridView.CellFormatting += DataGridView_CellFormatting;
			dataGridView.DataError += DataGridView_DataError;
			dataGridView.SelectionChanged += DataGridView_SelectionChanged;
			dataGridView.KeyDown += DataGridView_KeyDown;
			dateColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			dateColumn.DataPropertyName = "MeasureDate";
			componentResourceManager.ApplyResources(dateColumn, "dateColumn");
			dateColumn.Name = "dateColumn";
			dateColumn.ReadOnly = true;
			clientNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			clientNameColumn.DataPropertyName = "ClientName";
			componentResourceManager.ApplyResources(clientNameColumn, "clientNameColumn");
			clientNameColumn.Name = "clientNameColumn";
			clientNameColumn.ReadOnly = true;
			storeNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			storeNameColumn.DataPropertyName = "StoreName";
			componentResourceManager.ApplyResources(storeNameColumn, "storeNameColumn");
			storeNameColumn.Name = "storeNameColumn";
			storeNameColumn.ReadOnly = true;
			jobColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			jobColumn.DataPropertyName = "UniqueMeasureID";
			componentResourceManager.ApplyResources(jobColumn, "jobColumn");
			jobColumn.Name = "jobColumn";
			jobColumn.ReadOnly = true;
			alignmentColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			alignmentColumn.DataPropertyName = "Alignment";
			componentResourceManager.ApplyResources(alignmentColumn, "alignmentColumn");
			alignmentColumn.Name = "alignmentColumn";
			alignmentColumn.ReadOnly = true;
			rightSPHColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			rightSPHColumn.DataPropertyName = "RightSPH";
			dataGridViewCellStyle.Format = "N2";
			dataGridViewCellStyle.NullValue = null;
			rightSPHColumn.DefaultCellStyle = dataGridViewCellStyle;
			componentResourceManager.ApplyResources(rightSPHColumn, "rightSPHColumn");
			rightSPHColumn.Name = "rightSPHColumn";
			rightSPHColumn.ReadOnly = true;
			leftSPHColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			leftSPHColumn.DataPropertyName = "LeftSPH";
			dataGridViewCellStyle2.Format = "N2";
			leftSPHColumn.DefaultCellStyle = dataGridViewCellStyle2;
			componentResourceManager.ApplyResources(leftSPHColumn, "leftSPHColumn");
			leftSPHColumn.Name = "leftSPHColumn";
			leftSPHColumn.ReadOnly = true;
			rightCYLColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			rightCYLColumn.DataPropertyName = "RightCYL";
			dataGridViewCellStyle3.Format = "N2";
			rightCYLColumn.DefaultCellStyle = dataGridViewCellStyle3;
			componentResourceManager.ApplyResources(rightCYLColumn, "rightCYLColumn");
			rightCYLColumn.Name = "rightCYLColumn";
			rightCYLColumn.ReadOnly = true;
			leftCYLColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			leftCYLColumn.DataPropertyName = "LeftCYL";
			dataGridViewCellStyle4.Format = "N2";
			leftCYLColumn.DefaultCellStyle = dataGridViewCellStyle4;
			componentResourceManager.ApplyResources(leftCYLColumn, "leftCYLColumn");
			leftCYLColumn.Name = "leftCYLColumn";
			leftCYLColumn.ReadOnly = true;
			rightADDColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			rightADDColumn.DataPropertyName = "RightADD";
			dataGridViewCellStyle5.Format = "N2";
			rightADDColumn.DefaultCellStyle = dataGridViewCellStyle5;
			componentResourceManager.ApplyResources(rightADDColumn, "rightADDColumn");
			rightADDColumn.Name = "rightADDColumn";
			rightADDColumn.ReadOnly = true;
			leftADDColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			leftADDColumn.DataPropertyName = "LeftADD";
			dataGridViewCellStyle6.Format = "N2";
			leftADDColumn.DefaultCellStyle = dataGridViewCellStyle6;
			componentResourceManager.ApplyResources(leftADDColumn, "leftADDColumn");
			leftADDColumn.Name = "leftADDColumn";
			leftADDColumn.ReadOnly = true;
			rightIPDColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			rightIPDColumn.DataPropertyName = "rightIPD";
			dataGridViewCellStyle7.Format = "N1";
			rightIPDColumn.DefaultCellStyle = dataGridViewCellStyle7;
			componentResourceManager.ApplyResources(rightIPDColumn, "rightIPDColumn");
			rightIPDColumn.Name = "rightIPDColumn";
			rightIPDColumn.ReadOnly = true;
			leftIPDColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			leftIPDColumn.DataPropertyName = "leftIPD";
			dataGridViewCellStyle8.Format = "N1";
			leftIPDColumn.DefaultCellStyle = dataGridViewCellStyle8;
			componentResourceManager.ApplyResources(leftIPDColumn, "leftIPDColumn");
			leftIPDColumn.Name = "leftIPDColumn";
			leftIPDColumn.ReadOnly = true;
			rightSEGHTColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			rightSEGHTColumn.DataPropertyName = "rightSEGHT";
			dataGridViewCellStyle9.Format = "N1";
			rightSEGHTColumn.DefaultCellStyle = dataGridViewCellStyle9;
			componentResourceManager.ApplyResources(rightSEGHTColumn, "rightSEGHTColumn");
			rightSEGHTColumn.Name = "rightSEGHTColumn";
			rightSEGHTColumn.ReadOnly = true;
			leftSEGHTColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			leftSEGHTColumn.DataPropertyName = "leftSEGHT";
			dataGridViewCellStyle10.Format = "N1";
			leftSEGHTColumn.DefaultCellStyle = dataGridViewCellStyle10;
			componentResourceManager.ApplyResources(leftSEGHTColumn, "leftSEGHTColumn");
			leftSEGHTColumn.Name = "leftSEGHTColumn";
			leftSEGHTColumn.ReadOnly = true;
			appColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			appColumn.DataPropertyName = "App";
			componentResourceManager.ApplyResources(appColumn, "appColumn");
			appColumn.Name = "appColumn";
			appColumn.ReadOnly = true;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Dpi;
			ControlBox = false;
			Controls.Add(dataGridView);
			Controls.Add(searchGroupBox);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "OpenDBForm";
			base.Load += Form_Load;
			searchGroupBox.ResumeLayout(false);
			searchGroupBox.PerformLayout();
			((ISupportInitialize)dataGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
