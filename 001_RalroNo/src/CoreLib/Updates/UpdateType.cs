namespace CoreLib.Updates
{
    /// <summary>
    /// Which parts of the version count when looking for an update; the value is the number of
    /// parts compared.
    /// </summary>
    public enum UpdateType
    {
        UpdateMajor = 1,
        UpdateMajorMinor = 2,
        UpdateMajorMinorBuild = 3,
        UpdateMajorMinorBuildAndRevision = 4
    }
}
