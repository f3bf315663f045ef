/*
 * Builds a new fixed-size modal form on each call with a prompt, a text box and OK and Cancel
 * buttons, shows it through MessageDlg.ShowCentred, and reads the text box after it closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CoreLib.Dialogs
{
    /// <summary>
    /// A modal dialog that asks for one line of text.
    /// </summary>
    public static class InputDlg
    {
        /// <summary>
        /// Returns the text entered, or null when the dialog is cancelled.
        /// </summary>
        public static string Show(string initialValue, string prompt, string caption)
        {
            // The using block disposes the form and its controls, but only after the return
            // expression has read the text.
            using (var form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(452, 124);

                var label = new Label { Text = prompt, AutoSize = false, Bounds = new Rectangle(16, 12, 420, 36) };
                var textBox = new TextBox { Text = initialValue, Bounds = new Rectangle(16, 50, 420, 24) };
                // Each button's DialogResult closes the form with that result.
                var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(252, 86, 88, 28) };
                var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(348, 86, 88, 28) };
                form.Controls.AddRange(new Control[] { label, textBox, okButton, cancelButton });
                // Enter presses OK and Esc presses Cancel.
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;

                // Any result other than OK gives null. An empty entry confirmed with OK returns an
                // empty string, not null.
                return MessageDlg.ShowCentred(form) == DialogResult.OK ? textBox.Text : null;
            }
        }
    }
}
