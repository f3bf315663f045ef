/*
 * A flat tool strip and menu renderer. It hands the professional renderer a colour table in which
 * each gradient's begin, middle and end are the same colour, so every gradient paints as a solid
 * fill. Hover, pressed and checked states share two light fills and one edge colour, and menu
 * margins and drop-downs use the window colour. Rounded corners are turned off, and the outer
 * border is drawn only for drop-downs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CoreLib.Controls
{
    /// <summary>
    /// Flat tool strip and menu look: no gradients, no rounded edges, no border line, and a light
    /// blue fill for hovered, pressed and checked items.
    /// </summary>
    public class CustomRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// The base renderer reads all of its colours from this table for every paint.
        /// </summary>
        public CustomRenderer() : base(new FlatColorTable())
        {
            // Without this, the strip gets its corner rounding.
            RoundedEdges = false;
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // A drop-down keeps its frame; a strip gets none.
            if (e.ToolStrip is ToolStripDropDown)
                base.OnRenderToolStripBorder(e);
        }

        /// <summary>
        /// Each property returns a fixed colour. Equal begin, middle and end values turn the base
        /// gradients into plain fills.
        /// </summary>
        private class FlatColorTable : ProfessionalColorTable
        {
            /// <summary>
            /// Following SystemColors.Control keeps the strip the same colour as the surrounding
            /// form.
            /// </summary>
            private static readonly Color Back = SystemColors.Control;
            /// <summary>
            /// Hover is the fill for a selected (pointed-at) button or menu item. Down is shared by
            /// pressed buttons, checked buttons, check marks and pressed menu items.
            /// </summary>
            private static readonly Color Hover = Color.FromArgb(229, 241, 251);
            private static readonly Color Down = Color.FromArgb(204, 228, 247);
            /// <summary>
            /// Edge outlines selected and pressed buttons and selected menu items.
            /// </summary>
            private static readonly Color Edge = Color.FromArgb(0, 120, 215);

            public override Color ToolStripGradientBegin => Back;
            public override Color ToolStripGradientMiddle => Back;
            public override Color ToolStripGradientEnd => Back;
            /// <summary>
            /// Even if a strip border were drawn, it would match the background.
            /// </summary>
            public override Color ToolStripBorder => Back;
            public override Color ButtonSelectedGradientBegin => Hover;
            public override Color ButtonSelectedGradientMiddle => Hover;
            public override Color ButtonSelectedGradientEnd => Hover;
            public override Color ButtonSelectedHighlight => Hover;
            public override Color ButtonSelectedBorder => Edge;
            public override Color ButtonCheckedGradientBegin => Down;
            public override Color ButtonCheckedGradientMiddle => Down;
            public override Color ButtonCheckedGradientEnd => Down;
            public override Color ButtonCheckedHighlight => Down;
            public override Color ButtonPressedGradientBegin => Down;
            public override Color ButtonPressedGradientMiddle => Down;
            public override Color ButtonPressedGradientEnd => Down;
            public override Color ButtonPressedHighlight => Down;
            public override Color ButtonPressedBorder => Edge;
            public override Color CheckBackground => Down;
            public override Color CheckSelectedBackground => Down;
            public override Color CheckPressedBackground => Down;
            public override Color MenuItemSelected => Hover;
            public override Color MenuItemSelectedGradientBegin => Hover;
            public override Color MenuItemSelectedGradientEnd => Hover;
            public override Color MenuItemPressedGradientBegin => Down;
            public override Color MenuItemPressedGradientMiddle => Down;
            public override Color MenuItemPressedGradientEnd => Down;
            public override Color MenuItemBorder => Edge;
            /// <summary>
            /// The image margin uses the same Window colour as the drop-down background, so the
            /// margin column does not stand out.
            /// </summary>
            public override Color ImageMarginGradientBegin => SystemColors.Window;
            public override Color ImageMarginGradientMiddle => SystemColors.Window;
            public override Color ImageMarginGradientEnd => SystemColors.Window;
            public override Color ToolStripDropDownBackground => SystemColors.Window;
            /// <summary>
            /// A separator is drawn as a ControlDark line paired with a Window-coloured line.
            /// </summary>
            public override Color SeparatorDark => SystemColors.ControlDark;
            public override Color SeparatorLight => SystemColors.Window;
        }
    }
}
