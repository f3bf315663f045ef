using System;
using System.IO;

namespace RalroNo.Tests.Launcher
{
    /// <summary>
    /// A launcher dialog shown on its own, with a fresh data folder.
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
    }
}
