using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CoreLib.Dialogs;
using RalroNo.Properties;

namespace RalroNo
{
    /// <summary>
    /// Shows the order report of a job with the path of its export XML file, and saves both
    /// files into a folder the user picks (for the laboratory).
    /// </summary>
    public partial class OrderForm : Form
    {
        private readonly string orderReportFile;
        private readonly string exportXmlFile;

        public OrderForm(string orderReportFile, string exportXmlFile, int jobNum)
        {
            InitializeComponent();

            this.orderReportFile = orderReportFile;
            this.exportXmlFile = exportXmlFile;
            Text = string.Format("Order - Job {0:00000000}", jobNum);
            xmlFileTextBox.Text = exportXmlFile;
            // A copy is shown, so that the file stays free to be copied or written again.
            using (var report = new Bitmap(orderReportFile))
            {
                reportPictureBox.Image = new Bitmap(report);
            }
        }

        /// <summary>
        /// Copies the report and the export file into the chosen folder under their own names.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        File.Copy(orderReportFile, Path.Combine(dlg.SelectedPath, Path.GetFileName(orderReportFile)), true);
                        File.Copy(exportXmlFile, Path.Combine(dlg.SelectedPath, Path.GetFileName(exportXmlFile)), true);
                        MessageDlg.Show(Resources.MsgSuccessExport, Resources.MsgInformation, MessageBoxButtons.OK);
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        MessageDlg.Show(Resources.MsgErrorAccessingFiles, Resources.MsgError, MessageBoxButtons.OK);
                    }
                }
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
