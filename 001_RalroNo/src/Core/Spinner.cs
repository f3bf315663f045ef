/*
 * A numeric up/down built from a '-' button, a centred text box and a '+' button. Every change of
 * the number goes through the Position setter. That setter clamps to [Minimum, Maximum] and, only
 * on a real change, refreshes the text and button states through ShowPosition and raises
 * ValueChanged. Decimals, derived from Increment, drives both the rounding of button steps and the
 * display format. Typed text is parsed by CoreLib.Utils.DoubleTryParseIntl when Enter is pressed
 * or the box is left.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// A number between Minimum and Maximum with a '-' button, a text box and a '+' button. The
    /// buttons step by Increment; the text box can be typed into only when AllowEdit is set, and a
    /// typed value is taken on Enter or when the box loses focus.
    /// </summary>
    public class Spinner : Control
    {
        private readonly Button downButton;
        private readonly Button upButton;
        private readonly TextBox textBox;

        private double position;
        private double minimum;
        private double maximum = 100;
        private double increment = 1;

        public event EventHandler ValueChanged;

        public Spinner()
        {
            downButton = new Button { Text = "-", TabStop = false };
            upButton = new Button { Text = "+", TabStop = false };
            // The box starts read-only, and AllowEdit toggles that flag directly.
            textBox = new TextBox { ReadOnly = true, TextAlign = HorizontalAlignment.Center };
            downButton.Click += (sender, e) => Step(-1);
            upButton.Click += (sender, e) => Step(1);
            textBox.KeyDown += TextBox_KeyDown;
            // Leaving the box commits whatever was typed.
            textBox.Leave += (sender, e) => ReadText();
            Controls.AddRange(new Control[] { downButton, textBox, upButton });
            Size = new Size(120, 26);
            // This shows the initial 0 before any property is set.
            ShowPosition();
        }

        public double Position
        {
            get { return position; }
            set
            {
                // The clamp means an out-of-range value is replaced, not refused.
                value = Math.Max(minimum, Math.Min(maximum, value));
                if (value != position)
                {
                    position = value;
                    ShowPosition();
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Lowering it below Maximum also lowers Maximum; Position is kept within the range.
        /// </summary>
        public double Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                // A minimum above Maximum raises Maximum to it, so the range never inverts.
                maximum = Math.Max(maximum, value);
                Position = position;
                // This is repeated because the Position setter refreshes only when the value
                // moves, while the button states depend on the new bounds.
                ShowPosition();
            }
        }

        public double Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                // A maximum below Minimum lowers Minimum to it.
                minimum = Math.Min(minimum, value);
                Position = position;
                ShowPosition();
            }
        }

        public double Increment
        {
            get { return increment; }
            set
            {
                increment = value;
                // A new Increment can change Decimals, so the text is reformatted. For example,
                // Increment 0.25 shows 3 as 3.00.
                ShowPosition();
            }
        }

        public bool AllowEdit
        {
            get { return !textBox.ReadOnly; }
            set { textBox.ReadOnly = !value; }
        }

        /// <summary>
        /// As many decimals as Increment has (0.1 gives one, 1 gives none).
        /// </summary>
        private int Decimals
        {
            get
            {
                // The invariant format gives '.' as separator, drops trailing zeros and keeps at
                // most ten decimals. The digits after the dot are counted, so "0.25" gives 2 and
                // "5" gives 0.
                var text = increment.ToString("0.##########", CultureInfo.InvariantCulture);
                var dot = text.IndexOf('.');
                return dot < 0 ? 0 : text.Length - dot - 1;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var side = ClientSize.Height;
            downButton.SetBounds(0, 0, side, side);
            upButton.SetBounds(ClientSize.Width - side, 0, side, side);
            // The text box keeps its own height and is centred vertically between the two square
            // buttons.
            textBox.SetBounds(side, (ClientSize.Height - textBox.Height) / 2, Math.Max(0, ClientSize.Width - 2 * side), textBox.Height);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // A new font changes textBox.Height, which OnLayout uses.
            PerformLayout();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ShowPosition();
        }

        private void Step(int direction)
        {
            // Rounding to Decimals stops floating error from building up, so 0.2 + 0.1 becomes 0.3
            // and not 0.30000000000000004. The Position setter then clamps, so position 0.9,
            // Increment 0.25 and Maximum 1 give 1.
            Position = Math.Round(position + direction * increment, Decimals);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ReadText();
                // Suppressing the key press keeps the Enter key from reaching the text box after
                // the value is taken.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Unreadable text puts the current position back.
        /// </summary>
        private void ReadText()
        {
            if (!textBox.ReadOnly && CoreLib.Utils.DoubleTryParseIntl(textBox.Text, out double value))
                Position = value;
            // This runs in every case, so accepted text is also rewritten in the clamped,
            // formatted form. For example, typing 250 with Maximum 100 shows 100.
            ShowPosition();
        }

        private void ShowPosition()
        {
            // "F" formatting uses the current culture's decimal separator.
            textBox.Text = position.ToString("F" + Decimals);
            // '-' is usable only above Minimum and '+' only below Maximum, and both are off while
            // the control is disabled.
            downButton.Enabled = Enabled && position > minimum;
            upButton.Enabled = Enabled && position < maximum;
        }
    }
}
