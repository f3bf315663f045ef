/*
 * Scans every measurement header once at construction and keeps the largest job number in JobNum;
 * disposing does nothing.
 */
using System;

namespace RalroNo
{
    public sealed class Job : IDisposable
    {
        public int JobNum { get; private set; }

        public Job()
        {
            // Starting at zero means an empty header list, or only non-positive jobs, leaves
            // JobNum at 0.
            JobNum = 0;

            // The list is disposed right after the scan.
            using (var measurementDataList = new MeasurementDataList())
            {
                foreach(MeasurementHeader header in measurementDataList.MeasurementHeaderList)
                {
                    if (header.Job > JobNum)
                        JobNum = header.Job;
                }
            }
        }

        public void Dispose()
        {
            // Do nothing now
        }
    }
}
