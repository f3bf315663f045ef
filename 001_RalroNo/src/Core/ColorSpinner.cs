using System;
using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Picks a drawing colour by stepping through a fixed palette with '-' and '+' buttons; the
    /// colour is shown as a swatch between them. SelectedColorRGB is the same colour as an ARGB
    /// integer (Color.ToArgb), the form the settings keep.
    /// </summary>
    public class ColorSpinner : Control
    {
        private static readonly Color[] Palette =
        {
            Color.White, Color.Black, Color.Gray, Color.Red, Color.Orange, Color.Yellow, Color.Lime,
            Color.Green, Color.Cyan, Color.Blue, Color.Magenta, Color.Purple
        };

        private readonly Button downButton;
        private readonly Button upButton;
        private readonly Panel swatch;

        public ColorSpinner()
        {
            downButton = new Button { Text = "-", TabStop = false };
            upButton = new Button { Text = "+", TabStop = false };
            swatch = new Panel { BorderStyle = BorderStyle.FixedSingle, BackColor = Palette[0] };
            downButton.Click += (sender, e) => Step(-1);
            upButton.Click += (sender, e) => Step(1);
            Controls.AddRange(new Control[] { downButton, swatch, upButton });
            Size = new Size(120, 26);
        }

        public Color SelectedColor
        {
            get { return swatch.BackColor; }
            set { swatch.BackColor = Color.FromArgb(255, value); }
        }

        public int SelectedColorRGB
        {
            get { return SelectedColor.ToArgb(); }
            set { SelectedColor = Color.FromArgb(value); }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var side = ClientSize.Height;
            downButton.SetBounds(0, 0, side, side);
            upButton.SetBounds(ClientSize.Width - side, 0, side, side);
            swatch.SetBounds(side + 2, 2, Math.Max(0, ClientSize.Width - 2 * side - 4), Math.Max(0, side - 4));
        }

        /// <summary>
        /// A colour that is not in the palette steps to the palette's first or last colour.
        /// </summary>
        private void Step(int direction)
        {
            var argb = SelectedColorRGB;
            var index = Array.FindIndex(Palette, c => c.ToArgb() == argb);
            if (index < 0)
                index = direction > 0 ? -1 : 0;
            SelectedColor = Palette[(index + direction + Palette.Length) % Palette.Length];
        }
    }
}
