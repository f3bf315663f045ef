using System.Drawing;

namespace RalroNo
{
    /// <summary>
    /// A phone photo in the local cache: its files and the values the phone sent with it.
    /// </summary>
    public class ImageTag
    {
        public string DisplayName { get; set; }
        public string IndexFileName { get; set; }
        public string ImageFileName { get; set; }
        public string Device { get; set; }
        public string Operator { get; set; }
        public string DateAndTime { get; set; }
        public Point TopRightMarker { get; set; }
        public Point TopLeftMarker { get; set; }
        public double MarkerDistHorz { get; set; }
        public double DeltaMM { get; set; }
        public Detection Detection { get; set; }
        public string Trace { get; set; }
    }

    /// <summary>
    /// The boxes and pupils the phone found on its photo, in image pixels (0 = not found).
    /// </summary>
    public class Detection
    {
        public int BoxRightX { get; set; }
        public int BoxRightY { get; set; }
        public int BoxRightWidth { get; set; }
        public int BoxRightHeight { get; set; }
        public int BoxLeftX { get; set; }
        public int BoxLeftY { get; set; }
        public int BoxLeftWidth { get; set; }
        public int BoxLeftHeight { get; set; }
        public int PupilRightX { get; set; }
        public int PupilRightY { get; set; }
        public int PupilLeftX { get; set; }
        public int PupilLeftY { get; set; }
    }
}
