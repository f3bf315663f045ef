using System;

namespace CoreLib.Measurement
{
    /// <summary>
    /// The figures Measure works out on every paint, in millimetres unless noted. One instance is
    /// kept by Measure and raised again with each Changed event.
    /// </summary>
    public class MeasureEventArgs : EventArgs
    {
        /// <summary>
        /// True when the last mouse release edited the boxes, eyes or FED lines.
        /// </summary>
        public bool Changed { get; set; }

        public double RightIPD { get; set; }
        public double LeftIPD { get; set; }
        public double RightIPDc { get; set; }
        public double LeftIPDc { get; set; }
        public double RightIPDCompRaw { get; set; }
        public double LeftIPDCompRaw { get; set; }
        public double TotalIPD { get; set; }

        public double RightSEGHT { get; set; }
        public double LeftSEGHT { get; set; }
        public double RightSEGHTc { get; set; }
        public double LeftSEGHTc { get; set; }
        public double RightCLEARANCE { get; set; }
        public double LeftCLEARANCE { get; set; }

        public double RightHBOX { get; set; }
        public double LeftHBOX { get; set; }
        public double RightHBOXr { get; set; }
        public double LeftHBOXr { get; set; }
        public double RightVBOX { get; set; }
        public double LeftVBOX { get; set; }
        public double RightHBOXPos { get; set; }
        public double LeftHBOXPos { get; set; }
        public double RightVBOXPos { get; set; }
        public double LeftVBOXPos { get; set; }

        public double RightFED { get; set; }
        public double LeftFED { get; set; }
        /// <summary>
        /// Axis of the right FED line in whole degrees.
        /// </summary>
        public int RightFEDAX { get; set; }
        public int LeftFEDAX { get; set; }

        public double DBL { get; set; }
        /// <summary>
        /// Minimum fitting height: the lower SEGHT truncated to whole millimetres.
        /// </summary>
        public int MFH { get; set; }
        /// <summary>
        /// Distance between the bridge midpoint and the centre of the picture.
        /// </summary>
        public double DeltaCenter { get; set; }
    }
}
