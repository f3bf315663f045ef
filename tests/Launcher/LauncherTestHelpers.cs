extern alias launcher;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace RalroNo.Tests.Launcher
{
    using MainForm = launcher::RalroNo.MainForm;

    /// <summary>
    /// Answers the modal dialogs a call opens on this thread: every 100 ms the newest shown modal
    /// form is handed to the answer (posted, so a nested dialog gets its own turn). The texts of
    /// every message box seen are kept in Messages.
    /// </summary>
    public sealed class ModalDialogs : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly Func<Form, bool> answer;
        private readonly HashSet<Form> busy = new HashSet<Form>();

        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// answer gets each dialog that is not a message box and returns true when it took
        /// it in hand; message boxes are closed after their texts are kept.
        /// </summary>
        public ModalDialogs(Func<Form, bool> answer = null)
        {
            this.answer = answer ?? (form => false);
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null || busy.Contains(form))
                {
                    return;
                }
                busy.Add(form);
                form.BeginInvoke(new Action(() =>
                {
                    if (form.GetType() == typeof(Form))
                    {
                        Messages.Add(string.Join(" | ", form.Controls.OfType<Label>().Select(l => l.Text)));
                        form.Close();
                    }
                    else if (!this.answer(form))
                    {
                        form.Close();
                    }
                    busy.Remove(form);
                }));
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static class LauncherHelpers
    {
        /// <summary>
        /// A MainForm without its designer layout, enough for the members that use no control of
        /// the layout (LaunchExecutable, CheckLicense, CheckForUpdates).
        /// </summary>
        public static MainForm BareMainForm()
        {
            var form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
            form.Text = "RalroNo";
            return form;
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
