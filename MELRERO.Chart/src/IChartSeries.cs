using OpenTK.Graphics.OpenGL;
using ST.Common;
using MELRERO.Common;
using OpenTK.Graphics;

namespace MELRERO.Chart
{
    /// <summary>
    /// Interface for all kinds of series, points, lines etc.
    /// </summary>
    public interface IChartSeries : IChartDrawable
    {


        /// <summary>
        /// Provides access to the series data
        /// </summary>
        IDataSeries Data { get; set; }

        /// <summary>
        /// Label used in legends, etc.
        /// </summary>
        string Label { get; set; }


        /// <summary>
        /// Returns min and max of the series data
        /// </summary>
        /// <param name="min">min</param>
        /// <param name="max">max</param>
        /// <returns></returns>
        bool FindBoundary(out PointD min, out PointD max);


        /// <summary>
        /// Asks the series to redraw in full rather than incrementally.
        /// </summary>
        void RequestFullRedraw();
    }
}
