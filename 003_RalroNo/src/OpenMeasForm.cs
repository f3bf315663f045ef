/*
 * Lets the user pick a customer and one of their saved measurements from a cloud store, and
 * returns them through the Client, Measure and App properties when the dialog closes with OK.
 * Form_Load copies the account credentials into the shared CloudDBStorage instance and logs in,
 * and every later load, add, edit or delete goes through that same instance. Selecting a customer
 * row loads that customer's measurements into the lower grid, and selecting a measurement row
 * fills Measure and App and enables OK. The search box filters the in-memory customer list when it
 * loses focus, and the store checkbox reloads the list from the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Controls;
using CoreLib.Dialogs;
using RalroNo.Properties;

namespace RalroNo
{
	public partial class OpenMeasForm : Form
	{
    /// <summary>
    /// Set from the customer grid's selection, or to the newly added client after NewCust finds its
    /// row.
    /// </summary>
    public Client Client { get; private set; }
    public MeasureItem Measure { get; private set; }
    public int? App { get; set; }
		/// <summary>
		/// The full customer list last fetched from the server; searches filter a copy of it, so a
		/// later search still covers every customer.
		/// </summary>
		private BindingList<Client> clients;
    private CloudDBStorage cds = new CloudDBStorage();
    /// <summary>
    /// True while the customer grid shows a filtered List instead of the full clients list, so
    /// clearing the search knows it must reload.
    /// </summary>
    private bool datasourceChanged = false;

		public OpenMeasForm()
		{
			InitializeComponent();
			this.EnableTabletModeKeyBoard();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			// Form_Load sets this before any customers are loaded; MyStoreCheckBox_CheckedChanged
			// sees the value already matches Config.MyStore and does not reload early.
			myStoreCheckBox.Checked = Config.MyStore;
      var account = new Account();
      // The credentials must be on cds before Login is called; without account data, Login runs
      // with whatever cds already holds.
      if (account.AccountData != null && account.AccountData.Customer != null)
      {
        cds.LoginName = account.AccountData.Customer.Email;
        cds.Password = account.AccountData.Customer.Password;
        cds.Token = account.AccountData.Customer.Token;
      }
			var result = cds.Login();
			if (result.IsOK)
			{
				custDataGridView.DataMember = "Clients";
				LoadCustomers();
			}
			else
			{
				if (String.IsNullOrEmpty(result.Message))
					MessageDlg.Show(Resources.MsgNoInternetConnection, Resources.MsgInformation, MessageBoxButtons.OK);
				else
					MessageDlg.Show(result.Message, Resources.MsgInformation, MessageBoxButtons.OK);
				// A failed login closes the dialog before the form is shown, so the caller gets no
				// selection.
				Close();
			}
			Cursor = Cursors.Default;
		}

    private void Control_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Suppressing the key stops the text box from acting on Enter; the focus move happens on
        // key up instead.
        e.SuppressKeyPress = true;
      }
    }

    private void Control_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Moves forward through tab stops, into nested controls, wrapping at the end; leaving the
        // search box this way runs the search in SearchTextBox_Leave.
        SelectNextControl((Control)sender, true, true, true, true);
      }
    }

		/// <summary>
		/// Lets through letters, digits, whitespace and control keys such as Backspace, and rejects
		/// everything else, so '-', '.' or '@' cannot be typed.
		/// </summary>
		private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Char.IsDigit(e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			if (Char.IsWhiteSpace(e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			if (Char.IsLetter(e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			if (Char.IsControl(e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			else
				e.Handled = true;
		}

		private void TextBox_Enter(object sender, EventArgs e)
		{
			if (sender != null)
			{
				(sender as TextBox).SelectAll();
			}
		}

		private void TextBoxDate_Enter(object sender, EventArgs e)
		{
			if (sender != null)
			{
				(sender as MaskedTextBox).Focus();
				(sender as MaskedTextBox).SelectAll();
			}
		}

    private void SearchTextBox_Leave(object sender, EventArgs e)
    {
      var find = searchTextBox.Text.Trim();
      // An empty search reloads from the server only if a filter was applied before; otherwise the
      // current list stays.
      if (String.IsNullOrEmpty(find))
      {
        if (datasourceChanged)
        {
          LoadCustomers();
        }
        datasourceChanged = false;
      }
      else
      {
        okButton.Enabled = false;
        Cursor = Cursors.WaitCursor;
        // A customer matches when "LastName FirstName" or DocNum contains the text, ignoring case;
        // for example "smith jo" matches last name Smith, first name John.
        List<Client> list = clients.ToList().FindAll(c =>
        {
          if (String.IsNullOrEmpty(find)
            || (c.LastName + " " + c.FirstName).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0
            || c.DocNum.IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0)
          {
            return true;
          }
          else
            return false;
        });
        datasourceChanged = true;
        // The grid now shows a plain List rather than the clients BindingList, so clients still
        // holds every customer.
        custDataGridView.DataSource = list;
        if (list.Count == 0)
        {
          okButton.Enabled = false;
          // With no match, the previous customer's measurements are cleared so nothing stale can
          // be chosen.
          measDataGridView.DataSource = null;
        }
        custDataGridView.Focus();
        Cursor = Cursors.Default;
      }
    }

    private void SearchTextBox_TextChanged(object sender, EventArgs e)
    {

    }

    private void CustDataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
        case Keys.Insert: NewCust(); break;
        case Keys.F2: CustEdit(); break;
        // F3 is marked handled so the grid takes no action on it.
        case Keys.F3: e.Handled = true; break;
				case Keys.Delete: CustDelete(); break;
			}
		}

    private void CustDataGridView_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// Edit and delete stay enabled only while a bound Client row is current; any
				// exception here is swallowed, leaving the buttons and Client as they were.
				if (custDataGridView.CurrentRow?.DataBoundItem is Client customer)
				{
          editCustButton.Enabled = true;
					deleteCustButton.Enabled = true;
          LoadMeasure(customer);
          Client = customer;
				}
				else
				{
          editCustButton.Enabled = false;
					deleteCustButton.Enabled = false;
				}
			}
			catch { }
		}

		private void CustDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex == genderColumn.Index)
			{
				try
				{
					// Only Female maps to its own label; any other value shows the male label, and
					// a value that cannot be cast stays unchanged.
					e.Value = ((GenderEnum)e.Value == GenderEnum.Female) ? Resources.GenderFemale : Resources.GenderMale;
				}
				catch { }
			}
		}

    private void CustDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Cancelling stops the grid from raising its default error dialog for values it cannot
			// display.
			e.Cancel = true;
		}

    private void MeasDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // RowIndex is -1 for the header row, so only a double-click on a measurement closes the
      // dialog with OK, using the Measure set by the current selection.
      if (e.RowIndex > -1)
      {
        DialogResult = DialogResult.OK;
      }
    }

    private void MeasDataGridView_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Delete:
          MeasDelete();
          break;
        case Keys.F3:
          e.Handled = true;
          break;
      }
    }

    private void MeasDataGridView_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
        if (measDataGridView.DataSource != null && measDataGridView.CurrentRow != null)
        {
          if (measDataGridView.CurrentRow.DataBoundItem is MeasureItem m)
          {
            deleteMeasButton.Enabled = true;
            // Measure and App are what the caller reads after OK; App is copied so the caller can
            // read or override it separately.
            Measure = m;
            App = m.App;
            okButton.Enabled = true;
          }
          else
            deleteMeasButton.Enabled = false;
        }
        else
          deleteMeasButton.Enabled = false;
      }
      catch { }
    }

    private void MeasDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      // These indexes follow the column order given to measDataGridView in the designer: 2 is
      // alignmentColumn and 13 is appColumn, so reordering the columns there means changing these
      // cases.
      switch (e.ColumnIndex)
      {
        case 2: // alignment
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
          catch { }
          break;
        case 13: // app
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
          catch { }
          break;
      }
    }

    private void MeasDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      e.Cancel = true;
    }

    private void NewCustButton_Click(object sender, EventArgs e)
		{
      NewCust();
    }

    private void EditCustButton_Click(object sender, EventArgs e)
		{
      CustEdit();
    }

    private void DeleteCustButton_Click(object sender, EventArgs e)
		{
      CustDelete();
    }

    private void DeleteMeasButton_Click(object sender, EventArgs e)
    {
      MeasDelete();
    }

		private void MyStoreCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Only a real change of the setting stores it and refetches customers with the new
			// owner filter.
			if (myStoreCheckBox.Checked != Config.MyStore)
			{
				Config.MyStore = myStoreCheckBox.Checked;
				LoadCustomers();
			}
		}


		private void NewCust()
		{
			// me javito különböző sorszámot az új ügyfélnek
			int myNewId = 0;
			// The new number is one above the highest numeric CustNumber; non-numeric numbers
			// count as 0. For "7", "12" and "A3" the new ID is 13, and with no customers it is 1.
			foreach (Client c in clients)
			{
				int id = 0;
				if (int.TryParse(c.CustNumber, out int number))
					id = number;
				if (id > myNewId)
					myNewId = id;
			}
			myNewId++;
			using (var dlg = new EditCustForm())
			{
				dlg.Clients = clients;
				dlg.ID = String.Format("{0}", myNewId);
        dlg.NewCustomer = true;
        dlg.BirthDate = Utils.FormatDate(DateTime.Now.ToShortDateString());
				dlg.ShowDialog(this);
				if (dlg.DialogResult == DialogResult.OK)
				{
					Client newClnt = new Client
					{
						LastName = dlg.CustLastName,
						FirstName = dlg.CustFirstName,
						GenderID = (int)dlg.Gender,
						Profession = dlg.Profession,
						CustNumber = dlg.ID,
						DocNum = dlg.DocNum,
						Address = dlg.Address,
						City = dlg.City,
						Zip = dlg.Zip,
						State = dlg.State,
						CountryID = dlg.CountryID,
						Country = dlg.CountryName,
						Phone = dlg.Phone,
						Mobile = dlg.Mobile,
						Email = dlg.Email
					};
					// DOB is left unset when the dialog's date text does not parse.
					if (DateTime.TryParse(dlg.BirthDate, out DateTime dob))
					{
						newClnt.DOB = dob;
					}
					Response r = cds.AddClient(newClnt);
					if (r.IsOK)
					{
						// reload customer datasource
						clients = cds.Clients;
						custDataGridView.DataSource = clients;
						custDataGridView.Refresh();

						// find added customer
						foreach (DataGridViewRow row in custDataGridView.Rows)
						{
							// Column 0 is idColumn, bound to CustNumber, so the new row is found
							// by the ID the dialog returned; if no row matches, the selection and
							// Client are left as they were.
							if (String.Compare((string)row.Cells[0].Value, dlg.ID) == 0)
							{
								custDataGridView.CurrentCell = row.Cells[0];
                LoadMeasure(newClnt);
                Client = newClnt;
                return;
							}
						}
          }
					else
					{
						if (String.IsNullOrEmpty(r.Message))
							MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgError, MessageBoxButtons.OK);
						else
							MessageDlg.Show(r.Message, Resources.MsgError, MessageBoxButtons.OK);
					}
				}
			}
		}

    private void CustEdit()
    {
      using (var dlg = new EditCustForm())
      {
        // With no bound Client row selected, the dialog is created but never shown.
        if (custDataGridView.CurrentRow?.DataBoundItem is Client client)
        {
          dlg.CustLastName = client.LastName;
          dlg.CustFirstName = client.FirstName;
          dlg.ID = client.CustNumber;
          dlg.Gender = (GenderEnum)client.GenderID;
          // Formatted as a short date, the same form that DateTime.TryParse reads back below.
          dlg.BirthDate = String.Format("{0:d}", client.DOB);
          dlg.Profession = client.Profession;
          dlg.DocNum = client.DocNum;
          dlg.Address = client.Address;
          dlg.City = client.City;
          dlg.Zip = client.Zip;
          dlg.State = client.State;
          dlg.CountryID = client.CountryID;
          dlg.Phone = client.Phone;
          dlg.Mobile = client.Mobile;
          dlg.Email = client.Email;
          if (dlg.ShowDialog(this) == DialogResult.OK)
          {
            client.LastName = dlg.CustLastName;
            client.FirstName = dlg.CustFirstName;
            client.CustNumber = dlg.ID;
            client.GenderID = (int)dlg.Gender;
            if (DateTime.TryParse(dlg.BirthDate, out DateTime dob))
            {
              client.DOB = dob;
            }
            client.DocNum = dlg.DocNum;
            client.Profession = dlg.Profession;
            client.Address = dlg.Address;
            client.City = dlg.City;
            client.Zip = dlg.Zip;
            client.State = dlg.State;
            client.CountryID = dlg.CountryID;
            client.Country = dlg.CountryName;
            client.Phone = dlg.Phone;
            client.Mobile = dlg.Mobile;
            client.Email = dlg.Email;
            Response r = cds.EditClient(client);
            if (r.IsOK)
            {
              // The grid shows the same Client object that was changed, so a refresh is enough to
              // show the saved values.
              custDataGridView.Refresh();
            }
            else
            {
              if (String.IsNullOrEmpty(r.Message))
                MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgError, MessageBoxButtons.OK);
              else
                MessageDlg.Show(r.Message, Resources.MsgError, MessageBoxButtons.OK);
            }
          }
        }
      }
    }

    private void CustDelete()
		{
      int i = custDataGridView.CurrentRow?.Index ?? -1;
      if (i > -1)
      {
        if (custDataGridView.CurrentRow.DataBoundItem is Client c)
        {
          if (MessageDlg.Show(String.Format(Resources.MsgCustomerDelete, String.Format("{0}, {1}", c.LastName, c.FirstName), Text), Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
            Response r = cds.DeleteClient(c);
            if (r.IsOK)
            {
              try
              {
                // The server delete has already succeeded, so an error from removing the grid row
                // is ignored. The list is reloaded: Mono's Rows.RemoveAt leaves the bound list as it was.
                LoadCustomers();
              }
              catch { }
            }
            else
            {
              if (String.IsNullOrEmpty(r.Message))
                MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgError, MessageBoxButtons.OK);
              else
                MessageDlg.Show(r.Message, Resources.MsgError, MessageBoxButtons.OK);
            }
          }
        }
      }
      // The buttons are disabled whatever the outcome; a later selection change in the grid
      // enables them again.
      editCustButton.Enabled = false;
      deleteCustButton.Enabled = false;
      okButton.Enabled = false;
    }
		private void MeasDelete()
    {
      // A measurement is deleted only when both a customer row and a measurement row are current,
      // because the server call needs both.
      int i = custDataGridView.CurrentRow?.Index ?? -1;
      int j = measDataGridView.CurrentRow?.Index ?? -1;
      if (i > -1 && j > -1)
      {
        if (custDataGridView.CurrentRow.DataBoundItem is Client c)
        {
          if (measDataGridView.CurrentRow.DataBoundItem is MeasureItem m)
          {
            if (MessageDlg.Show(String.Format(Resources.MsgMeasureDelete, m.MeasureDate, m.UniqueMeasureID, Text),
              Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
              Response r = cds.DeleteMeasure(c, m);
              if (r.IsOK)
              {
                try
                {
                  // The customer's measurements are fetched again after a delete instead of
                  // removing the row locally.
                  LoadMeasure(c);
                }
                catch { }
              }
              else
              {
                if (String.IsNullOrEmpty(r.Message))
                  MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgError, MessageBoxButtons.OK);
                else
                  MessageDlg.Show(r.Message, Resources.MsgError, MessageBoxButtons.OK);
              }
            }
          }
        }
      }
      deleteMeasButton.Enabled = false;
      okButton.Enabled = false;
    }

    private void LoadMeasure(Client c)
    {
      var measures = cds.GetMeasures(c.Guid);
      measDataGridView.AutoGenerateColumns = false;
      measDataGridView.DataSource = measures;
      // OK is enabled only when the customer has at least one measurement; a null result counts as
      // none.
      okButton.Enabled = measures?.Count > 0;
    }

    private void LoadCustomers()
    {
      Cursor = Cursors.WaitCursor;
      // IsOwner must be set before Clients is read, so the fetched list follows the store
      // checkbox.
      cds.IsOwner = myStoreCheckBox.Checked;
      clients = cds.Clients;
      custDataGridView.AutoGenerateColumns = false;
      // Replacing the data source also drops any search filter, since the grid goes back to the
      // full clients list.
      custDataGridView.DataSource = clients;
      Cursor = Cursors.Default;
    }
	}
}
