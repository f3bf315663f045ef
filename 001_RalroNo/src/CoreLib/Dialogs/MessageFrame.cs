using System.Drawing;
using System.Windows.Forms;

namespace CoreLib.Dialogs
{
    /// <summary>
    /// A small borderless "please wait" window, shown without blocking while the caller works on
    /// (usually on the same thread), and removed by Hide.
    /// </summary>
    public static class MessageFrame
    {
        private static Form frame;

        /// <summary>
        /// Shows text centred over the active window (or the screen), above other windows when
        /// topMost is set. The pending messages are handled once so the window is mapped and
        /// painted before the caller's work blocks the message loop. A second Show replaces the text.
        /// </summary>
        public static void Show(string text, bool topMost)
        {
            if (frame == null)
            {
                var owner = Form.ActiveForm;
                frame = new WaitForm
                {
                    FormBorderStyle = FormBorderStyle.None,
                    ShowInTaskbar = false,
                    BackColor = SystemColors.Info,
                    Padding = new Padding(2),
                    Size = new Size(360, 90)
                };
                frame.Controls.Add(new Label
                {
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleCenter,
                    ForeColor = SystemColors.InfoText,
                    BorderStyle = BorderStyle.FixedSingle,
                    Font = new Font(frame.Font.FontFamily, frame.Font.Size * 1.25f)
                });
                var area = owner != null ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
                frame.StartPosition = FormStartPosition.Manual;
                frame.Location = new Point(area.Left + (area.Width - frame.Width) / 2, area.Top + (area.Height - frame.Height) / 2);
            }
            frame.TopMost = topMost;
            frame.Controls[0].Text = text;
            frame.Show();
            Application.DoEvents();
            frame.Refresh();
        }

        public static void Hide()
        {
            if (frame != null)
            {
                frame.Close();
                frame.Dispose();
                frame = null;
            }
        }

        private class WaitForm : Form
        {
            protected override bool ShowWithoutActivation => true;
        }
    }
}
