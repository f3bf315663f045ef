using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RalroNo.Tests.Launcher
{
    /// <summary>
    /// A launcher dialog shown on its own, with a fresh data folder, and its private fields.
    /// </summary>
    public abstract class LauncherFormTest : IDisposable
    {
        protected readonly string data;

        protected LauncherFormTest()
        {
            MyApp.AppFolder = Path.Combine(Path.GetTempPath(), "ralrono-" + Guid.NewGuid().ToString("N"));
            data = Path.Combine(MyApp.AppFolder, "Data");
            Directory.CreateDirectory(data);
        }

        public virtual void Dispose()
        {
            Directory.Delete(MyApp.AppFolder, true);
        }

        protected static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }
    }
}
