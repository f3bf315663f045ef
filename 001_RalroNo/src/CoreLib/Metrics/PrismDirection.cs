namespace CoreLib.Metrics
{
    /// <summary>
    /// Direction of a prism base: horizontal (Temporal, Nasal) or vertical (Up, Down).
    /// </summary>
    public enum PrismDirection
    {
        Temporal,
        Nasal,
        Up,
        Down
    }
}
