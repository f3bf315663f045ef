/*
 * Converts angles between degrees and radians by scaling with pi over 180, e.g. 180 degrees gives
 * pi.
 */
using System;

namespace CoreLib
{
    public static class MathUtility
    {
        public static double DegreeToRadian(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        public static double RadianToDegree(double radians)
        {
            return radians * 180 / Math.PI;
        }
    }
}
