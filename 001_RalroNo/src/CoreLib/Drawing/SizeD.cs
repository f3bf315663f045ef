namespace CoreLib.Drawing
{
    /// <summary>
    /// A width and height in double precision (millimetres where the callers use it).
    /// </summary>
    public struct SizeD
    {
        public double Width { get; }
        public double Height { get; }

        public SizeD(double width, double height)
        {
            Width = width;
            Height = height;
        }
    }
}
