using System;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Updates;

namespace RalroNo
{
    /// <summary>
    /// Tells that a new version of this program is on offer, with a button that opens its download
    /// address.
    /// </summary>
    public partial class UpdateForm : Form
    {
        private readonly AppInfo appInfo;

        public UpdateForm(UpdateManager updateManager)
        {
            InitializeComponent();
            appInfo = updateManager.AppInfo(Application.ProductName);
            messageLabel.Text = string.Format("Version {0} of {1} is available.", appInfo.Version, Application.ProductName);
            urlLabel.Text = appInfo.Url.ToString();
        }

        private void DownloadButton_Click(object sender, EventArgs e)
        {
            Utils.ShellExecute(appInfo.Url.ToString());
            Close();
        }
    }
}
