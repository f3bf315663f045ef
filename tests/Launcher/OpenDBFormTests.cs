/*
 * Tests the measurement database window. Two measurements of one customer, 45 days apart, are
 * stored; the date filter is widened to include both; the list is exported to CSV through the save
 * dialog; and the older one is chosen. The culture is set to en-US for the run so that dates and
 * the CSV separator are predictable, and the old culture is restored afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static RalroNo.Tests.Launcher.FormDriver;

namespace RalroNo.Tests.Launcher
{
    [Collection("AppFolder")]
    public class OpenDBFormTests : LauncherTest
    {
        /// <summary>
        /// Types the file name into the save dialog and presses Save.
        /// </summary>
        private static Action<Form> SaveAs(string file)
        {
            // Finds the file name box as the dialog's first combo box in DropDown style, and the
            // Save button by its text with the & mnemonic markers removed.
            return dialog =>
            {
                dialog.Descendants().OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                dialog.Descendants().OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            };
        }

        /// <summary>
        /// Under a culture whose list separator is ",", every row has the header's fields.
        /// </summary>
        [Fact]
        public void MeasurementsAreFilteredByDateExportedAsCsvAndOneIsChosen()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                CloudDBStorage cds = Store();
                var client = new Client { LastName = "Smith", FirstName = "Ann" };
                cds.AddClient(client);
                // Today at 9:00, so the date columns carry a time; the second measurement lies 45
                // days earlier.
                DateTime today = DateTime.Today.AddHours(9);
                cds.AddMeasure(client, new MeasureItem { MeasureDate = today, Alignment = (int)AlignmentEnum.Mobile, RightSPH = -1.25, RightIPD = 31.5 }, null, null, null, null);
                // Read after the first add; the CSV expects the second measurement to carry the
                // next job number, job + 1.
                long job = cds.UniqueMeasureID;
                cds.AddMeasure(client, new MeasureItem { MeasureDate = today.AddDays(-45), App = (int)AppEnum.LensCalculator }, null, null, null, null);

                using (var form = new OpenDBForm())
                {
                    form.Show();
                    var grid = form.Get<DataGridView>("dataGridView");
                    // With the default start date only today's measurement is listed; moving the
                    // start 60 days back brings in the older one.
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("Mobile", grid.Rows[0].Cells[4].FormattedValue);
                    form.Get<MaskedTextBox>("startDateMaskedTextBox").Text = CoreLib.Utils.FormatDate(today.AddDays(-60).ToShortDateString());
                    form.Press("searchButton");
                    Assert.Equal(2, grid.Rows.Count);

                    string file = Path.Combine(MyApp.AppFolder, "export.csv");
                    // Answering presses Export and handles the dialogs it raises with the given
                    // actions: the file name for the save dialog, then OK.
                    Answering(() => form.Press("exportButton"), SaveAs(file), Reply(DialogResult.OK));
                    // Each row ends with a trailing comma, like the header. Fields never set come
                    // out empty in the SPH to ADD columns and as 0 in the IPD, SEGHT and App
                    // columns, while alignment and app are written as enum numbers.
                    Assert.Equal(new[]
                    {
                        "Date,Customer,Store,Job,Alignment,R SPH,L SPH,R CYL,L CYL,R ADD,L ADD,R IPD,L IPD,R SEGHT,L SEGHT,App,",
                        $"{today},Smith Ann,{Email},{job},2,-1.25,,,,,,31.5,0,0,0,0,",
                        $"{today.AddDays(-45)},Smith Ann,{Email},{job + 1},0,,,,,,,0,0,0,0,1,"
                    }, File.ReadAllLines(file));

                    // Picking the second row, the older measurement, returns its customer,
                    // measurement ID 2 and the lens calculator app.
                    grid.Pick(1);
                    form.Press("okButton");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal(client.Guid, form.ClientGUID);
                    Assert.Equal("Smith Ann", form.ClientName);
                    Assert.Equal(2, form.Measure.MeasureID);
                    Assert.Equal((int)AppEnum.LensCalculator, form.App);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
