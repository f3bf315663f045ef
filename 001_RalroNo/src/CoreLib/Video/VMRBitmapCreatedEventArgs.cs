/*
 * Event data that pairs a Graphics surface with a Size; only the constructor sets them, and
 * handlers can only read them.
 */
using System;
using System.Drawing;

namespace CoreLib.Video
{
    public class VMRBitmapCreatedEventArgs : EventArgs
    {
        public VMRBitmapCreatedEventArgs(Graphics graphics, Size size)
        {
            Graphics = graphics;
            Size = size;
        }

        public Graphics Graphics { get; private set; }
        public Size Size { get; private set; }
    }
}
