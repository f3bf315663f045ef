using System;
using System.Windows.Forms;
using CoreLib.Dialogs;
using RalroNo.Properties;

namespace RalroNo
{
    /// <summary>
    /// Registration and customer details: business name, e-mail and password. OK logs in to the
    /// cloud database (the first login with a new e-mail registers it there) and saves the account
    /// with the token of the store it opened; a new account becomes Registered, which starts the
    /// trial.
    /// </summary>
    public partial class AccountForm : Form
    {
        private readonly Account account = new Account();

        public AccountForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            AccountData data = account.AccountData;
            if (data != null)
            {
                businessTextBox.Text = data.Business.Name;
                emailTextBox.Text = data.Customer.Email;
                passwordTextBox.Text = data.Customer.Password;
            }
            else
            {
                Text = "Registration";
            }
            UpdateOkButton();
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateOkButton();
        }

        private void UpdateOkButton()
        {
            okButton.Enabled = businessTextBox.Text.Trim().Length > 0 &&
                emailTextBox.Text.Trim().IndexOf('@') > 0 &&
                passwordTextBox.Text.Length > 0;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            AccountData data = account.AccountData ?? new AccountData();
            string email = emailTextBox.Text.Trim();

            // The store chosen in the options is kept while the e-mail stays the same; another
            // e-mail opens that account's own store.
            var cds = new CloudDBStorage { LoginName = email, Password = passwordTextBox.Text };
            if (string.Equals(email, data.Customer.Email, StringComparison.OrdinalIgnoreCase))
            {
                cds.Token = data.Customer.Token;
            }

            Cursor = Cursors.WaitCursor;
            Response result = cds.Login();
            Cursor = Cursors.Default;
            if (!result.IsOK)
            {
                MessageDlg.Show(string.IsNullOrEmpty(result.Message) ? Resources.MsgErrorInternetConnection : result.Message, Resources.MsgInformation, MessageBoxButtons.OK);
                return;
            }

            if (data.Status == (int)StatusEnum.Unregistered)
            {
                data.Status = (int)StatusEnum.Registered;
            }
            data.Business.Name = businessTextBox.Text.Trim();
            data.Customer.Email = email;
            data.Customer.Password = passwordTextBox.Text;
            data.Customer.Token = cds.Token;
            account.AccountData = data;

            DialogResult = DialogResult.OK;
        }
    }
}
