using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// A radio button that marks its checked state with a bar in CheckedColor along its bottom edge.
    /// The checked back colour itself stays FlatAppearance.CheckedBackColor; an empty CheckedColor
    /// draws no bar.
    /// </summary>
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        private const int BarHeight = 4;

        private Color checkedColor = Color.Empty;

        public Color CheckedColor
        {
            get { return checkedColor; }
            set
            {
                checkedColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Checked && !checkedColor.IsEmpty)
            {
                using (var brush = new SolidBrush(checkedColor))
                {
                    e.Graphics.FillRectangle(brush, 0, ClientSize.Height - BarHeight, ClientSize.Width, BarHeight);
                }
            }
        }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            base.OnCheckedChanged(e);
            Invalidate();
        }
    }
}
