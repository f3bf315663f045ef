/*
 * Tests the launcher's account form, its start-up registration, the licence check before
 * measuring, the launching of other programs and the update check. It works against a cloud
 * database server from CloudDBServerFixture and a licence server process, both started once for
 * the class through the Servers fixture. xUnit builds a new instance for each test, so each test
 * gets its own temporary app folder and points Config at both servers. ModalDialogs collects
 * message boxes as "title | text" strings, and a callback can fill in the forms it shows.
 */
extern alias launcher;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RalroNo.Tests.Shared;
using Xunit;
using static RalroNo.Tests.Launcher.LauncherHelpers;

namespace RalroNo.Tests.Launcher
{
    using MainForm = launcher::RalroNo.MainForm;

    /// <summary>
    /// The launcher's account, licence and update dialogs and its start of the other programs,
    /// against the cloud database and licence stand-ins.
    /// </summary>
    [Collection("AppFolder")]
    public class StartUpDialogsTests : IClassFixture<StartUpDialogsTests.Servers>
    {
        /// <summary>
        /// IClassFixture creates one Servers instance for all tests of the class and disposes it
        /// after the last one.
        /// </summary>
        public class Servers : CloudDBServerFixture, IDisposable
        {
            private readonly Process license;

            public string CloudDB { get; }
            public string License { get; }

            public Servers()
            {
                // Takes the address that the base fixture has left in Config.CloudDBServer.
                CloudDB = Config.CloudDBServer;
                int port = StandIns.FreePort();
                license = StandIns.Start("python3", "license-server/license_server.py", port.ToString());
                // Blocks until the licence process writes its first line, so no test reaches the
                // port before the server is ready.
                license.StandardOutput.ReadLine();
                License = "http://127.0.0.1:" + port + "/";
            }

            /// <summary>
            /// Because this method is an explicit interface implementation, the plain Dispose()
            /// call binds to the inherited method. The base fixture is therefore cleaned up after
            /// the licence process has exited.
            /// </summary>
            void IDisposable.Dispose()
            {
                license.Kill();
                license.WaitForExit();
                Dispose();
            }
        }

        /// <summary>
        /// The folder is a GUID in "N" form (32 hex digits) under the temp path, and it is unique
        /// for each test instance. Nothing creates it here.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ralrono-" + Guid.NewGuid().ToString("N"));

        public StartUpDialogsTests(Servers servers)
        {
            MyApp.AppFolder = folder;
            Config.CloudDBServer = servers.CloudDB;
            Config.LicenseServer = servers.License;
        }

        /// <summary>
        /// Stores a registered account through the AccountData setter. The registration date
        /// decides the trial: today falls inside the 30 trial days, while 40 days ago falls past
        /// them.
        /// </summary>
        private static void SaveAccount(DateTime registered)
        {
            var data = new AccountData { Status = (int)StatusEnum.Registered, RegistrationDate = registered };
            data.Customer.Email = "bob@shop.test";
            data.Customer.Password = "secret";
            data.Customer.Token = "tok";
            new Account().AccountData = data;
        }

