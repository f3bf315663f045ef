/*
 * Exercises three menu windows. The suppliers list is edited and saved in one instance and read
 * back in a read-only one, the about box labels are checked, and the reset window must restore
 * settings and branding to their defaults while keeping account.xml.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static RalroNo.Tests.Launcher.LauncherHelpers;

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
            // Opened editable with false: two rows are added, the second is deleted through the
            // current cell, and the list is saved, so exactly one supplier should remain.
            using (SuppliersForm form = new SuppliersForm(false))
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "suppliersDataGridView");
                form.Press("addButton");
                form.Press("addButton");
                grid.Rows[0].Cells[0].Value = "Lens Lab North";
                grid.Rows[0].Cells[1].Value = "+34 900 111 222";
                grid.Rows[1].Cells[0].Value = "Wrong one";
                grid.CurrentCell = grid.Rows[1].Cells[0];
                form.Press("deleteButton");
                form.Press("saveButton");
            }
            // Reopened with true, the grid holds only the kept row and is read-only, with Save
            // hidden.
            using (SuppliersForm form = new SuppliersForm(true))
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "suppliersDataGridView");
                Assert.Equal("+34 900 111 222", grid.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                Assert.True(grid.ReadOnly);
                Assert.False(Field<Button>(form, "saveButton").Visible);
            }
        }

        [Fact]
        public void AboutShowsProductAndVersion()
        {
            using (AboutForm form = new AboutForm())
            {
                Assert.Equal("RalroNo", Field<Label>(form, "productLabel").Text);
                Assert.Equal("Version 2.1.0.0", Field<Label>(form, "versionLabel").Text);
            }
        }

        /// <summary>
        /// Settings and branding go back to the defaults; the account file stays.
        /// </summary>
        [Fact]
        public void ResetRestoresDefaultSettingsAndBranding()
        {
            // A non-default BVD is saved to the settings; the reset must bring it back to 13.5.
            Config.Bvd = 12;
            Config.SaveChanges();
            string branding = Path.Combine(data, "branding.xml");
            // After BrandingFileExists has run on the path, a second data source loads the file
            // and saves a renamed item, so branding.xml now holds a change the reset must undo.
            new BrandingDataSource(branding).BrandingFileExists();
            BrandingDataSource bds = new BrandingDataSource(branding);
            bds.MarketingTypesList[0].Items[1].Name = "Mine";
            bds.Save();
            // The content of the account file does not matter; the test only checks that the file
            // still exists after the reset.
            File.WriteAllText(Path.Combine(data, "account.xml"), "<AccountData />");

            using (ResetForm form = new ResetForm())
            {
                form.Show();
                form.Press("resetButton");
                Assert.True(Field<Label>(form, "doneLabel").Visible);
            }
            Assert.Equal(13.5, Config.Bvd);
            Assert.Equal("Single Vision", new BrandingDataSource(branding).MarketingTypesList[0].Items[1].Name);
            Assert.True(File.Exists(Path.Combine(data, "account.xml")));
        }
    }
}
