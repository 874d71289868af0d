using ST.Common;

namespace MELRERO.Chart
{
    /// <summary>
    /// Interface for series data
    /// </summary>
    public interface IDataSeries : IPointGetter
    {
        /// <summary>
        /// Set to true to notify the chart that the series data has been changed
        /// </summary>
        bool DataChanged { get; set; }

        /// <summary>
        /// Bounds of the data in world units, used when zooming to the data.
        /// </summary>
        double MinX { get; }
        double MaxX { get; }
        double MinY { get; }
        double MaxY { get; }

        /// <summary>
        /// Log flags choose a logarithmic scale on that axis.
        /// </summary>
        bool LogX { get; set; }

        bool LogY { get; set; }
        
        /// <summary>
        /// Returns the index of the point whose x is nearest to xValue.
        /// </summary>
        int FindNearestXPointIndex(double xValue);
        int FindNearestYPointIndex(double yValue);

        /// <summary>
        /// The out parameters are in max then min order, the reverse of the name.
        /// </summary>
        void MinMaxY(double x1, double x2, out double max, out double min);
        /// <summary>
        /// Index of the largest y between the left and right indices.
        /// </summary>
        int MaxYIndex(int left, int right);

        void Removed();
        void Added();
    }
}
