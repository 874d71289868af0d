using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using ST.Common;
using MELRERO.Common;
using OpenTK.Graphics;

namespace MELRERO.Chart
{
    /// <summary>
    /// Base chart interface, see ChartBase class for implementation
    /// </summary>
    public interface IChart
    {
        /// <summary>
        /// Number of entries in Drawers.
        /// </summary>
        int DrawersCount { get; }

        ChartPane Pane { get; }

        /// <summary>
        /// Chart height in screen coordinates
        /// </summary> 
        float ChartHeight { get; }

        int SeriesCount { get; }

        /// <summary>
        /// Series are also drawables, kept apart so that they can be selected and tracked.
        /// </summary>
        IList<IChartSeries> SeriesList { get; }

        /// <summary>
        /// When set to None, the axes draw no cursor value labels.
        /// </summary>
        TrackMode TrackMode { get; set; }
         
        IChartSeries SelectedSeries { get; }

        /// <summary>
        /// List of drawers on the chart
        /// </summary>
        IList<IChartDrawable> Drawers { get; }

        /// <summary>
        /// Horizaontal axis, this axes is shared between all panes
        /// </summary>
        IAxis XAxis { get; }

        /// <summary>
        /// Vertical axis, this axes is shared between all panes
        /// </summary>
        IAxis YAxis { get; }

        /// <summary>
        /// Controls whether the entries in Markers are used.
        /// </summary>
        bool MarkersEnabled { get; set; }

        IList<Marker> Markers { get; }         

        /// <summary>
        /// Removes all series, vertical and horizontal lines from the chart (base implementation). Refreshes chart.
        /// </summary>
        void Clear();

        /// <summary>
        ///  Removes all drawers
        /// </summary>
        void ClearDrawers();

        /// <summary>
        /// Adds new base drawer to the chart, base implementation
        /// </summary>
        /// <param name="cd"></param>
        void AddDrawer(IChartDrawable cd);

        /// <summary>
        /// Adds new series to the chart, base implementation
        /// </summary>
        /// <param name="series"></param>
        void AddSeries(IChartSeries series);

        /// <summary>
        /// Gets the index of the point which is nearest to the cursor position
        /// </summary>
        /// <param name="x">screen x of the cursor</param>
        /// <param name="y">screen y of the cursor</param>
        /// <returns></returns>
        int PointIndexByScreenPoint(int x, int y);

        /// <summary>
        /// Repaints the chart, could be called many times, base implementation
        /// </summary>
        void Refresh();

        /// <summary>
        /// Removes drawer from the chart, base implementation
        /// </summary>
        void RemoveDrawer(int index);
        /// <summary>
        /// Removes drawer from the chart, base implementation
        /// </summary>
        void RemoveDrawer(IChartDrawable cd);
        
        /// <summary>
        /// Removes series from the chart, base implementation
        /// </summary>
        void RemoveSeries(IChartSeries series);

        /// <summary>
        /// Removes series from the chart, base implementation
        /// </summary>
        void RemoveSeries(int index);
         
        /// <summary>
        /// Returns chart refresh to normal mode after after suspension (base implementation)
        /// </summary>
        void ResumeRefresh();

        /// <summary>
        /// Transforms coordinates from screen format to world format, coords
        /// in the same order as in the method name
        /// </summary>
        /// <param name="scr">screen point</param>
        /// <param name="w">world point</param>
        void ScreenToWorld(Point scr, out PointD w);
        /// <summary>
        /// Transforms coordinates from screen format to world format
        /// </summary>
        /// <param name="scr">screen point</param>
        /// <param name="w">world point</param>
        void ScreenToWorld(Point scr, out PointF w);
 
        /// <summary>
        /// Transforms coordinates from screen format to world format, coords
        /// in the same order as in the method name
        /// </summary>
        /// <param name="xs">screen x</param>
        /// <param name="ys">screen y</param>
        /// <param name="w">world point</param>
        void ScreenToWorld(int xs, int ys, out PointD w);
        /// <summary>
        /// Transforms coordinates from screen format to world format, coords
        /// in the same order as in the method name
        /// </summary>
        /// <param name="xs">screen x</param>
        /// <param name="ys">screen y</param>
        /// <param name="w">world point</param>
        void ScreenToWorld(int xs, int ys, out PointF w);
        /// <summary>
        /// Transforms coordinates from screen format to world format, coords
        /// in the same order as in the method name
        /// </summary>
        /// <param name="xs">screen x</param>
        /// <param name="ys">screen y</param>
        /// <param name="xw">world x</param>
        /// <param name="yw">world x</param>
        void ScreenToWorld(int xs, int ys, out double xw, out double yw);
        /// <summary>
        /// Transforms coordinates from screen coordinates to world format, coords
        /// in the same order as in the method name
        /// </summary>
        /// <param name="scr">screen point</param>
        /// <param name="xw">world x</param>
        /// <param name="yw">world y</param>
        void ScreenToWorld(Point scr, out double xw, out double yw);


        /// <summary>
        /// Selects series by index and makes it current
        /// </summary>
        void SetCurrentSeries(int index);
        /// <summary>
        /// Selects series and makes it current
        /// </summary>
        void SetCurrentSeries(IChartSeries ser);

        /// <summary>
        /// Freezes chart refresh till ResumeRefresh method is called
        /// </summary>
        void SuspendRefresh();

        /// <summary>
        /// Restores min and max values of world coords
        /// </summary>
        void UnZoom();

        /// <summary>
        /// Integer screen results are rounded by the axes' WorldToScreen.
        /// </summary>
        void WorldToScreen(double xw, double yw, out int xs, out int ys);
        void WorldToScreen(PointF w, out int xs, out int ys);
        
        void WorldToScreen(float xw, float yw, out Point scr);
        void WorldToScreen(PointF w, out Point scr);
         
        /// <summary>
        /// Zoom in 10%, base implementation
        /// </summary>
        void ZoomIn();
        
        /// <summary>
        /// Zoom out 10%, base implementation
        /// </summary>
        void ZoomOut();

        /// <summary>
        /// Base implementation
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        void ZoomPercent(double x, double y);
        
        /// <summary>
        /// Adjusts world min-max to fit current data, base implementation
        /// </summary>
        void ZoomToDataMinMax();

        /// <summary>
        /// Switches to screen coordinates; ViewModeWorld switches back.
        /// </summary>
        void ViewModeScreen();

        /// <summary>
        /// Adjusts world min-max to fit current data, base implementation
        /// </summary>
        void ZoomToDataZeroMax();
        
        /// <summary>
        /// Sets world min-mx to show entire screen area (provided by screen coordinates), base implementation
        /// </summary>
        void ZoomToScreen(int x1, int y1, int x2, int y2);
        
        /// <summary>
        /// Sets min -max world values
        /// </summary>
        void ZoomToWorld(double x1, double y1, double x2, double y2);

        /// <summary>
        /// Zoom chart in x axis 
        /// </summary>
        void ZoomXPercent(double x);
        
        /// <summary>
        /// Zoom chart in y axis 
        /// </summary>
        void ZoomYPercent(double y);

        /// <summary>
        /// Undo last pan/zoom, base implementation
        /// </summary>
        void UndoPanZoom();

        /// <summary>
        /// Sets the x world range directly, as min then max.
        /// </summary>
        void ZoomX(double min, double max);
        /// <summary>
        /// Sets the y world range directly, as min then max.
        /// </summary>
        void ZoomY(double min, double max);
        void DefaultPrint();
        /// <summary>
        /// Copies the chart data to the clipboard as text.
        /// </summary>
        void CopyDataAsText();
        void ViewModeWorld();
    }
}
