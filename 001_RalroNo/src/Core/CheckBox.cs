/*
 * A hand-painted toggle control drawn either as a standard check box glyph or as a rounded on/off
 * switch, with its text to the right. The Checked and Appearance setters only store the value and
 * repaint, and OnPaint reads the stored state together with Enabled and focus to decide every
 * pixel. A mouse click toggles through OnClick, and the space bar toggles on key up. A mouse press
 * also takes focus, so the focus cue and the space bar work after mouse use. Text, enabled and
 * focus changes only invalidate, so the next paint picks them up.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// How a Core.CheckBox draws its state.
    /// </summary>
    public enum Appearance
    {
        /// <summary>A check box followed by the text.</summary>
        Normal,
        /// <summary>An on/off switch followed by the text.</summary>
        Slider
    }

    /// <summary>
    /// A check box that can also be drawn as an on/off switch. A click or the space bar toggles it.
    /// </summary>
    public class CheckBox : Control
    {
        /// <summary>
        /// The track colour when checked and enabled; OffColor is used when unchecked and enabled,
        /// and a disabled switch uses SystemColors.ControlDark in either state.
        /// </summary>
        private static readonly Color OnColor = Color.FromArgb(0, 120, 215);
        private static readonly Color OffColor = Color.FromArgb(160, 160, 160);

        private bool isChecked;
        private Appearance appearance;

        public CheckBox()
        {
            // With UserPaint and AllPaintingInWmPaint, OnPaint draws everything into the double
            // buffer. ResizeRedraw is needed because the glyph size depends on the height, and
            // Selectable lets the control take focus.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            // Each click of a quick double click toggles.
            SetStyle(ControlStyles.StandardDoubleClick, false);
            Size = new Size(150, 24);
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                // There is no equality check, so every assignment repaints, even one with the same
                // value.
                isChecked = value;
                Invalidate();
            }
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            var height = ClientSize.Height;
            int textLeft;
            if (appearance == Appearance.Slider)
            {
                // The switch is the height less 2, capped at 20, and twice as wide as it is tall.
                // For example, height 24 gives switchHeight 20, bounds (1, 2, 40, 20) and text
                // from x 47.
                var switchHeight = Math.Min(height - 2, 20);
                var bounds = new Rectangle(1, (height - switchHeight) / 2, switchHeight * 2, switchHeight);
                DrawSwitch(graphics, bounds);
                textLeft = bounds.Right + 6;
            }
            else
            {
                // The box side is the height less 2, capped at 13. For example, height 24 gives a
                // 13 px box at y 5, with text from x 19.
                var box = Math.Min(height - 2, 13);
                // Inactive is OR-ed in when disabled, so the glyph greys out on its own.
                ControlPaint.DrawCheckBox(graphics, 1, (height - box) / 2, box, box,
                    (isChecked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive));
                textLeft = box + 6;
            }
            // The text fills from the glyph to the right edge, with the width clamped at 0 when
            // the control is narrower than the glyph. EndEllipsis cuts text that does not fit.
            var textBounds = new Rectangle(textLeft, 0, Math.Max(0, ClientSize.Width - textLeft), height);
            TextRenderer.DrawText(graphics, Text, Font, textBounds, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(graphics, ClientRectangle);
        }

        protected override void OnClick(EventArgs e)
        {
            // The toggle happens before base.OnClick, so Click handlers already see the new state.
            Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus on press gives the focus rectangle and lets the space bar work after a
            // mouse click.
            Focus();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Toggling on key up rather than key down means a held key, which repeats key down,
            // toggles only once.
            if (e.KeyCode == Keys.Space)
                Checked = !Checked;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        /// <summary>
        /// A rounded track, coloured when on, with the knob at the right when on and at the left
        /// when off.
        /// </summary>
        private void DrawSwitch(Graphics graphics, Rectangle bounds)
        {
            // Anti-aliasing smooths the arcs and knob. It is reset at the end so later drawing on
            // the shared Graphics in OnPaint is unaffected.
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var diameter = bounds.Height;
            using (var track = new GraphicsPath())
            using (var brush = new SolidBrush(Enabled ? (isChecked ? OnColor : OffColor) : SystemColors.ControlDark))
            {
                // The left arc sweeps 180 degrees from 90 and the right arc 180 degrees from 270,
                // and CloseFigure joins them with straight edges into a pill. With bounds (1, 2,
                // 40, 20), the arcs sit in (1, 2, 20, 20) and (21, 2, 20, 20).
                track.AddArc(bounds.Left, bounds.Top, diameter, diameter, 90, 180);
                track.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 180);
                track.CloseFigure();
                graphics.FillPath(brush, track);
            }
            // The knob is inset 2 px and is diameter less 4 wide. With bounds 1–41 and diameter
            // 20, it sits at x 23 when on and x 3 when off, 16 px across.
            var knob = new Rectangle(isChecked ? bounds.Right - diameter + 2 : bounds.Left + 2, bounds.Top + 2, diameter - 4, diameter - 4);
            graphics.FillEllipse(Brushes.White, knob);
            graphics.SmoothingMode = SmoothingMode.Default;
        }
    }
}
