/*
 * Drives the options form through its own controls: it opens the form on one page of its list
 * view, changes settings, presses OK, then checks the saved Config values, the autostart entry,
 * the camera choice and the order logo, and reopens the form to see the values shown again. A
 * second test shares the store with another account through the share dialog and then unshares it.
 * Both tests change MyApp.AppFolder and process environment variables, and they reset what they
 * set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static RalroNo.Tests.Launcher.FormDriver;

namespace RalroNo.Tests.Launcher
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, so the app folder and
    /// environment variables changed here are not changed by another class in the same collection
    /// at the same time.
    /// </summary>
    [Collection("AppFolder")]
    public class OptionsFormTests : LauncherTest
    {
        /// <summary>
        /// Shows the form before selecting anything, so its load work has run. It then selects list
        /// item `page` to bring up that options page, and the index must exist in the list.
        /// </summary>
        private static OptionsForm Open(int page)
        {
            var form = new OptionsForm();
            form.Show();
            form.Get<ListView>("listView").Items[page].Selected = true;
            return form;
        }

        /// <summary>
        /// Writes a 20x10 bitmap of one flat colour into the app folder and returns its path.
        /// Because every pixel has the same colour, a later pixel check can sample any point. The
        /// Graphics is disposed before Save, so the fill has been applied when the file is written.
        /// </summary>
        private static string Picture(string name, Color color)
        {
            string file = Path.Combine(MyApp.AppFolder, name);
            using (var bitmap = new Bitmap(20, 10))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                }
                bitmap.Save(file);
            }
            return file;
        }

        [Fact]
        public void SettingsCamerasAndLogoAreSavedAndShownAgain()
        {
            // XDG_CONFIG_HOME sends the autostart entry into the app folder, where it is checked
            // below. RALRONO_CAMERA lists two picture files, joined by the path separator, as the
            // camera devices.
            string autostart = Path.Combine(MyApp.AppFolder, "xdg");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", autostart);
            Environment.SetEnvironmentVariable("RALRONO_CAMERA", Picture("cam1.png", Color.Gray) + Path.PathSeparator + Picture("cam2.png", Color.Gray));
            // The finally block clears both variables, so tests that run later see neither of
            // them.
            try
            {
                OptionsForm form = Open(0);
                // With no rear camera stored, the second device is shown and kept.
                Assert.Equal(1, form.Get<ComboBox>("rearCameraComboBox").SelectedIndex);
                var pupilStep = form.Get<Core.Spinner>("pupilStepSpinner");
                pupilStep.Controls.OfType<Button>().First(b => b.Text == "-").PerformClick();
                Assert.Equal(0.4, pupilStep.Position);
                // The accuracy group is only enabled once tablet mode is chosen.
                Assert.False(form.Get<GroupBox>("accuracyGroupBox").Enabled);
                form.Get<RadioButton>("tabletModeRadioButton").Checked = true;
                Assert.True(form.Get<GroupBox>("accuracyGroupBox").Enabled);
                form.Get<Core.ColorSlider>("accuracySlider").Value = 2;
                form.Get<ComboBox>("frontCameraComboBox").SelectedIndex = 1;
                form.Get<ComboBox>("rearCameraComboBox").SelectedIndex = 0;
                form.Get<Core.CheckBox>("decimalsCheckBox").Checked = false;
                form.Get<Core.CheckBox>("startWithWindowsCheckBox").Checked = true;
                form.Get<Core.Spinner>("compConvSpinner").Position = 2.5;
                form.Get<Core.ColorSlider>("binMarginSlider").Value = 3;
                form.Get<Core.Spinner>("ipdSpinner").Position = 66;
                form.Get<Core.Spinner>("vepSpinner").Position = 12;
                form.Get<Core.Spinner>("rvdSpinner").Position = 12;
                form.Get<Core.ColorSpinner>("boxColorSpinner").SelectedColorRGB = Color.Red.ToArgb();
                form.Get<Core.Spinner>("drawingTransparencySpinner").Position = 60;
                form.Get<RadioButton>("abMapGrayscaleRadioButton").Checked = true;
                form.Get<ListView>("listView").Items[3].Selected = true;
                // Answering presses the button and handles the ImageForm that it opens, which gets
                // a red picture file and OK.
                Answering(() => form.Press("orderLogoButton"), dialog =>
                {
                    ((ImageForm)dialog).FileName = Picture("logo.png", Color.Red);
                    dialog.Press("okButton");
                });
                // OK saves the settings and disposes the form.
                form.Press("okButton");
                Assert.True(form.IsDisposed);

                // Runs the AppFolder setter again before Config is read, so the checks below see
                // Config as it stands after that setter runs.
                MyApp.AppFolder = MyApp.AppFolder;
                // Expected and actual values pair by position. The binarization margin slider
                // value 3 is stored as 96, and the form shows 3 again when it is reopened.
                Assert.Equal(new object[] { WorkingModeEnum.Tablet, 2, false, true, 2.5, 96, 66.0, 12.0, 12.0, Color.Red.ToArgb(), 60, true },
                    new object[] { Config.WorkingMode, Config.Accuracy, Config.Decimals, Config.StartWithWindows, Config.CompConv, Config.BinarizationMargin,
                        Config.Ipd, Config.VertEyePos, Config.Rvd, Config.ColorBox, Config.DrawingTransparency, Config.AberrationsMapGrayscale });
                // Front index 1 and rear index 0 map to the second and first listed files. Only
                // the file names are compared.
                Assert.Equal(new[] { "cam2.png", "cam1.png" }, new[] { Config.FrontCamera, Config.RearCamera }.Select(Path.GetFileName));
                Assert.True(File.Exists(Path.Combine(autostart, "autostart", "ralrono.desktop")));
                // The chosen logo must be copied to Data/Report/order.png with its 20x10 size and
                // red fill.
                using (var logo = new Bitmap(Path.Combine(MyApp.AppFolder, "Data", "Report", "order.png")))
                {
                    Assert.Equal(new Size(20, 10), logo.Size);
                    Assert.Equal(Color.Red.ToArgb(), logo.GetPixel(5, 5).ToArgb());
                }

                // Reopens the form on another page. It is disposed without OK, so nothing is saved
                // again.
                using (form = Open(1))
                {
                    Assert.True(form.Get<RadioButton>("tabletModeRadioButton").Checked);
                    Assert.Equal(1, form.Get<ComboBox>("frontCameraComboBox").SelectedIndex);
                    Assert.Equal(66, form.Get<Core.Spinner>("ipdSpinner").Position);
                    Assert.Equal(3, form.Get<Core.ColorSlider>("binMarginSlider").Value);
                    Assert.True(form.Get<RadioButton>("abMapGrayscaleRadioButton").Checked);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                Environment.SetEnvironmentVariable("RALRONO_CAMERA", null);
            }
        }

        [Fact]
        public void TheOwnDatabaseIsSharedWithAnotherAccountAndUnshared()
        {
            Store("guest@optic.test");
            using (OptionsForm form = Open(4))
            {
                var shares = form.Get<ListBox>("sharesListBox");
                var said = new List<string>();
                // The address is typed in mixed case. The message keeps it as typed, while the
                // list and the store hold it in lower case.
                Answering(() => form.Press("shareButton"), dialog =>
                {
                    dialog.Descendants().OfType<TextBox>().Single().Text = "Guest@optic.test";
                    dialog.DialogResult = DialogResult.OK;
                }, Reply(DialogResult.OK, said));
                Assert.Contains("shared with Guest@optic.test", said.Single());
                Assert.Equal(new[] { "guest@optic.test" }, shares.Items.Cast<string>());
                Assert.Equal(new[] { "guest@optic.test" }, Store().Shares().List);

                // Going through -1 makes selecting item 0 a real change of selection, even if item
                // 0 was already selected.
                shares.SelectedIndex = -1;
                shares.SelectedIndex = 0;
                // Unsharing is answered Yes to its question, then OK to the message that follows.
                Answering(() => form.Press("unshareButton"), Reply(DialogResult.Yes), Reply(DialogResult.OK));
                Assert.Empty(shares.Items);
                Assert.Empty(Store().Shares().List);
            }
        }
    }
}
