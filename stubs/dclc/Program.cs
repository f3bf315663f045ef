// Stand-in for the suite's other programs, dclc.exe (lens calculator) and dclt.exe (lens
// thickness), which are not part of this tree: a window that lists the arguments it was started
// with. The program ends when the window is closed.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RalroNo.Stubs
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string title = Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyTitleAttribute>().Title;
            var form = new Form
            {
                Text = title,
                ClientSize = new System.Drawing.Size(480, 240),
                StartPosition = FormStartPosition.CenterScreen
            };
            var list = new ListBox { Dock = DockStyle.Fill };
            list.Items.Add(title + ", " + args.Length + " argument(s):");
            list.Items.AddRange(args.Cast<object>().ToArray());
            var closeButton = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            closeButton.Click += (s, e) => form.Close();
            form.Controls.Add(list);
            form.Controls.Add(closeButton);
            form.CancelButton = closeButton;
            Application.Run(form);
        }
    }
}
