using System;
using System.Windows.Forms;

namespace CoreLib.Controls
{
    /// <summary>
    /// A tool strip button that acts as a radio button: a click checks it, and checking it unchecks
    /// the other ToolStripRadioButtons of the same strip.
    /// </summary>
    public class ToolStripRadioButton : ToolStripButton
    {
        protected override void OnClick(EventArgs e)
        {
            // A second click must not uncheck it, so CheckOnClick's toggle is kept off.
            CheckOnClick = false;
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Owner != null)
            {
                foreach (ToolStripItem item in Owner.Items)
                {
                    if (item != this && item is ToolStripRadioButton radio)
                        radio.Checked = false;
                }
            }
            base.OnCheckedChanged(e);
        }
    }
}
