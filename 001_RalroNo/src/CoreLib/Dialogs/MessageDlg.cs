using System;
using System.Drawing;
using System.Windows.Forms;

namespace CoreLib.Dialogs
{
    /// <summary>
    /// The suite's message box: a modal dialog centred on the active window, with a bold caption
    /// above the message and the buttons at the bottom right.
    /// </summary>
    public static class MessageDlg
    {
        private const int TextWidth = 420;
        private const int Margin = 16;

        /// <summary>
        /// The caption is both the window title and the heading.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, caption, null, buttons);
        }

        /// <summary>
        /// An OK message with a heading (caption) under its own window title.
        /// </summary>
        public static DialogResult Show(string text, string caption, string title)
        {
            return Show(text, caption, title, null, MessageBoxButtons.OK);
        }

        /// <summary>
        /// As above, with the error code shown under the message.
        /// </summary>
        public static DialogResult Show(string text, string caption, string title, string code)
        {
            return Show(text, caption, title, code, MessageBoxButtons.OK);
        }

        private static DialogResult Show(string text, string caption, string title, string code, MessageBoxButtons buttons)
        {
            using (var form = new Form())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;

                var heading = new Label { Text = caption, AutoSize = false, Font = new Font(form.Font.FontFamily, form.Font.Size * 1.25f, FontStyle.Bold) };
                var message = new Label { Text = text, AutoSize = false };
                var detail = new Label { Text = code, AutoSize = false, ForeColor = SystemColors.GrayText };
                var top = Margin;
                foreach (var label in new[] { heading, message, detail })
                {
                    if (label.Text.Length == 0)
                        continue;
                    var size = TextRenderer.MeasureText(label.Text, label.Font, new Size(TextWidth, 0), TextFormatFlags.WordBreak);
                    label.SetBounds(Margin, top, TextWidth, size.Height + 2);
                    form.Controls.Add(label);
                    top = label.Bottom + Margin / 2;
                }

                var results = ButtonResults(buttons);
                var left = Margin + TextWidth;
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    var button = new Button { Text = ButtonText(results[i]), DialogResult = results[i], Size = new Size(88, 28) };
                    left -= button.Width;
                    button.Location = new Point(left, top + Margin / 2);
                    left -= 8;
                    form.Controls.Add(button);
                    // The first button answers Enter and the last one Escape.
                    if (i == 0)
                        form.AcceptButton = button;
                    if (i == results.Length - 1)
                        form.CancelButton = button;
                }
                form.ClientSize = new Size(TextWidth + 2 * Margin, top + Margin / 2 + 28 + Margin);
                return ShowCentred(form);
            }
        }

        /// <summary>
        /// Shows a dialog over the active window, or in the middle of the screen when there is none.
        /// </summary>
        internal static DialogResult ShowCentred(Form form)
        {
            var owner = Form.ActiveForm;
            form.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            return form.ShowDialog(owner);
        }

        /// <summary>
        /// The suite asks with OK, YesNo and YesNoCancel; anything else shows OK.
        /// </summary>
        private static DialogResult[] ButtonResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static string ButtonText(DialogResult result)
        {
            return result == DialogResult.OK ? "OK" : result.ToString();
        }
    }
}
