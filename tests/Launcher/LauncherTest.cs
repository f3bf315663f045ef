using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalroNo.Tests.Shared;
using Xunit;

namespace RalroNo.Tests.Launcher
{
    /// <summary>
    /// Each test gets a fresh data folder with the cloud database stand-in running and an account
    /// stored and known to the database, as the launcher's forms find them after registration.
    /// </summary>
    public abstract class LauncherTest : IDisposable
    {
        protected const string Email = "shop@optic.test";
        protected const string Serial = "RALRO-2024-LINK-0042";
        private readonly CloudDBServerFixture server;

        protected LauncherTest()
        {
            MyApp.AppFolder = Path.Combine(Path.GetTempPath(), "ralrono-" + Guid.NewGuid().ToString("N"));
            server = new CloudDBServerFixture();
            Config.SaveChanges();
            var data = new AccountData();
            data.Customer.Email = Email;
            data.Customer.Password = "secret";
            data.License.Serial = Serial;
            new Account().AccountData = data;
            Store();
        }

        /// <summary>
        /// A store session of the account, as the forms open it.
        /// </summary>
        protected static CloudDBStorage Store(string email = Email)
        {
            var cds = new CloudDBStorage { LoginName = email, Password = "secret", IsOwner = true };
            Assert.True(cds.Login().IsOK);
            return cds;
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(MyApp.AppFolder, true);
        }
    }

    /// <summary>
    /// Drives a shown form the way a user does: its buttons, its private handlers, and the modal
    /// dialogs they open.
    /// </summary>
    internal static class FormDriver
    {
        public static T Get<T>(this Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Press(this Form form, string button)
        {
            form.Get<Button>(button).PerformClick();
        }

        public static void Call(this Form form, string handler, object sender = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender, EventArgs.Empty });
        }

        public static void Pick(this DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        public static IEnumerable<Control> Descendants(this Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Descendants()));
        }

        /// <summary>
        /// Runs action and answers, in order, the modal dialogs it opens; a dialog beyond the
        /// answers is cancelled and fails the test.
        /// </summary>
        public static void Answering(Action action, params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            bool unexpected = false;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                    if (dialog != null)
                    {
                        seen.Add(dialog);
                        if (queue.Count > 0)
                        {
                            queue.Dequeue()(dialog);
                        }
                        else
                        {
                            unexpected = true;
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                timer.Start();
                action();
            }
            Assert.False(unexpected, "a dialog opened that was not expected");
            Assert.Empty(queue);
        }

        /// <summary>
        /// Answers a MessageDlg with result, keeping its text in said.
        /// </summary>
        public static Action<Form> Reply(DialogResult result, List<string> said = null)
        {
            return dialog =>
            {
                said?.Add(string.Join("\n", dialog.Controls.OfType<Label>().Select(l => l.Text)));
                dialog.DialogResult = result;
            };
        }
    }
}
