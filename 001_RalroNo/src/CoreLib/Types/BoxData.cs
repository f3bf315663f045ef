namespace CoreLib.Types
{
    /// <summary>
    /// One box dimension (horizontal or vertical) of both lenses in millimetres: each lens's
    /// position and its size.
    /// </summary>
    public struct BoxData
    {
        public double RightPos { get; }
        public double RightSize { get; }
        public double LeftPos { get; }
        public double LeftSize { get; }

        public BoxData(double rightPos, double rightSize, double leftPos, double leftSize)
        {
            RightPos = rightPos;
            RightSize = rightSize;
            LeftPos = leftPos;
            LeftSize = leftSize;
        }
    }
}
