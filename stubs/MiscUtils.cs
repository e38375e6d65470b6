// Stand-in for the test framework's general helpers (outside code, not served by any registry).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Agilent.Dalvinor.MfgTools.MfgUtils
{
    public static class MiscUtils
    {
        /// <summary>
        /// The index i of an ascending list with list[i] &lt;= value &lt; list[i+1]; -1 below the
        /// first element, the last index at or above the last.
        /// </summary>
        public static int findIndexLowerBound(List<double> ascending, double value)
        {
            int index = ascending.BinarySearch(value);
            return (index >= 0) ? index : ~index - 1;
        }

        /// <summary>
        /// The y on the line through (x0, y0) and (x1, y1) at x.
        /// </summary>
        public static double linearInterpolate(double x, double x0, double y0, double x1, double y1)
        {
            return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
        }

        public static void sleep(int ms)
        {
            Thread.Sleep(ms);
        }

        /// <summary>
        /// The value held within [min, max].
        /// </summary>
        public static double clip(double value, double min, double max)
        {
            return Math.Min(Math.Max(value, min), max);
        }

        public static int clip(int value, int min, int max)
        {
            return Math.Min(Math.Max(value, min), max);
        }
    }
}
