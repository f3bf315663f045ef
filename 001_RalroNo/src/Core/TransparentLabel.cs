using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// A label that always lets its parent show through: any BackColor set on it is ignored.
    /// </summary>
    public class TransparentLabel : Label
    {
        public TransparentLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public override Color BackColor
        {
            get { return Color.Transparent; }
            set { }
        }
    }
}
