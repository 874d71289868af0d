using System;

namespace MELRERO.Chart
{
    /// <summary>
    /// Series data held in two arrays of the same length, X and Y. With LogX or LogY set, that
    /// coordinate is read as its decimal logarithm everywhere (points, bounds, searches), which
    /// puts the axis on a log scale; values at or below zero then have no point.
    /// </summary>
    public class DataSeries : IDataSeries
    {
        readonly double[] _x;
        readonly double[] _y;
        bool _logX;
        bool _logY;

        public DataSeries(double[] x, double[] y)
        {
            _x = x;
            _y = y;
        }

        public int Count
        {
            get { return _x.Length; }
        }

        public bool DataChanged { get; set; }

        public bool LogX
        {
            get { return _logX; }
            set
            {
                if (_logX != value)
                {
                    _logX = value;
                    DataChanged = true;
                }
            }
        }

        public bool LogY
        {
            get { return _logY; }
            set
            {
                if (_logY != value)
                {
                    _logY = value;
                    DataChanged = true;
                }
            }
        }

        public void GetXY(int index, out double x, out double y)
        {
            x = _logX ? Math.Log10(_x[index]) : _x[index];
            y = _logY ? Math.Log10(_y[index]) : _y[index];
            // Log10 gives -Infinity at zero and NaN below; both mean "no point".
            if (double.IsInfinity(x)) x = double.NaN;
            if (double.IsInfinity(y)) y = double.NaN;
        }

        public double MinX
        {
            get { return Bound(true, -1); }
        }

        public double MaxX
        {
            get { return Bound(true, 1); }
        }

        public double MinY
        {
            get { return Bound(false, -1); }
        }

        public double MaxY
        {
            get { return Bound(false, 1); }
        }

        public int FindNearestXPointIndex(double xValue)
        {
            return FindNearest(true, xValue);
        }

        public int FindNearestYPointIndex(double yValue)
        {
            return FindNearest(false, yValue);
        }

        /// <summary>
        /// Y range of the points with x between x1 and x2; with no point there, of all points.
        /// </summary>
        public void MinMaxY(double x1, double x2, out double max, out double min)
        {
            Util.DefMinMax(ref x1, ref x2);
            max = double.NegativeInfinity;
            min = double.PositiveInfinity;
            double x, y;
            for (int i = 0; i < Count; i++)
            {
                GetXY(i, out x, out y);
                if (x >= x1 && x <= x2 && !double.IsNaN(y))
                {
                    max = Math.Max(max, y);
                    min = Math.Min(min, y);
                }
            }
            if (min > max)
            {
                max = MaxY;
                min = MinY;
            }
        }

        /// <summary>
        /// Index of the largest y from left to right, both included; -1 when there is none.
        /// </summary>
        public int MaxYIndex(int left, int right)
        {
            int result = -1;
            double max = double.NegativeInfinity;
            double x, y;
            for (int i = Math.Max(left, 0); i <= right && i < Count; i++)
            {
                GetXY(i, out x, out y);
                if (y > max)
                {
                    max = y;
                    result = i;
                }
            }
            return result;
        }

        public void Removed()
        {
        }

        public void Added()
        {
        }

        /// <summary>
        /// Smallest (sign -1) or largest (sign 1) valid x or y; NaN when there is none.
        /// </summary>
        double Bound(bool ofX, int sign)
        {
            double result = double.NaN;
            double x, y;
            for (int i = 0; i < Count; i++)
            {
                GetXY(i, out x, out y);
                double v = ofX ? x : y;
                if (!double.IsNaN(v) && (double.IsNaN(result) || Math.Sign(v - result) == sign))
                {
                    result = v;
                }
            }
            return result;
        }

        /// <summary>
        /// Index of the point whose x (or y) is nearest to value; -1 when there is none.
        /// </summary>
        int FindNearest(bool ofX, double value)
        {
            int result = -1;
            double best = double.PositiveInfinity;
            double x, y;
            for (int i = 0; i < Count; i++)
            {
                GetXY(i, out x, out y);
                double distance = Math.Abs((ofX ? x : y) - value);
                if (distance < best)
                {
                    best = distance;
                    result = i;
                }
            }
            return result;
        }
    }
}
