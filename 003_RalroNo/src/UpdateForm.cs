using System;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class UpdateForm : Form
    {
        public UpdateForm(CoreLib.Updates.UpdateManager updateManager) { }
    }
}
