using System;
using System.IO;
using System.Windows.Forms;
using CoreLib;

namespace RalroNo
{
    /// <summary>
    /// The hidden reset screen: puts the settings and the branding back to their defaults. The
    /// account and the licence stay as they are.
    /// </summary>
    public partial class ResetForm : Form
    {
        public ResetForm()
        {
            InitializeComponent();
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            string data = Path.Combine(MyApp.AppFolder, "Data");
            Utils.DeleteIfExists(Path.Combine(data, "config.xml"));
            // Setting the data folder reads the settings again: the defaults now.
            MyApp.AppFolder = MyApp.AppFolder;

            string branding = Path.Combine(data, "branding.xml");
            Utils.DeleteIfExists(branding);
            new BrandingDataSource(branding).BrandingFileExists();

            resetButton.Enabled = false;
            doneLabel.Visible = true;
        }
    }
}
