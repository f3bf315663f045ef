using System.Drawing;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// A TabControl without a visible tab strip: the selected page fills the whole control and
    /// pages are switched from code through SelectedIndex.
    /// </summary>
    public class TablessControl : TabControl
    {
        /// <summary>
        /// Pages are laid out in this rectangle (on Mono as on .NET), so the page covers the strip.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get { return ClientRectangle; }
        }
    }
}
