/*
 * Drives the launcher's main window through reflection. Private fields are read by name and
 * private click handlers are invoked directly, with Application.DoEvents after each step so that
 * queued layout and paint run before the assertions. The constructor gives each test a fresh
 * temporary app folder, a registered account, unreachable licence and update servers, and reset
 * error and warning lists, all before any window opens. The tests cover the start-up files and
 * home page, the learning pages and their pictures, branding edits, social links captured through
 * a fake xdg-open, and how tool launches leave the window.
 */
extern alias launcher;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalroNo;
using Xunit;
using Pictures = DCR.Properties.Resources;

namespace RalroNo.Tests.Launcher
{
    using MainForm = launcher::RalroNo.MainForm;

    [Collection("AppFolder")]
    public class MainFormTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and each one
        /// gets its own empty folder under the temp path; the GUID in N format keeps the folder
        /// names unique.
        /// </summary>
        public MainFormTests()
        {
            MyApp.AppFolder = Path.Combine(Path.GetTempPath(), "ralrono-" + Guid.NewGuid().ToString("N"));
            // Nothing listens on port 1: the licence stays unconfirmed and no update is found.
            Config.LicenseServer = "http://127.0.0.1:1/";
            Config.UpdateServer = "http://127.0.0.1:1/updates.json";
            // The account is stored before any window opens; the footer check in the start-up test
            // expects the business name set here.
            var data = new AccountData { Status = (int)StatusEnum.Registered };
            data.Customer.Email = "ann@shop.example";
            data.Customer.Password = "secret";
            data.Customer.Token = "tok-1";
            data.Business.Name = "Optica Ann";
            new Account().AccountData = data;
            // Errors and Warnings write their files when first loaded in a process: start them afresh.
            typeof(Errors).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(Errors).GetField("errorList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new System.Collections.Generic.List<ErrorDet>());
            typeof(Warnings).GetField("warningList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// The app folder changes with each test, so the path under its Data folder is built on
        /// every call rather than cached.
        /// </summary>
        private static string DataFile(string name)
        {
            return Path.Combine(MyApp.AppFolder, "Data", name);
        }

        /// <summary>
        /// Showing the form raises its Load, and the single DoEvents lets the work queued by
        /// showing run before the caller asserts.
        /// </summary>
        private static MainForm Open()
        {
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// A misspelled field name makes GetField return null, so GetValue throws; a wrong T fails
        /// the cast.
        /// </summary>
        private static T Get<T>(MainForm form, string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls the handler with the designer's signature (sender, EventArgs.Empty); sender stays
        /// null unless the handler must know which control raised it, as the social button handler
        /// does.
        /// </summary>
        private static void Call(MainForm form, string handler, object sender = null)
        {
            typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { sender, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// PerformClick raises the radio button's Click as a user click would, so both its handler
        /// and the change to its checked state run.
        /// </summary>
        private static void Click(MainForm form, string button)
        {
            Get<RadioButton>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Size of two images drawn one above the other: the wider of the two widths and the sum of
        /// the heights. For example, a 300×200 image over a 250×100 one gives 300×300.
        /// </summary>
        private static Size Stacked(Image top, Image bottom)
        {
            return new Size(Math.Max(top.Width, bottom.Width), top.Height + bottom.Height);
        }

        [Fact]
        public void StartUp_OnAFreshFolder_WritesTheDataFiles_AndOpensOnHomeWithTheTrial()
        {
            using (var form = Open())
            {
                // All three files are expected in Data after the first start in an empty folder.
                foreach (var name in new[] { "errors.xml", "branding.xml", "warnings.xml" })
                    Assert.True(File.Exists(DataFile(name)), name);
                Assert.Equal(typeof(MainForm).Assembly.GetName().Version, Config.Version);

                Assert.Equal(0, Get<TabControl>(form, "mainTabControl").SelectedIndex);
                Assert.True(Get<Control>(form, "menuTableLayoutPanel").Visible);
                Label trial = Get<Label>(form, "trialDaysLabel");
                Assert.True(trial.Visible);
                // The trial text is the resource message filled in with 30 days.
                Assert.Equal(string.Format(Properties.Resources.MsgRegistrationDaysToActivate, 30), trial.Text);
                Assert.Equal("Optica Ann", Get<Label>(form, "footerTextLabel").Text);
                Assert.True(Get<ToolStripMenuItem>(form, "linkMobileToolStripMenuItem").Available);
            }
        }

        [Fact]
        public void LearningPages_OpenOnTheirFirstTopic_AndSideButtonsChangeThePicture()
        {
            using (var form = Open())
            {
                var tabs = Get<TabControl>(form, "mainTabControl");
                var pal = Get<PictureBox>(form, "palPictureBox");

                // The PAL page opens on its first topic, whose picture is two images stacked;
                // choosing the AI topic leaves only that topic's single image.
                Call(form, "PalButton_Click");
                Assert.Equal(4, tabs.SelectedIndex);
                Assert.True(Get<RadioButton>(form, "palBramelinVsOthersButton").Checked);
                Assert.Equal(Stacked(Pictures.PAL_00_A_Conv, Pictures.PAL_01_A_AI), pal.Image.Size);
                Click(form, "palAILensButton");
                Assert.Equal(Pictures.PAL_01_A_AI.Size, pal.Image.Size);

                // On the EV page the ev1 button stays hidden until a topic that uses it is chosen.
                Call(form, "EvButton_Click");
                Assert.Equal(7, tabs.SelectedIndex);
                Assert.False(Get<Control>(form, "ev1Button").Visible);
                Click(form, "evMyopiaButton");
                Assert.True(Get<Control>(form, "ev1Button").Visible);
                // The myopia picture is two images side by side: the widths are summed and the
                // taller height is kept.
                Image b = Pictures.EV_Myopia_B, a = Pictures.EV_Myopia_A;
                Assert.Equal(new Size(b.Width + a.Width, Math.Max(b.Height, a.Height)), Get<PictureBox>(form, "evPictureBox").Image.Size);

                Call(form, "TreatmentsButton_Click");
                Assert.Equal(1, tabs.SelectedIndex);
                // The tint colours topic opens twelve bottom slots of width 42 each; UV protection
                // collapses all twelve to 0.
                var slots = Get<TableLayoutPanel>(form, "treatmentsBarBottomTableLayoutPanel");
                Click(form, "treatmentTintColorsButton");
                Assert.All(Enumerable.Range(0, 12), i => Assert.Equal(42f, slots.ColumnStyles[i].Width));
                Assert.NotNull(Get<Control>(form, "treatments12Button").BackgroundImage);
                Click(form, "treatmentUVProtectButton");
                Assert.All(Enumerable.Range(0, 12), i => Assert.Equal(0f, slots.ColumnStyles[i].Width));

                Call(form, "TechButton_Click");
                Assert.Equal(9, tabs.SelectedIndex);
                // The tech page shows its play button until the 4K topic is chosen.
                Assert.True(Get<Control>(form, "techPlayButton").Visible);
                Click(form, "tech4KButton");
                Assert.False(Get<Control>(form, "techPlayButton").Visible);

                // The guarantee page's bottom buttons, the fourth too, clear its picture.
                var guarantee = Get<PictureBox>(form, "guaranteePictureBox");
                // A placeholder bitmap is set first, so a null picture afterwards shows that the
                // click cleared it.
                guarantee.Image = new Bitmap(1, 1);
                Click(form, "guarantee4Button");
                Assert.Null(guarantee.Image);

                Call(form, "HomeButton_Click");
                Assert.Equal(0, tabs.SelectedIndex);
            }
        }

        [Fact]
        public void Branding_RenamesAndHidesItems_AndAPageOpensOnItsFirstShownTopic()
        {
            // The branding file is written before start-up. One single-vision comparison topic is
            // made inactive, the AI lens topic is renamed, the Instagram link is made inactive,
            // and the MAINSCREEN and CATBF entries are renamed to UNUSED.
            Directory.CreateDirectory(Path.GetDirectoryName(DataFile("branding.xml")));
            File.WriteAllText(DataFile("branding.xml"), Properties.Resources.BrandingDataSet
                .Replace("<Name>Single Vision VS Geometric</Name><Active>true</Active>",
                         "<Name>Single Vision VS Geometric</Name><Active>false</Active>")
                .Replace("<Name>AI Optimised</Name>", "<Name>Smart AI</Name>")
                .Replace("<URL>https://instagram.example/bramelin</URL><Active>true</Active>",
                         "<URL>https://instagram.example/bramelin</URL><Active>false</Active>")
                .Replace("<ID>MAINSCREEN</ID>", "<ID>UNUSED</ID>")
                .Replace("<ID>CATBF</ID>", "<ID>UNUSED</ID>"));
            // A later start of the same version takes branding.xml as it is.
            Config.Version = typeof(MainForm).Assembly.GetName().Version;

            using (var form = Open())
            {
                var bar = Get<TableLayoutPanel>(form, "svLeftBarTableLayoutPanel");
                var comparison = Get<Control>(form, "svSVvsGeoButton");
                var single = Get<RadioButton>(form, "svSingleVisionButton");
                // An inactive topic's row in the left bar gets height 0, while active topics keep
                // 42.
                Assert.Equal(0f, bar.RowStyles[bar.GetRow(comparison)].Height);
                Assert.Equal(42f, bar.RowStyles[bar.GetRow(single)].Height);
                Assert.Equal("Smart AI", Get<Control>(form, "palAILensButton").Text);
                Assert.False(Get<Control>(form, "instagramButton").Visible);
                Assert.True(Get<Control>(form, "facebookButton").Visible);
                // Without a main screen entry or a menu category the other entries still apply.
                Assert.Equal(Color.FromArgb(0, 74, 135), Get<Control>(form, "measureButton").BackColor);

                // Opening the page skips the hidden comparison topic, selects single vision and
                // shows that topic's picture.
                Call(form, "SvButton_Click");
                Assert.False(comparison.Visible);
                Assert.True(single.Checked);
                Assert.Equal(Pictures.SV_01_SV.Size, Get<PictureBox>(form, "svPictureBox").Image.Size);
            }
        }

        [Fact]
        public void SocialButton_OpensTheAddressBrandingGives()
        {
            // A fake xdg-open placed first on PATH appends each address it receives to opened.txt
            // instead of opening a browser; chmod makes the script executable.
            string bin = Path.Combine(MyApp.AppFolder, "bin");
            string log = Path.Combine(MyApp.AppFolder, "opened.txt");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + log + "\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // PATH entries are joined with ':' here. The old value is kept so that the finally
            // block restores it even when an assertion fails.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (var form = Open())
                {
                    // The address is read from branding.xml on each click.
                    File.WriteAllText(DataFile("branding.xml"), File.ReadAllText(DataFile("branding.xml"))
                        .Replace("https://facebook.example/bramelin", "https://facebook.example/optica-ann"));
                    // The facebook button is passed as sender, because the shared handler decides
                    // from it which address to open.
                    Call(form, "SocialNetworkButton_Click", Get<Button>(form, "facebookButton"));
                    Call(form, "SophiaButton_Click");

                    // The script runs as a separate process, so the log is polled every 100 ms for
                    // up to 50 tries (about 5 seconds) until it holds two lines.
                    for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++)
                        Thread.Sleep(100);
                    // The lines are sorted before comparing because the two openings can finish in
                    // either order.
                    Assert.Equal(new[] { "https://facebook.example/optica-ann", "https://sophia.bramelin-tech.example" },
                                 File.ReadAllLines(log).OrderBy(s => s));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void ToolLaunch_LeavesTheStartUpDone_AndTheWindowInItsPlace()
        {
            using (var form = Open())
            using (new ModalDialogs())
            {
                // The label is hidden first, so any step of the launch path that shows it again
                // fails the check; the saved location likewise catches the window being moved.
                Label trial = Get<Label>(form, "trialDaysLabel");
                trial.Visible = false;
                Point place = form.Location;
                Call(form, "ThicknessButton_Click");
                Assert.False(trial.Visible);
                Assert.Equal(place, form.Location);
            }
        }

        [Fact]
        public void Thickness_WithItsProgramMissing_ShowsTheInstallError_WithItsOwnButtonDisabled()
        {
            using (var form = Open())
            {
                // Each captured value starts opposite to what is expected, so a tick that never
                // found the dialog fails the assertions. In that case message stays null, and
                // Assert.Contains rejects null too.
                bool thicknessEnabled = true, lensCalcEnabled = false, menuShown = true;
                string message = null;
                // The Windows Forms timer ticks on the UI thread, even while the modal dialog runs
                // its own message loop. So it can inspect the window and close the dialog that
                // blocks the handler call below.
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // The dialog is the first open form other than the main window that is
                        // both visible and modal; until it appears, the tick returns and the timer
                        // tries again 200 ms later.
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible && f.Modal);
                        if (dialog == null)
                            return;
                        // The timer is stopped before closing, so no later tick can catch some
                        // other dialog.
                        timer.Stop();
                        thicknessEnabled = Get<Control>(form, "thicknessButton").Enabled;
                        lensCalcEnabled = Get<Control>(form, "lensCalcButton").Enabled;
                        menuShown = Get<Control>(form, "menuTableLayoutPanel").Visible;
                        // The dialog's text is taken as the Text of its top-level controls, joined
                        // with '|'.
                        message = string.Join("|", dialog.Controls.Cast<Control>().Select(c => c.Text));
                        dialog.Close();
                    };
                    timer.Start();
                    Call(form, "ThicknessButton_Click");
                }

                // While the error is shown, the thickness button is disabled, the lens calculator
                // button stays enabled and the menu is hidden; once the handler returns, the
                // button and the menu are back.
                Assert.Contains(Properties.Resources.MsgErrorInstall, message);
                Assert.False(thicknessEnabled);
                Assert.True(lensCalcEnabled);
                Assert.False(menuShown);
                Assert.True(Get<Control>(form, "thicknessButton").Enabled);
                Assert.True(Get<Control>(form, "menuTableLayoutPanel").Visible);
            }
        }
    }
}
