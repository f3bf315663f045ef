namespace CoreLib.Types
{
    /// <summary>
    /// Column names of the data tables; the measuring screen imports it but uses none yet.
    /// </summary>
    public static class DataColumns
    {
    }
}
