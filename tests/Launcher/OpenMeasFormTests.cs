/*
 * Tests the customer and measurement window. Customers are created and edited through the customer
 * editor dialog, numbered, searched and deleted, and the country chosen in the editor is checked
 * in the grid both before and after the window is reopened. A third test lists one customer's
 * measurements, deletes one after confirmation and returns the other as the chosen result. The
 * Answering driver handles each dialog with an action that fills the editor or gives a reply, and
 * results are checked against both the grid and the stored clients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static RalroNo.Tests.Launcher.FormDriver;

namespace RalroNo.Tests.Launcher
{
    [Collection("AppFolder")]
    public class OpenMeasFormTests : LauncherTest
    {
        /// <summary>
        /// Fills the customer editor and presses its OK.
        /// </summary>
        private static Action<Form> Fill(string last, string first, string city, string id = null, List<string> errors = null)
        {
            // The ID is set only when one is given, so otherwise the editor keeps its own number;
            // every other field is always set, with gender Female and country 94.
            return dialog =>
            {
                var editor = (EditCustForm)dialog;
                if (id != null)
                {
                    editor.ID = id;
                }
                editor.CustLastName = last;
                editor.CustFirstName = first;
                editor.City = city;
                editor.Gender = GenderEnum.Female;
                editor.CountryID = 94;
                editor.Press("okButton");
                // If OK was refused, the error shown against the ID box is read from the editor's
                // private ErrorProvider and recorded when a list was passed. The dialog is then
                // cancelled so that it closes and the test can go on.
                if (editor.DialogResult != DialogResult.OK)
                {
                    var provider = (ErrorProvider)typeof(EditCustForm).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                    errors?.Add(provider.GetError(editor.Get<TextBox>("idTextBox")));
                    editor.DialogResult = DialogResult.Cancel;
                }
            };
        }

        [Fact]
        public void CustomersAreAddedNumberedSearchedEditedAndDeleted()
        {
            using (var form = new OpenMeasForm())
            {
                form.Show();
                var grid = form.Get<DataGridView>("custDataGridView");
                // Both customers are added without an ID, so they receive numbers 1 and 2 in that
                // order.
                Answering(() => form.Press("newCustButton"), Fill("Smith", "Ann", "Leeds"));
                Answering(() => form.Press("newCustButton"), Fill("Brown", "Tom", "Hull"));
                // The new customer is the current one: editing goes to him.
                Answering(() => form.Press("editCustButton"), Fill("Brown", "Thomas", "York"));
                // A third customer asking for number 1 is refused with the duplicate message and
                // is never stored.
                var refused = new List<string>();
                Answering(() => form.Press("newCustButton"), Fill("Green", "Eve", "Bath", "1", refused));
                Assert.Equal(new[] { "Another customer already has the number 1." }, refused);

                List<Client> stored = Store().Clients.ToList();
                Assert.Equal(new[] { "1 Smith Ann Leeds 1 94", "2 Brown Thomas York 1 94" },
                    stored.Select(c => $"{c.CustNumber} {c.LastName} {c.FirstName} {c.City} {c.GenderID} {c.CountryID}"));
                // The gender column shows the enum name, although the store holds the number.
                Assert.Equal("Female", grid.Rows[0].Cells[3].FormattedValue);

                // The search runs when the box is left; the padded, upper-case text still matches
                // only the customer edited above, and a box holding only spaces lists everyone
                // again.
                form.Get<TextBox>("searchTextBox").Text = "  BROWN t";
                form.Call("SearchTextBox_Leave");
                Assert.Equal(new[] { "Brown" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((Client)r.DataBoundItem).LastName));
                form.Get<TextBox>("searchTextBox").Text = " ";
                form.Call("SearchTextBox_Leave");
                Assert.Equal(2, grid.Rows.Count);

                // Deleting asks for confirmation. The reply is Yes, the message names the customer
                // as last name, comma, first name, and the row leaves both the store and the grid.
                grid.Pick(0);
                var said = new List<string>();
                Answering(() => form.Press("deleteCustButton"), Reply(DialogResult.Yes, said));
                Assert.Contains("Smith, Ann", said.Single());
                Assert.Equal(new[] { "Brown" }, Store().Clients.Select(c => c.LastName));
                Assert.Equal(new[] { "Brown" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((Client)r.DataBoundItem).LastName));
            }
        }

        [Fact]
        public void TheGridShowsTheCountryChosenInTheEditor_AfterAddEditAndARestart()
        {
            using (var form = new OpenMeasForm())
            {
                form.Show();
                Answering(() => form.Press("newCustButton"), Fill("Smith", "Ann", "Leeds"));
                // The cell is kept and read again after the edit, so the same row must show the
                // new country.
                DataGridViewCell country = form.Get<DataGridView>("custDataGridView").Rows[0].Cells["countryColumn"];
                Assert.Equal("Germany", country.FormattedValue);
                Answering(() => form.Press("editCustButton"), dialog =>
                {
                    ((EditCustForm)dialog).CountryID = 244;
                    dialog.Press("okButton");
                });
                Assert.Equal("United States", country.FormattedValue);
            }
            // A new window reads the stored customer back, so the chosen country must survive a
            // restart.
            using (var form = new OpenMeasForm())
            {
                form.Show();
                Assert.Equal("United States", form.Get<DataGridView>("custDataGridView").Rows[0].Cells["countryColumn"].FormattedValue);
            }
        }

        [Fact]
        public void MeasurementsAreListedDeletedAndOneIsChosenForReview()
        {
            CloudDBStorage cds = Store();
            // The customer and two measurements are stored before the window opens: a manual one
            // with right SPH -1.25, and a lens calculator one nine days later.
            var client = new Client { CustNumber = "7", LastName = "Doe", FirstName = "Jane", DocNum = "" };
            cds.AddClient(client);
            DateTime older = new DateTime(2024, 3, 1, 10, 30, 0);
            cds.AddMeasure(client, new MeasureItem { MeasureDate = older, Alignment = (int)AlignmentEnum.Manual, RightSPH = -1.25 }, null, null, null, null);
            cds.AddMeasure(client, new MeasureItem { MeasureDate = older.AddDays(9), App = (int)AppEnum.LensCalculator }, null, null, null, null);

            using (var form = new OpenMeasForm())
            {
                form.Show();
                var custGrid = form.Get<DataGridView>("custDataGridView");
                var grid = form.Get<DataGridView>("measDataGridView");
                // The customer's row is found by its GUID and picked, which fills the measurement
                // grid with that customer's two measurements.
                custGrid.Pick(custGrid.Rows.Cast<DataGridViewRow>().Single(r => ((Client)r.DataBoundItem).Guid == client.Guid).Index);
                Assert.Equal(2, grid.Rows.Count);
                // The cells show formatted values: alignment and app as names, and SPH as text.
                Assert.Equal("Manual", grid.Rows[0].Cells[2].FormattedValue);
                Assert.Equal("-1.25", grid.Rows[0].Cells[3].FormattedValue);
                Assert.Equal("Lens calculator", grid.Rows[1].Cells[13].FormattedValue);

                grid.Pick(0);
                var said = new List<string>();
                Answering(() => form.Press("deleteMeasButton"), Reply(DialogResult.Yes, said));
                // The confirmation names the measurement by its date and time; after Yes, only
                // measurement 2 remains, in the store and in the grid.
                Assert.Contains(older.ToString(), said.Single());
                Assert.Equal(new[] { 2 }, cds.GetMeasures(client.Guid).Select(m => m.MeasureID));
                Assert.Equal(1, grid.Rows.Count);

                grid.Pick(0);
                // Leaving an empty search box keeps the chosen measurement.
                form.Call("SearchTextBox_Leave");
                Assert.True(form.Get<Button>("okButton").Enabled);
                form.Press("okButton");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(client.Guid, form.Client.Guid);
                Assert.Equal(2, form.Measure.MeasureID);
                Assert.Equal((int)AppEnum.LensCalculator, form.App);

                // Leaving a search that finds no customer leaves no measurement to choose.
                var search = form.Get<TextBox>("searchTextBox");
                search.Focus();
                search.Text = "nobody";
                // SelectNextControl moves the focus off the box, so its Leave runs as it would for
                // a user, rather than through the direct call used above.
                form.SelectNextControl(search, true, true, true, true);
                Application.DoEvents();
                Assert.False(form.Get<Button>("okButton").Enabled);
            }
        }
    }
}
