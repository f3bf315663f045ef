namespace CoreLib.Recognition
{
    /// <summary>
    /// The grip being dragged in Detect. Each value equals its grip index; None is past the last
    /// grip so it never stands for one.
    /// </summary>
    internal enum SelectedMarker
    {
        TopRight = 0,
        TopLeft = 1,
        BottomRight = 2,
        BottomLeft = 3,
        None = 4
    }
}
