using System;
using System.Windows.Forms;
using CoreLib.Dialogs;
using RalroNo.Properties;

namespace RalroNo
{
    /// <summary>
    /// Serial number entry. OK asks the licence server about the serial with the account's login;
    /// only a licence the server confirms is saved, with the account Activated, and closes the
    /// dialog with OK. A refusal or no answer is shown and the dialog stays open.
    /// </summary>
    public partial class LicenseForm : Form
    {
        private readonly Account account = new Account();

        public LicenseForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            serialTextBox.Text = account.AccountData?.License.Serial;
            SerialTextBox_TextChanged(sender, e);
        }

        private void SerialTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = serialTextBox.Text.Trim().Length > 0;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            AccountData data = account.AccountData ?? new AccountData();
            data.License.Serial = serialTextBox.Text.Trim();

            Cursor = Cursors.WaitCursor;
            License.LicenseData licenseType = new License() { AccountData = data }.LicenseType;
            Cursor = Cursors.Default;

            if (licenseType.Type == (int)LicenseTypeEnum.InternetNeeded)
            {
                MessageDlg.Show(Resources.MsgErrorInternetConnection, Resources.MsgInformation, MessageBoxButtons.OK);
            }
            else if (licenseType.Type == (int)LicenseTypeEnum.FreeTrial)
            {
                MessageDlg.Show("The licence server refused this serial number.", Resources.MsgInformation, MessageBoxButtons.OK);
            }
            else
            {
                data.Status = (int)StatusEnum.Activated;
                account.AccountData = data;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
