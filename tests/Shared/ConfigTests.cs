/*
 * Checks that Config settings are stored per data folder. Values saved under one MyApp.AppFolder
 * come back when that folder is chosen again, while a new folder shows the defaults. Also checks
 * that MyApp.StartWithWindows writes and removes a desktop autostart entry under XDG_CONFIG_HOME.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RalroNo;
using Xunit;

namespace RalroNo.Tests.Shared
{
    [Collection("AppFolder")]
    public class ConfigTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ralrono-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void SaveChanges_SettingsComeBackFromTheDataFolder()
        {
            string saved = NewFolder();
            // The folder is set before any setting is changed, so the values below are saved into
            // it.
            MyApp.AppFolder = saved;
            Config.Bvd = 12.25;
            Config.WorkingMode = WorkingModeEnum.Mobile;
            Config.Version = new Version(2, 1, 3, 4);
            Config.CloudFolder = "shop-7";
            // 0.1 + 0.2 is not exactly 0.3, so the equality check later shows the double comes
            // back without rounding.
            Config.AberrationMapMin = 0.1 + 0.2;
            Config.KeepFilesInCloud = true;
            Config.ColorBox = -65536;
            Config.SaveChanges();
            Assert.True(File.Exists(Path.Combine(saved, "Data", "config.xml")));

            // Another data folder has its own settings: the defaults.
            MyApp.AppFolder = NewFolder();
            // The defaults of a folder with no config.xml: Bvd 13.5, PC mode and no aberration
            // minimum.
            Assert.Equal(13.5, Config.Bvd);
            Assert.Equal(WorkingModeEnum.PC, Config.WorkingMode);
            Assert.Null(Config.AberrationMapMin);

            MyApp.AppFolder = saved;
            Assert.Equal(12.25, Config.Bvd);
            Assert.Equal(WorkingModeEnum.Mobile, Config.WorkingMode);
            Assert.Equal(new Version(2, 1, 3, 4), Config.Version);
            Assert.Equal("shop-7", Config.CloudFolder);
            Assert.Equal(0.1 + 0.2, Config.AberrationMapMin);
            Assert.True(Config.KeepFilesInCloud);
            Assert.Equal(-65536, Config.ColorBox);
            // The designer output path is built from the data folder as designer/output below it.
            Assert.Equal(Path.Combine(saved, "designer", "output"), Config.DesignerOutputPath);
        }

        [Fact]
        public void StartWithWindows_WritesAndRemovesTheAutostartEntry()
        {
            // The old value is restored in finally, so later tests see the original environment.
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string configHome = NewFolder();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            try
            {
                string entry = Path.Combine(configHome, "autostart", "ralrono.desktop");
                MyApp.StartWithWindows(true);
                // The entry runs the program through mono with its executable path in quotes.
                Assert.Contains("Exec=mono \"" + Application.ExecutablePath + "\"", File.ReadAllText(entry));
                MyApp.StartWithWindows(false);
                Assert.False(File.Exists(entry));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
            }
        }
    }
}
