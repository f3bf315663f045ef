using System;
using System.Windows.Forms;

namespace RalroNo
{
    static class Program
    {
        /// <summary>
        /// The launcher opens on its main menu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MyApp.SetLanguage();
            Application.Run(new MainForm());
        }
    }
}
