using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CoreLib.Controls;
using CoreLib.Dialogs;
using RalroNo.Properties;

namespace RalroNo
{
    /// <summary>
    /// Picks the customer a new measurement is saved for: from the cloud database's customers
    /// (with a search on the name or document number), or a new customer added here. OK closes
    /// with the chosen customer in Client.
    /// </summary>
    public partial class NewMeasForm : Form
    {
        private readonly CloudDBStorage cds = new CloudDBStorage();
        private BindingList<Client> clients = new BindingList<Client>();

        /// <summary>
        /// The customer selected in the list; null until one is.
        /// </summary>
        public Client Client { get; private set; }

        public NewMeasForm()
        {
            InitializeComponent();
            custDataGridView.AutoGenerateColumns = false;
            this.EnableTabletModeKeyBoard();
        }

        /// <summary>
        /// Logs in with the stored account and lists its customers; a refused login shows why and
        /// closes the dialog.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var account = new Account();
            if (account.AccountData != null && account.AccountData.Customer != null)
            {
                cds.LoginName = account.AccountData.Customer.Email;
                cds.Password = account.AccountData.Customer.Password;
                cds.Token = account.AccountData.Customer.Token;
            }
            cds.IsOwner = Config.MyStore;
            var r = cds.Login();
            Cursor = Cursors.Default;
            if (r.IsOK)
            {
                LoadCustomers(null);
            }
            else
            {
                MessageDlg.Show(string.IsNullOrEmpty(r.Message) ? Resources.MsgErrorInternetConnection : r.Message, Resources.MsgInformation, MessageBoxButtons.OK);
                Close();
            }
        }

        /// <summary>
        /// Shows the customers whose "LastName FirstName" or document number contains the search
        /// text, ignoring case.
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            string find = searchTextBox.Text.Trim();
            custDataGridView.DataSource = find.Length == 0 ? clients.ToList() : clients.Where(c =>
                (c.LastName + " " + c.FirstName).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0
                || (c.DocNum ?? string.Empty).IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
            CustDataGridView_SelectionChanged(sender, e);
        }

        private void CustDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            Client = custDataGridView.CurrentRow?.DataBoundItem as Client;
            okButton.Enabled = Client != null;
        }

        private void CustDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && Client != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void NameTextBox_TextChanged(object sender, EventArgs e)
        {
            addButton.Enabled = lastNameTextBox.Text.Trim().Length > 0 && firstNameTextBox.Text.Trim().Length > 0;
        }

        /// <summary>
        /// Adds the new customer to the database, numbered one past the highest numeric customer
        /// number, and selects it.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            int number = clients.Select(c => int.TryParse(c.CustNumber, out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            var client = new Client
            {
                CustNumber = number.ToString(),
                LastName = lastNameTextBox.Text.Trim(),
                FirstName = firstNameTextBox.Text.Trim(),
                DocNum = docNumTextBox.Text.Trim()
            };
            Cursor = Cursors.WaitCursor;
            var r = cds.AddClient(client);
            Cursor = Cursors.Default;
            if (r.IsOK)
            {
                lastNameTextBox.Clear();
                firstNameTextBox.Clear();
                docNumTextBox.Clear();
                LoadCustomers(client.Guid);
            }
            else
            {
                MessageDlg.Show(string.IsNullOrEmpty(r.Message) ? Resources.MsgErrorInternetConnection : r.Message, Resources.MsgError, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Reloads the customers with the search cleared and selects the one with this Guid.
        /// </summary>
        private void LoadCustomers(string guid)
        {
            clients = cds.Clients;
            searchTextBox.Text = string.Empty;
            SearchTextBox_TextChanged(this, EventArgs.Empty);
            foreach (DataGridViewRow row in custDataGridView.Rows)
            {
                if (guid != null && (row.DataBoundItem as Client)?.Guid == guid)
                {
                    custDataGridView.CurrentCell = row.Cells[0];
                }
            }
        }
    }
}
