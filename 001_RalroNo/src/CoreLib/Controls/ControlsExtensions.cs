using System.Windows.Forms;

namespace CoreLib.Controls
{
    public static class ControlsExtensions
    {
        /// <summary>
        /// Hook for the touch keyboard of a form's text boxes. Windows opens its tablet-mode
        /// keyboard for a focused text box by itself; the X11 desktops this runs on offer no such
        /// keyboard service to ask for, so there is nothing to enable here.
        /// </summary>
        public static void EnableTabletModeKeyBoard(this Control control)
        {
        }
    }
}
