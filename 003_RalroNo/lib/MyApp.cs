using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

namespace RalroNo
{
    /// <summary>
    /// Where the program keeps its data, its language and its start with the desktop session.
    /// </summary>
    public static class MyApp
    {
        private const string APP_NAME = "RalroNo";
        private const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private static string appFolder = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("RALRONO_APPFOLDER"))
            ? Environment.GetEnvironmentVariable("RALRONO_APPFOLDER")
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APP_NAME);

        /// <summary>
        /// The data folder (its Data subfolder holds config.xml, account.xml, branding.xml, ...):
        /// RALRONO_APPFOLDER when set, otherwise RalroNo in the user's application data folder.
        /// Setting it reloads Config from the new folder.
        /// </summary>
        public static string AppFolder
        {
            get { return appFolder; }
            set
            {
                appFolder = value;
                Config.Load();
            }
        }

        /// <summary>
        /// Sets the current thread's UI culture to Config.Culture; without one it stays as it is.
        /// </summary>
        public static void SetLanguage()
        {
            if (!string.IsNullOrEmpty(Config.Culture))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Config.Culture);
            }
        }

        /// <summary>
        /// Starts the running program with the user's session, or stops doing so: the Run registry
        /// key on Windows, an XDG autostart entry (ralrono.desktop, run through mono) elsewhere.
        /// </summary>
        public static void StartWithWindows(bool enable)
        {
            string exe = Application.ExecutablePath;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_KEY))
                {
                    if (enable)
                    {
                        key.SetValue(APP_NAME, "\"" + exe + "\"");
                    }
                    else
                    {
                        key.DeleteValue(APP_NAME, false);
                    }
                }
            }
            else
            {
                string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                if (string.IsNullOrEmpty(configHome))
                {
                    configHome = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".config");
                }
                string fileName = Path.Combine(configHome, "autostart", "ralrono.desktop");
                if (enable)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    File.WriteAllText(fileName,
                        "[Desktop Entry]\n" +
                        "Type=Application\n" +
                        "Name=" + APP_NAME + "\n" +
                        "Exec=mono \"" + exe + "\"\n" +
                        "X-GNOME-Autostart-enabled=true\n");
                }
                else if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
        }
    }
}
