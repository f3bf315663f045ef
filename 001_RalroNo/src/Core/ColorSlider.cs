/*
 * A hand-drawn horizontal slider: a grey track, a coloured fill up to the thumb centre, and a
 * round thumb. Every input path, whether mouse press, drag, wheel or keys, goes through the Value
 * setter, which clamps to [Minimum, Maximum] and repaints and raises ValueChanged only on a real
 * change. Minimum and Maximum push each other so the range never inverts, then re-clamp Value
 * through the same setter. Track and ThumbCentre turn the value into pixels, and MoveTo does the
 * reverse mapping from pointer x back to a value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// A horizontal slider: a track filled in colour up to a round thumb. Clicking or dragging
    /// moves the thumb to the pointer; the arrow keys and the mouse wheel step by SmallChange,
    /// Page Up and Page Down by LargeChange.
    /// </summary>
    public class ColorSlider : Control
    {
        private static readonly Color TrackColor = Color.FromArgb(200, 200, 200);
        private static readonly Color FillColor = Color.FromArgb(0, 120, 215);

        /// <summary>
        /// The default value 50 sits in the middle of the default range 0–100.
        /// </summary>
        private int current = 50;
        private int minimum;
        private int maximum = 100;

        public event EventHandler ValueChanged;

        public ColorSlider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Size = new Size(200, 30);
        }

        public int Value
        {
            get { return current; }
            set
            {
                // Out-of-range values are clamped rather than rejected. For example, with range
                // 0–100, setting 150 stores 100, and setting the current value again raises
                // nothing.
                value = Math.Max(minimum, Math.Min(maximum, value));
                if (value != current)
                {
                    current = value;
                    Invalidate();
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                // A new minimum above Maximum drags Maximum up with it. For example, with Maximum
                // 100 and value 50, setting Minimum 120 makes the range 120–120 and the value 120.
                maximum = Math.Max(maximum, value);
                // Assigning current through the setter re-clamps it to the new range and raises
                // ValueChanged if it moved.
                Value = current;
                // The repaint is needed even when the value is unchanged, because the thumb
                // position depends on the range.
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                minimum = Math.Min(minimum, value);
                Value = current;
                Invalidate();
            }
        }

        /// <summary>
        /// The steps are unsigned so they cannot point the wrong way; they are cast to int where
        /// applied.
        /// </summary>
        public uint SmallChange { get; set; } = 1;

        public uint LargeChange { get; set; } = 10;

        /// <summary>
        /// The thumb diameter is the height less 4, clamped to 8–20. Height 30 gives 20, and height
        /// 10 gives 8.
        /// </summary>
        private int ThumbSize => Math.Max(8, Math.Min(ClientSize.Height - 4, 20));

        private Rectangle Track
        {
            get
            {
                var thumb = ThumbSize;
                // The track is inset by half a thumb at each end so the thumb fits at both
                // extremes, and it is 4 px tall and centred vertically. Its width is at least 1,
                // so MoveTo never divides by zero. For example, width 200 and thumb 20 give Left
                // 10 and Width 180.
                return new Rectangle(thumb / 2, ClientSize.Height / 2 - 2, Math.Max(1, ClientSize.Width - thumb), 4);
            }
        }

        private int ThumbCentre
        {
            get
            {
                var track = Track;
                var range = maximum - minimum;
                // This is linear interpolation from value to x, and an empty range puts the thumb
                // at the left. For example, range 0–100, value 50, Left 10 and Width 180 give 10 +
                // 90 = 100.
                return range == 0 ? track.Left : track.Left + (int)Math.Round((double)(current - minimum) * track.Width / range);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var track = Track;
            var centre = ThumbCentre;
            var fill = Enabled ? FillColor : SystemColors.ControlDark;
            using (var trackBrush = new SolidBrush(TrackColor))
            using (var fillBrush = new SolidBrush(fill))
            using (var border = new Pen(fill, 2))
            {
                graphics.FillRectangle(trackBrush, track);
                // The fill runs from the track start to the thumb centre, so it has zero width at
                // Minimum.
                graphics.FillRectangle(fillBrush, track.Left, track.Top, centre - track.Left, track.Height);
                var thumb = ThumbSize;
                var thumbBounds = new Rectangle(centre - thumb / 2, ClientSize.Height / 2 - thumb / 2, thumb, thumb);
                graphics.FillEllipse(Brushes.White, thumbBounds);
                // The thumb outline uses the fill colour, so it also greys out when disabled.
                graphics.DrawEllipse(border, thumbBounds);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // Focus is taken on a left press so the arrow, page and wheel inputs reach this
                // control afterwards.
                Focus();
                MoveTo(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only a drag with the left button moves the thumb. An x beyond the track ends is
            // clamped by Value.
            if (e.Button == MouseButtons.Left)
                MoveTo(e.X);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each wheel event moves by exactly one SmallChange whatever the size of Delta, and
            // only its sign picks the direction.
            Value += Math.Sign(e.Delta) * (int)SmallChange;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    // Without this, the arrow keys would move focus between controls instead of
                    // reaching OnKeyDown.
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                // Left and Down lower the value, Right and Up raise it.
                case Keys.Left:
                case Keys.Down:
                    Value -= (int)SmallChange;
                    break;
                case Keys.Right:
                case Keys.Up:
                    Value += (int)SmallChange;
                    break;
                case Keys.PageDown:
                    Value -= (int)LargeChange;
                    break;
                case Keys.PageUp:
                    Value += (int)LargeChange;
                    break;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        private void MoveTo(int x)
        {
            var track = Track;
            // This is the inverse of ThumbCentre. For example, x 100, Left 10, Width 180 and range
            // 0–100 give round(90 × 100 / 180) = 50, while x 0 gives −6, which Value clamps to 0.
            Value = minimum + (int)Math.Round((double)(x - track.Left) * (maximum - minimum) / track.Width);
        }
    }
}
