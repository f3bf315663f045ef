using System;
using System.Collections.Generic;

namespace RalroNo
{
    public class MeasurementHeader
    {
        public int Job { get; set; }
    }

    public sealed class MeasurementDataList : IDisposable
    {
        public IEnumerable<MeasurementHeader> MeasurementHeaderList { get; } = new List<MeasurementHeader>();
        public void Dispose() { }
    }
}