        [Fact]
        public void AccountForm_RegistersWithTheCloudLogin_AndRefusesAWrongPassword()
        {
            using (var dialogs = new ModalDialogs())
            {
                using (var form = new AccountForm())
                {
                    form.Show();
                    // OK stays disabled until the fields are filled in.
                    Assert.False(Field<Button>(form, "okButton").Enabled);
                    Field<TextBox>(form, "businessTextBox").Text = "Optica Ann";
                    Field<TextBox>(form, "emailTextBox").Text = "ann@shop.test";
                    Field<TextBox>(form, "passwordTextBox").Text = "secret";
                    Field<Button>(form, "okButton").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                // A new Account reads what the form saved. A separate cloud login shows that the
                // account exists on the server and that its token matches the stored one.
                var account = new Account();
                var cds = new CloudDBStorage { LoginName = "ann@shop.test", Password = "secret" };
                Assert.True(cds.Login().IsOK);
                Assert.Equal(cds.Token, account.AccountData.Customer.Token);
                Assert.Equal((int)StatusEnum.Registered, account.AccountData.Status);
                Assert.Equal("Optica Ann", account.AccountData.Business.Name);
                Assert.Equal(30, account.TrialDays());

                // With a wrong password the form does not close with OK, and exactly one message
                // names the cause.
                using (var form = new AccountForm())
                {
                    form.Show();
                    Field<TextBox>(form, "passwordTextBox").Text = "wrong";
                    Field<Button>(form, "okButton").PerformClick();
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Assert.Contains("Wrong password", Assert.Single(dialogs.Messages));
                }
            }
            // The failed attempt leaves the stored password as it was.
            Assert.Equal("secret", (string)new Account().AccountData.Customer.Password);
        }

        [Fact]
        public void StartUp_CancelledRegistration_ShowsTheNotice_AndEndsTheProgram()
        {
            using (var dialogs = new ModalDialogs())
            {
                // The fresh folder holds no account. The test expects only the registration
                // notice, and the form disposed once Application.Run returns.
                var main = new MainForm();
                Application.Run(main);
                Assert.True(main.IsDisposed);
                Assert.Equal(new[] { Properties.Resources.MsgInformation + " | " + Properties.Resources.MsgSoftwareRegistration }, dialogs.Messages);
            }
        }

        [Fact]
        public void Measure_WithTheLicenceRefused_StopsAtTheFreeLicenceNotice_AfterTheTrialAtTheLicenceDialog()
        {
            Config.WorkingMode = WorkingModeEnum.Mobile;
            MainForm main = BareMainForm();
            SaveAccount(DateTime.Today);
            using (var dialogs = new ModalDialogs())
            {
                // Call invokes the form's handler by its name.
                Call(main, "MeasureButton_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { Properties.Resources.MsgInformation + " | " + Properties.Resources.MsgLicenseFree }, dialogs.Messages);
            }

            // Forty days back is past the 30-day trial, so measuring now goes to the licence
            // dialog.
            SaveAccount(DateTime.Today.AddDays(-40));
            bool tried = false;
            // The callback enters a serial only the first time. After that it returns false, and
            // `tried` records that the dialog appeared.
            using (var dialogs = new ModalDialogs(form =>
            {
                if (tried)
                {
                    return false;
                }
                tried = true;
                Field<TextBox>(form, "serialTextBox").Text = "SER-1234";
                Field<Button>(form, "okButton").PerformClick();
                return true;
            }))
            {
                Call(main, "MeasureButton_Click", null, EventArgs.Empty);
                Assert.True(tried);
                Assert.Equal(new[] { "Information | The licence server refused this serial number." }, dialogs.Messages);
            }
            // The refused serial leaves the activation status at Registered.
            Assert.Equal((int)StatusEnum.Registered, new Account().ActivationStatus());
        }

        [Fact]
        public void LaunchExecutable_ShowsTheInstallErrorForAMissingProgram_AndWaitsForAPresentOne()
        {
            // The constructor only sets the path, so the folder is created here.
            Directory.CreateDirectory(folder);
            string exe = Path.Combine(folder, "dclc.exe");
            MainForm main = BareMainForm();
            using (var dialogs = new ModalDialogs())
            {
                Call(main, "LaunchExecutable", exe);
                Assert.Equal(new[] { Properties.Resources.MsgError + " | " + Properties.Resources.MsgErrorInstall }, dialogs.Messages);
            }

            // The script sleeps one second before writing its arguments, so finding args.txt
            // filled right after the call shows that LaunchExecutable waited for it to exit.
            // args.txt is a relative path, so it lands in the working directory the program is
            // started in.
            File.WriteAllText(exe, "#!/bin/sh\nsleep 1\nprintf '%s\\n' \"$@\" > args.txt\n");
            // Marks the script executable; this relies on chmod and sh being present.
            Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
            // The quoted customer name must arrive as one argument, with its quotes removed.
            Call(main, "LaunchExecutable", exe, "mode=review custname=\"Smith Ann\" measureid=7");
            Assert.Equal(new[] { "mode=review", "custname=Smith Ann", "measureid=7" }, File.ReadAllLines(Path.Combine(folder, "args.txt")));
        }

        [Fact]
        public void CheckForUpdates_ShowsTheFeedsVersion()
        {
            Directory.CreateDirectory(folder);
            string feed = Path.Combine(folder, "updates.json");
            File.WriteAllText(feed, "{\"Apps\": [{\"Name\": \"RalroNo\", \"Version\": \"9.1.0.0\", \"Url\": \"http://127.0.0.1:9/setup.exe\"}]}");
            Config.UpdateServer = new Uri(feed).AbsoluteUri;
            MainForm main = BareMainForm();
            // Reading Handle creates the form's window handle before CheckForUpdates runs.
            IntPtr handle = main.Handle;
            string shown = null;
            using (new ModalDialogs(form =>
            {
                shown = Field<Label>(form, "messageLabel").Text + " " + Field<Label>(form, "urlLabel").Text;
                return false;
            }))
            {
                Call(main, "CheckForUpdates");
                // Pumps pending messages so the update dialog appears while ModalDialogs is still
                // active.
                Application.DoEvents();
            }
            Assert.Equal("Version 9.1.0.0 of RalroNo is available. http://127.0.0.1:9/setup.exe", shown);
        }
    }
}
