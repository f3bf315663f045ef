using System;
using System.Reflection;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The product's name and version, as the launcher's assembly states them.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            Assembly assembly = typeof(AboutForm).Assembly;
            productLabel.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            versionLabel.Text = string.Format(versionLabel.Text, assembly.GetName().Version);
        }
    }
}
