using System;
using System.Drawing;

namespace RalroNo
{
    /// <summary>
    /// The distances and angles ValuesForm hands back, with the angle photos taken there.
    /// </summary>
    public class ValuesFormEventArgs : EventArgs
    {
        public double Bvd { get; set; }
        public double Rvd { get; set; }
        public double Panto { get; set; }
        public double ZTilt { get; set; }
        public Bitmap PantoImage { get; set; }
        public Bitmap ZTiltImage { get; set; }
    }

    /// <summary>
    /// Asks for a new photo of an angle; Markers are the markers found on the old one.
    /// </summary>
    public class RetakeEventArgs : EventArgs
    {
        public Point[] Markers { get; set; }
        public AngleTypeEnum AngleType { get; set; }
    }
}
