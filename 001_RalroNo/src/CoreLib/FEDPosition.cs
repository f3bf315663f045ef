namespace CoreLib
{
    /// <summary>
    /// The two ends of a FED line in millimetres, each measured inward from the box edges nearest
    /// to it (see Measure.DrawFEDs): the lowest end from the bottom and one side, the upper end
    /// from the top and the other side.
    /// </summary>
    public class FEDPosition
    {
        public double LowestX { get; set; }
        public double LowestY { get; set; }
        public double UpperX { get; set; }
        public double UpperY { get; set; }
    }
}
