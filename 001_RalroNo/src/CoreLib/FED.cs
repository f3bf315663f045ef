namespace CoreLib
{
    /// <summary>
    /// A frame's effective diameter as a line through the box centre: Angle in degrees
    /// (counter-clockwise from the +x axis, y up, 0 to 180), Value1 the length in millimetres
    /// from the centre along Angle, Value2 the length along Angle + 180.
    /// </summary>
    public struct FED
    {
        public double Angle { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
    }
}
