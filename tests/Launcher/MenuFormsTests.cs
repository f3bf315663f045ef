using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalroNo.Tests.Launcher
{
    /// <summary>
    /// Suppliers, About and the hidden reset screen of the launcher's menu.
    /// </summary>
    [Collection("AppFolder")]
    public class MenuFormsTests : LauncherFormTest
    {
        [Fact]
        public void SuppliersAreKeptAndShownReadOnly()
        {
            using (SuppliersForm form = new SuppliersForm(false))
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "suppliersDataGridView");
                Click(form, "addButton");
                Click(form, "addButton");
                grid.Rows[0].Cells[0].Value = "Lens Lab North";
                grid.Rows[0].Cells[1].Value = "+34 900 111 222";
                grid.Rows[1].Cells[0].Value = "Wrong one";
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Click(form, "deleteButton");
                Click(form, "saveButton");
            }
            using (SuppliersForm form = new SuppliersForm(true))
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "suppliersDataGridView");
                Assert.Equal("+34 900 111 222", grid.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                Assert.True(grid.ReadOnly);
                Assert.False(Get<Button>(form, "saveButton").Visible);
            }
        }

        [Fact]
        public void AboutShowsProductAndVersion()
        {
            using (AboutForm form = new AboutForm())
            {
                Assert.Equal("RalroNo", Get<Label>(form, "productLabel").Text);
                Assert.Equal("Version 2.1.0.0", Get<Label>(form, "versionLabel").Text);
            }
        }

        /// <summary>
        /// Settings and branding go back to the defaults; the account file stays.
        /// </summary>
        [Fact]
        public void ResetRestoresDefaultSettingsAndBranding()
        {
            Config.Bvd = 12;
            Config.SaveChanges();
            string branding = Path.Combine(data, "branding.xml");
            new BrandingDataSource(branding).BrandingFileExists();
            BrandingDataSource bds = new BrandingDataSource(branding);
            bds.MarketingTypesList[0].Items[1].Name = "Mine";
            bds.Save();
            File.WriteAllText(Path.Combine(data, "account.xml"), "<AccountData />");

            using (ResetForm form = new ResetForm())
            {
                form.Show();
                Click(form, "resetButton");
                Assert.True(Get<Label>(form, "doneLabel").Visible);
            }
            Assert.Equal(13.5, Config.Bvd);
            Assert.Equal("Single Vision", new BrandingDataSource(branding).MarketingTypesList[0].Items[1].Name);
            Assert.True(File.Exists(Path.Combine(data, "account.xml")));
        }
    }
}
