/*
 * A ToolStrip and StatusStrip item that hosts a new CheckBox, exposes it through CheckBoxControl,
 * and raises its own CheckedChanged with the item as the sender.
 */
using System;
using System.Windows.Forms.Design;
using System.Diagnostics;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    [DebuggerStepThrough()]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox() : base(new CheckBox()) { }

        public CheckBox CheckBoxControl
        {
            get
            {
                // Returns null if the hosted control is not a CheckBox.
                return Control as CheckBox;
            }
        }
        // the hosted checkbox's CheckedChanged event is raised again through OnCheckChanged
        protected override void OnSubscribeControlEvents(Control c)
        {
            base.OnSubscribeControlEvents(c);
            (c as CheckBox).CheckedChanged += new EventHandler(OnCheckChanged);
        }

        protected override void OnUnsubscribeControlEvents(Control c)
        {
            base.OnUnsubscribeControlEvents(c);
            (c as CheckBox).CheckedChanged -= new EventHandler(OnCheckChanged);
        }

        /// <summary>
        /// Subscribers receive the ToolStripCheckBox as the sender, not the inner CheckBox, and get
        /// the inner event's arguments unchanged.
        /// </summary>
        public event EventHandler CheckedChanged;
        private void OnCheckChanged(object sender, EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }
    }
}
