using System.Collections.Generic;

namespace CoreLib.Metrics
{
    /// <summary>
    /// Prism base directions for combo boxes; each list is one shared instance.
    /// </summary>
    public static class PrismDataSource
    {
        /// <summary>
        /// Horizontal base: Temporal, Nasal.
        /// </summary>
        public static List<DataSource<PrismDirection>> XDataSource { get; } = new List<DataSource<PrismDirection>>
        {
            new DataSource<PrismDirection>(PrismDirection.Temporal, "Temporal"),
            new DataSource<PrismDirection>(PrismDirection.Nasal, "Nasal")
        };

        /// <summary>
        /// Vertical base: Up, Down.
        /// </summary>
        public static List<DataSource<PrismDirection>> YDataSource { get; } = new List<DataSource<PrismDirection>>
        {
            new DataSource<PrismDirection>(PrismDirection.Up, "Up"),
            new DataSource<PrismDirection>(PrismDirection.Down, "Down")
        };
    }
}
