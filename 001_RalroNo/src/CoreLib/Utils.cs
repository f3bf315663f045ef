using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace CoreLib
{
    /// <summary>
    /// File, process and number-formatting helpers shared by the programs of the suite.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Characters that may not appear in a file name, path separators among them.
        /// </summary>
        public static readonly char[] InvalidChars = Path.GetInvalidFileNameChars();

        /// <summary>
        /// Opens a file or URL with the desktop's default handler (xdg-open under Mono on Linux).
        /// Like the shell call it stands for, a missing handler is not an error.
        /// </summary>
        public static void ShellExecute(string fileName)
        {
            try
            {
                // Mono 6's own shell execute no longer reaches xdg-open ("Cannot find the specified
                // file"), so on Unix the opener is started directly.
                var info = Environment.OSVersion.Platform == PlatformID.Unix
                    ? new ProcessStartInfo("xdg-open", "\"" + fileName + "\"") { UseShellExecute = false }
                    : new ProcessStartInfo(fileName) { UseShellExecute = true };
                Process.Start(info)?.Dispose();
            }
            catch (Win32Exception)
            {
                // No handler for this file or URL.
            }
        }

        /// <summary>
        /// Runs exeName from folder, with folder as the working directory, and waits for it to exit.
        /// </summary>
        public static void ShellExecuteAndWait(string folder, string exeName, string arguments)
        {
            Run(Path.Combine(folder, exeName), arguments, folder);
        }

        /// <summary>
        /// Runs a program from its own folder and waits for it to exit. arguments may be null.
        /// </summary>
        public static void ShellExecuteAndWait(string exePath, string arguments)
        {
            Run(exePath, arguments, Path.GetDirectoryName(Path.GetFullPath(exePath)));
        }

        /// <summary>
        /// Mono starts a managed .exe through the runtime by itself, so no "mono" prefix is needed.
        /// </summary>
        private static void Run(string exePath, string arguments, string workingDirectory)
        {
            var info = new ProcessStartInfo(exePath, arguments ?? string.Empty)
            {
                UseShellExecute = false,
                WorkingDirectory = workingDirectory
            };
            using (var process = Process.Start(info))
            {
                process.WaitForExit();
            }
        }

        public static void DeleteIfExists(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Deletes the files (not the subfolders) of a folder; a missing folder has nothing to delete.
        /// </summary>
        public static void DeleteAllFiles(string folder)
        {
            DeleteAllFiles(folder, "*");
        }

        public static void DeleteAllFiles(string folder, string searchPattern)
        {
            if (!Directory.Exists(folder))
                return;
            foreach (var file in Directory.GetFiles(folder, searchPattern))
                File.Delete(file);
        }

        /// <summary>
        /// Copies a file over any existing one, creating the target folder when needed.
        /// </summary>
        public static void CopyFile(string source, string destination)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(destination)));
            File.Copy(source, destination, true);
        }

        /// <summary>
        /// Parses a map grid: one row per line, values separated by ';' when the text holds any,
        /// otherwise by ','. The result is indexed [column, row], i.e. [x, y]. Short rows and
        /// unreadable values are 0.
        /// </summary>
        public static double[,] ParseCSV(string text)
        {
            var separator = text.IndexOf(';') >= 0 ? ';' : ',';
            var lines = text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var rows = new string[lines.Length][];
            var count = 0;
            var columns = 0;
            foreach (var line in lines)
            {
                var trimmed = line.Trim().TrimEnd(separator);
                if (trimmed.Length == 0)
                    continue;
                rows[count] = trimmed.Split(separator);
                columns = Math.Max(columns, rows[count].Length);
                count++;
            }

            var values = new double[columns, count];
            for (int y = 0; y < count; y++)
            {
                for (int x = 0; x < rows[y].Length; x++)
                {
                    DoubleTryParseIntl(rows[y][x], out double value);
                    values[x, y] = value;
                }
            }
            return values;
        }

        /// <summary>
        /// Parses a number written with either '.' or ',' as the decimal separator.
        /// </summary>
        public static bool DoubleTryParseIntl(string text, out double value)
        {
            return double.TryParse((text ?? string.Empty).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Two decimals with an explicit sign: +1.25, -0.50, and 0.00 for anything that rounds to zero.
        /// </summary>
        public static string FormatWithSign(double value)
        {
            return value.ToString("+0.00;-0.00;0.00");
        }

        /// <summary>
        /// Rounds to the nearest quarter dioptre, halves away from zero.
        /// </summary>
        public static double RoundToD(double value)
        {
            return Math.Round(value * 4, MidpointRounding.AwayFromZero) / 4;
        }

        public static string GetSwitchText(bool value)
        {
            return value ? "On" : "Off";
        }

        /// <summary>
        /// The title of the running program, or its assembly name when it has no title.
        /// </summary>
        public static string GetAppTitle()
        {
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            var title = assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title;
            return string.IsNullOrEmpty(title) ? assembly.GetName().Name : title;
        }

        /// <summary>
        /// Rewrites a short date with two-digit day and month (e.g. 1/5/2024 as 01/05/2024), so it
        /// fits a date mask. Text that is not a date is returned unchanged.
        /// </summary>
        public static string FormatDate(string date)
        {
            if (!DateTime.TryParse(date, out DateTime value))
                return date;
            var pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            pattern = Regex.Replace(pattern, "(?<!d)d(?!d)", "dd");
            pattern = Regex.Replace(pattern, "(?<!M)M(?!M)", "MM");
            return value.ToString(pattern);
        }
    }
}
