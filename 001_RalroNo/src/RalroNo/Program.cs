using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace RalroNo
{
    static class Program
    {
        /// <summary>
        /// Without arguments a new measurement starts: from the phone photos in Mobile mode, else
        /// from the camera. "mode=review custguid=… custname=… measureid=…" opens a stored one.
        /// Every screen closes itself before the next opens, so the message loop runs without a
        /// main form and ends through Application.Exit.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MyApp.SetLanguage();

            Dictionary<string, string> arguments = ParseArguments(args);
            if (arguments.TryGetValue("mode", out string mode) && mode == "review")
            {
                new MeasureForm(arguments["custguid"], arguments["custname"], int.Parse(arguments["measureid"], CultureInfo.InvariantCulture)).Show();
            }
            else if (Config.WorkingMode == WorkingModeEnum.Mobile)
            {
                // The phone photos' form is a dialog (its Close button answers Cancel); opening a
                // photo leaves the measuring screen open, quitting leaves nothing to run.
                new MobileForm().ShowDialog();
                if (Application.OpenForms.Count == 0)
                {
                    return;
                }
            }
            else
            {
                new MainForm().Show();
            }

            Application.Run();
        }

        /// <summary>
        /// Each argument is "key=value", split at its first '='; keys are lower-cased.
        /// </summary>
        private static Dictionary<string, string> ParseArguments(string[] args)
        {
            Dictionary<string, string> arguments = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                int i = arg.IndexOf('=');
                if (i > 0)
                {
                    arguments[arg.Substring(0, i).ToLowerInvariant()] = arg.Substring(i + 1);
                }
            }
            return arguments;
        }
    }
}
