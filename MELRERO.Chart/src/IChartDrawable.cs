using OpenTK.Graphics.OpenGL;
using ST.Common;
using OpenTK.Graphics;

namespace MELRERO.Chart
{
    /// <summary>
    /// Basic interface for all drawable objects. The chart can keep any object provided it implements this interface. All series inherit this functionality.
    /// </summary>
    public interface IChartDrawable
    {
        /// <summary>
        /// Set by the chart that holds the object; Added and Removed report membership changes.
        /// </summary>
        IChart Parent { get; set; }

        bool Visible { get; set; }

        /// <summary>
        /// When true, coordinates are in screen pixels rather than world units.
        /// </summary>
        bool IsScreenCoords { get; set; }
 
        void Draw();
        /// <summary>
        /// Called with the chart the object was taken from.
        /// </summary>
        void Removed(IChart parent);
        void Added(IChart parent);
    }
}
