/*
 * Tests the launcher's branding editor on a fresh data folder from LauncherFormTest. The
 * constructor calls BrandingFileExists on a BrandingDataSource for branding.xml in that folder,
 * then shows the form. The tests choose master rows by moving a BindingSource position, write grid
 * cells found by their bound property, and press buttons through the FormDriver extension. Saved
 * edits are checked by reading the file again with a new BrandingDataSource.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static RalroNo.Tests.Launcher.LauncherHelpers;

namespace RalroNo.Tests.Launcher
{
    /// <summary>
    /// Shares the static MyApp.AppFolder with the other classes of this collection, so it never
    /// runs alongside them.
    /// </summary>
    [Collection("AppFolder")]
    public class BrandingFormTests : LauncherFormTest
    {
        private readonly string file;
        /// <summary>
        /// Field initializers run before the base constructor, so the form is built before
        /// MyApp.AppFolder is set. Only Show, in the constructor, comes after the data folder
        /// exists.
        /// </summary>
        private readonly BrandingForm form = new BrandingForm();

        public BrandingFormTests()
        {
            file = Path.Combine(data, "branding.xml");
            new BrandingDataSource(file).BrandingFileExists();
            form.Show();
        }

        public override void Dispose()
        {
            // The form is disposed before the base class deletes the folder it may still use.
            form.Dispose();
            base.Dispose();
        }

        private DataGridViewCell Cell(string grid, int row, string property)
        {
            DataGridView view = Field<DataGridView>(form, grid);
            // The column is found by its DataPropertyName, so the tests do not depend on column
            // order or headers.
            return view.Rows[row].Cells[view.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == property).Index];
        }

        private void Select(string bindingSource, int position)
        {
            // Moving the position changes the current row, and the dependent grids show that row's
            // children; the edits below rely on this.
            Field<BindingSource>(form, bindingSource).Position = position;
        }

        /// <summary>
        /// A menu item renamed, another hidden, a design with a sub-design added and a colour
        /// changed are in branding.xml after Save.
        /// </summary>
        [Fact]
        public void EditsAreSaved()
        {
            Select("mktTypesBindingSource", 1);                             // CATPAL
            Cell("mktItemsDataGridView", 1, "Name").Value = "AI Smart";
            Cell("mktItemsDataGridView", 5, "Active").Value = false;        // ECO
            Select("categoriesBindingSource", 3);                           // PROGRESSIVE
            form.Press("addModelButton");
            // After addModelButton, the new model is the current row of modelsBindingSource, so
            // its position gives the grid row.
            Cell("modelsDataGridView", Field<BindingSource>(form, "modelsBindingSource").Position, "ID").Value = "MYPAL";
            form.Press("addSubModelButton");
            Cell("subModelsDataGridView", 0, "ID").Value = "MYPAL15";
            Cell("socialDataGridView", 4, "Active").Value = false;          // Twitter
            ((Customization)Field<DataGridView>(form, "customDataGridView").Rows[0].DataBoundItem).Background.G = 128;
            form.Press("saveButton");

            BrandingDataSource saved = new BrandingDataSource(file);
            MKTType pal = saved.MarketingTypesList.Single(t => t.ID == "CATPAL");
            Assert.Equal("AI Smart", pal.Items.Single(i => i.ID == "AI").Name);
            Assert.False(pal.Items.Single(i => i.ID == "ECO").Active);
            DesignModel mine = saved.CategoriesList.Single(c => c.ID == "PROGRESSIVE").Models.Last();
            Assert.Equal("MYPAL", mine.ID);
            Assert.Equal("MYPAL15", mine.SubModels.Single().ID);
            // Row 4, edited above, is the network with ID 5.
            Assert.False(saved.SocialNetworksList.Single(n => n.ID == 5).Active);
            Assert.Equal(128, saved.Customizations.List.Single(c => c.ID == "MAINSCREEN").Background.G);
        }

        /// <summary>
        /// Built-in designs keep their ID and sub-designs; menu items keep their IDs.
        /// </summary>
        [Fact]
        public void BuiltInRowsOnlyChangeTheirTextAndFlag()
        {
            DataGridView models = Field<DataGridView>(form, "modelsDataGridView");
            models.CurrentCell = Cell("modelsDataGridView", 0, "ID");
            // BeginEdit returns false when the cell is read-only, here the ID of a built-in
            // design.
            Assert.False(models.BeginEdit(false));
            models.CurrentCell = Cell("modelsDataGridView", 0, "DisplayName");
            Assert.True(models.BeginEdit(false));
            // Cancels the edit, so the grid is not left in edit mode for the checks that follow.
            models.CancelEdit();
            Assert.False(Field<Button>(form, "addSubModelButton").Enabled);

            DataGridView items = Field<DataGridView>(form, "mktItemsDataGridView");
            items.CurrentCell = Cell("mktItemsDataGridView", 0, "ID");
            Assert.False(items.BeginEdit(false));
        }
    }
}
