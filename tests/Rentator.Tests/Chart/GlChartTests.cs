/*
 * Drives GlChart through its own paint and mouse handlers on a shown 600 by 400 form, with one
 * five-point line series current and both axes zoomed to 0..40. Expected ranges follow from those
 * points and from the chart's fit margin and zoom factors. Pixel checks grab a fresh frame and map
 * world points to screen with S. Each test gets a new form and chart, disposed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELRERO.Chart;
using MELRERO.Export;
using Xunit;

namespace Rentator.Tests.Chart
{
    /// <summary>
    /// The chart's jobs, driven through GlChart's own handlers on a shown form under Xvfb.
    /// </summary>
    public class GlChartTests : IDisposable
    {
        /// <summary>
        /// Exposes the protected paint and mouse handlers so tests can feed synthetic events; Call
        /// reaches private GlChart methods by reflection.
        /// </summary>
        class TestChart : GlChart
        {
            public void Paint() => DrawChart(false);
            public void Down(MouseButtons b, Point p) => OnMouseDown(new MouseEventArgs(b, 1, p.X, p.Y, 0));
            public void Move(Point p) => OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
            public void Up(MouseButtons b, Point p) => OnMouseUp(new MouseEventArgs(b, 1, p.X, p.Y, 0));
            /// <summary>
            /// A drag is one press, one move to the end point and one release; no positions in
            /// between are sent.
            /// </summary>
            public void Drag(MouseButtons b, Point from, Point to) { Down(b, from); Move(to); Up(b, to); }
            public void Wheel(Point p, int delta) => OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, delta));
            public object Call(string name, params object[] args) =>
                typeof(GlChart).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, args);
        }

        readonly Form _form = new Form { ClientSize = new Size(600, 400) };
        readonly TestChart _chart = new TestChart { Dock = DockStyle.Fill };
        /// <summary>
        /// Points (0,5), (10,15), (20,10), (30,40), (40,20); the ranges asserted below are derived
        /// from these values.
        /// </summary>
        readonly LineSeries _series = new LineSeries { Data = new DataSeries(new double[] { 0, 10, 20, 30, 40 }, new double[] { 5, 15, 10, 40, 20 }) };

        public GlChartTests()
        {
            _form.Controls.Add(_chart);
            _chart.AddSeries(_series);
            _chart.SetCurrentSeries(_series);
            _form.Show();
            _chart.Paint();
            // The second paint lays the chart out at the 0..40 range that S and the Ratio-based
            // expectations use.
            _chart.ZoomToWorld(0, 0, 40, 40);
            _chart.Paint();
        }

        public void Dispose() => _form.Dispose();

        /// <summary>
        /// Returns the pixel the chart uses for a world point, so the assertions do not depend on
        /// the pane layout.
        /// </summary>
        Point S(double x, double y)
        {
            _chart.WorldToScreen(x, y, out int xs, out int ys);
            return new Point(xs, ys);
        }

        static void Range(IAxis axis, double min, double max, double tolerance = 0.1)
        {
            Assert.InRange(axis.WorldMin, min - tolerance, min + tolerance);
            Assert.InRange(axis.WorldMax, max - tolerance, max + tolerance);
        }

        /// <summary>
        /// The colour is within one pixel of p (GL and the axes round half pixels differently).
        /// </summary>
        static bool Near(Bitmap bmp, Point p, Color c) =>
            Enumerable.Range(-1, 3).Any(dx => Enumerable.Range(-1, 3).Any(dy => bmp.GetPixel(p.X + dx, p.Y + dy).ToArgb() == c.ToArgb()));

        static void Close(double expected, double actual) => Assert.InRange(actual, expected - 0.1, expected + 0.1);

        /// <summary>
        /// Paints first so that the screenshot includes every change made since the last frame.
        /// </summary>
        Bitmap Frame()
        {
            _chart.Paint();
            return _chart.GrabScreenshot();
        }

        [Fact]
        public void ShowsLinesPointsAndTheSelectedSeriesOnTop()
        {
            var across = new LineSeries { Data = new DataSeries(new double[] { 0, 40 }, new double[] { 20, 20 }), SeriesColor = Color.Lime, LineWidth = 3 };
            _chart.AddSeries(across);
            // The current series becomes a vertical line at X 20 crossing the lime line at Y 20,
            // with blue points at Y 0, 20 and 40.
            _series.Data = new DataSeries(new double[] { 20, 20, 20 }, new double[] { 0, 20, 40 });
            _series.LineWidth = 3;
            _series.ShowPoints = true;
            _series.PointsColor = Color.Blue;
            _series.PointSize = 7;
            using (Bitmap bmp = Frame())
            {
                // The current series' line shows red away from the crossing, and its blue point
                // must cover the lime line at the crossing, so it is drawn on top; once the lime
                // series is current, lime shows there instead.
                Assert.True(Near(bmp, S(20, 30), Color.Red));
                Assert.True(Near(bmp, S(30, 20), Color.Lime));
                Assert.True(Near(bmp, S(20, 20), Color.Blue));
                Assert.False(Near(bmp, S(20, 20), Color.Lime));
            }
            _chart.SetCurrentSeries(across);
            using (Bitmap bmp = Frame())
            {
                Assert.True(Near(bmp, S(20, 20), Color.Lime));
            }
        }

        [Fact]
        public void MouseZoomsBoxXOnlyYOnlyAndUnzoomsOnADragUpLeft()
        {
            // A drag down and right from (10,30) to (30,10) zooms both axes to that box.
            _chart.Drag(MouseButtons.Left, S(10, 30), S(30, 10));
            Range(_chart.XAxis, 10, 30);
            Range(_chart.YAxis, 10, 30);
            // A nearly horizontal drag, 5 px of height, zooms X only and keeps Y; the nearly
            // vertical drag after it zooms Y only.
            _chart.Drag(MouseButtons.Left, S(15, 20), S(25, 20) + new Size(0, 5));
            Range(_chart.XAxis, 15, 25);
            Range(_chart.YAxis, 10, 30);
            _chart.Drag(MouseButtons.Left, S(20, 25), S(20, 15) + new Size(5, 0));
            Range(_chart.XAxis, 15, 25);
            Range(_chart.YAxis, 15, 25);
            // A drag up and left unzooms to the data plus a quarter percent of each span on both
            // sides: X 0..40 widens by 0.1, Y 5..40 by 0.0875.
            _chart.Drag(MouseButtons.Left, S(20, 20), S(20, 20) - new Size(20, 20));
            Range(_chart.XAxis, -0.1, 40.1, 1e-9);
            Range(_chart.YAxis, 4.9125, 40.0875, 1e-9);
        }

        [Fact]
        public void WheelZoomsAroundTheCursorAndAnAxisEndDragMovesThatEnd()
        {
            // One forward notch scales each span by 0.9 about the cursor: 40 becomes 36, so 2..38.
            // One notch back scales by 1.1: 36 becomes 39.6, so 0.2..39.8.
            _chart.Wheel(S(20, 20), 120);
            Range(_chart.XAxis, 2, 38);
            Range(_chart.YAxis, 2, 38);
            _chart.Wheel(S(20, 20), -120);
            Range(_chart.XAxis, 0.2, 39.8, 0.2);

            _chart.ZoomToWorld(0, 0, 40, 40);
            _chart.Paint();
            // The press is 2 px inside the pane's left edge at the height of Y 35; dragging it 20
            // px up changes only YAxis.WorldMax, by 20 / Ratio world units, and leaves X as it
            // was.
            Point top = new Point(_chart.Pane.Rect.Left + 2, S(0, 35).Y);
            double ratio = _chart.YAxis.Ratio;
            _chart.Drag(MouseButtons.Left, top, top - new Size(0, 20));
            Range(_chart.YAxis, 0, 40 - 20 / ratio, 1e-9);
            Range(_chart.XAxis, 0, 40, 1e-9);
        }

        [Fact]
        public void ZoomCallsAndUndoPanZoomGoBackStepByStep()
        {
            // ZoomX takes its bounds in either order. ZoomToDataMinMax fits Y to the points inside
            // X 10..30, which are 15, 10 and 40, so 10..40 plus 0.075 on each side;
            // ZoomToDataZeroMax fits 0..40 plus 0.1.
            _chart.ZoomX(30, 10);
            Range(_chart.XAxis, 10, 30, 1e-9);
            _chart.ZoomToDataMinMax();
            Range(_chart.YAxis, 9.925, 40.075, 1e-9);
            _chart.ZoomToDataZeroMax();
            Range(_chart.YAxis, -0.1, 40.1, 1e-9);
            // ZoomIn scales the X span of 20 by 0.9 to 18 about its centre, 11..29; ZoomOut scales
            // 18 by 1.1 to 19.8, 10.1..29.9.
            _chart.ZoomIn();
            Range(_chart.XAxis, 11, 29, 1e-9);
            _chart.ZoomOut();
            Range(_chart.XAxis, 10.1, 29.9, 1e-9);
            _chart.UnZoom();
            Range(_chart.XAxis, -0.1, 40.1, 1e-9);

            // Each of the six zoom calls stored the state before it, so each undo steps back one
            // call: first to the ZoomOut result, then past ZoomIn to Y -0.1..40.1, past
            // ZoomToDataZeroMax to Y 9.925..40.075, and after the sixth to the starting 0..40.
            _chart.UndoPanZoom();
            Range(_chart.XAxis, 10.1, 29.9, 1e-9);
            _chart.UndoPanZoom();
            _chart.UndoPanZoom();
            Range(_chart.YAxis, -0.1, 40.1, 1e-9);
            _chart.UndoPanZoom();
            Range(_chart.YAxis, 9.925, 40.075, 1e-9);
            _chart.UndoPanZoom();
            _chart.UndoPanZoom();
            Range(_chart.XAxis, 0, 40, 1e-9);
        }

        [Fact]
        public void YAutoScaleFitsEachFrameWithoutZoomHistory()
        {
            var zooms = 0;
            _chart.ZoomChanged += (sender, e) => zooms++;
            _chart.ZoomX(30, 10);
            // AutoScale refits Y on each paint to the points in the X range without raising
            // ZoomChanged or storing history: only ZoomX is counted, and one undo goes straight
            // back to 0..40.
            _chart.YAxis.AutoScale = true;
            _chart.Paint();
            _chart.Paint();
            Range(_chart.YAxis, 9.925, 40.075, 1e-9);
            Assert.Equal(1, zooms);
            _chart.UndoPanZoom();
            Range(_chart.XAxis, 0, 40, 1e-9);
        }

        [Fact]
        public void RightDragPansThePlotOrOneAxis()
        {
            int panned = 0;
            _chart.PanChanged += (s, e) => panned++;
            // Panning by (30, -30) px must keep the grabbed world point (20,20) under the cursor
            // to within 0.1 and raise PanChanged once.
            Point to = S(20, 20) + new Size(30, -30);
            _chart.Drag(MouseButtons.Right, S(20, 20), to);
            _chart.ScreenToWorld(to, out double x, out double y);
            Close(20, x);
            Close(20, y);
            Assert.Equal(1, panned);

            double yMin = _chart.YAxis.WorldMin, xMin = _chart.XAxis.WorldMin;
            // A right drag from onXAxis, 3 px above the pane bottom, pans X alone: moving 40 px
            // right lowers WorldMin by 40 / Ratio and leaves Y unchanged.
            Point onXAxis = new Point(S(20, 0).X, _chart.Pane.Rect.Bottom - 3);
            _chart.Drag(MouseButtons.Right, onXAxis, onXAxis + new Size(40, 0));
            Assert.Equal(xMin - 40 / _chart.XAxis.Ratio, _chart.XAxis.WorldMin, 9);
            Assert.Equal(yMin, _chart.YAxis.WorldMin);
        }

        [Fact]
        public void VerticalSelectionReportsTheRangeWithoutPanning()
        {
            RangeSelectedArgs range = null;
            _chart.RangeSelected += (s, e) => range = e;
            _chart.VerticalSelectionEnabled = true;
            // With vertical selection on, a right drag reports its start and stop as screen X and
            // leaves the axes as they were.
            _chart.Drag(MouseButtons.Right, S(10, 20), S(30, 20));
            Assert.Equal(S(10, 20).X, range.StartX);
            Assert.Equal(S(30, 20).X, range.StopX);
            Range(_chart.XAxis, 0, 40, 1e-9);
        }

        [Fact]
        public void TrackingCursorFollowsTheMouseAndReportsTheTrackedPoint()
        {
            var reports = new List<TrackDataChangedEventArgs>();
            _chart.TrackDataChanged += (s, e) => reports.Add(e);
            _chart.TrackMode = TrackMode.Points;
            // In Points mode the cursor at world (31, 2) tracks the point with the nearest X,
            // index 3 at (30, 40), whatever the cursor's Y; in Free mode the report is the
            // cursor's own world position.
            _chart.Move(S(31, 2));
            Assert.Equal(3, reports.Last().Index);
            Assert.Equal(30, reports.Last().Point.X);
            Assert.Equal(40, reports.Last().Point.Y);

            _chart.TrackMode = TrackMode.Free;
            _chart.Move(S(5, 25));
            Close(5, reports.Last().Point.X);
            Close(25, reports.Last().Point.Y);
        }

        [Fact]
        public void ClicksSetMarkersAAndBListedOnTheMarkerPanel()
        {
            int changes = 0;
            _chart.MarkersChanged += (s, e) => changes++;
            _chart.MarkersEnabled = true;
            // A left click sets marker A and a right click sets marker B, each on the point with
            // the nearest X: 31 gives index 3 and 9 gives index 1. The panel lists a title line,
            // then each marker's X and Y.
            _chart.Down(MouseButtons.Left, S(31, 2));
            _chart.Up(MouseButtons.Left, S(31, 2));
            _chart.Down(MouseButtons.Right, S(9, 2));
            _chart.Up(MouseButtons.Right, S(9, 2));
            Assert.Equal(new[] { "A", "B" }, _chart.Markers.Select(m => m.Text));
            Assert.Equal(new[] { 3, 1 }, _chart.Markers.Select(m => m.PointIndex));
            Assert.True(changes >= 2);
            MarkerPanel panel = _chart.Drawers.OfType<MarkerPanel>().Single();
            Assert.Equal(new[] { "Значения маркеров", "A: X = 30, Y = 40", "B: X = 10, Y = 15" }, panel.GetLines());
            using (Bitmap bmp = Frame())
            {
                Assert.True(Near(bmp, S(30, 2), _chart.MarkerStyle.Color));
                Assert.True(Near(bmp, S(10, 2), _chart.MarkerStyle.Color));
            }
        }

        [Fact]
        public void Log10YPutsTheSeriesOnALogScale()
        {
            // With log Y, UnZoom fits log10 of the data, from log10 5 to log10 40, and the fit
            // margin stays within two decimals; the tracked Y is reported in log units.
            _chart.SetLog10Y(true);
            _chart.UnZoom();
            Assert.Equal(Math.Log10(5), _chart.YAxis.WorldMin, 2);
            Assert.Equal(Math.Log10(40), _chart.YAxis.WorldMax, 2);
            _chart.TrackMode = TrackMode.Points;
            _chart.Move(S(30, 1));
            Assert.Equal(Math.Log10(40), _chart.TrackPoint.Y, 9);
        }

        [Fact]
        public void ScreenAndWorldMeetAtThePlotCorners()
        {
            Rectangle plot = _chart.Pane.ClientRect;
            // World (0,0) and (40,40) land exactly on the bottom-left and top-right corners of the
            // client rectangle; the reverse mapping comes back within 0.1.
            Assert.Equal(new Point(plot.Left, plot.Bottom), S(0, 0));
            Assert.Equal(new Point(plot.Right, plot.Top), S(40, 40));
            _chart.ScreenToWorld(S(12.5, 33), out MELRERO.Common.PointD w);
            Close(12.5, w.X);
            Close(33, w.Y);
        }

        [Fact]
        public void ImagesSaveInEachFormatAndCopyToTheClipboard()
        {
            string file = Path.GetTempFileName();
            try
            {
                foreach (ImageFormat format in new[] { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp })
                {
                    // Each save overwrites the same temporary file, and the detected format and
                    // the image size must match the chart's client area.
                    _chart.SaveCurrentImageAs(file, format);
                    using (var img = Image.FromFile(file))
                    {
                        Assert.Equal(format.Guid, img.RawFormat.Guid);
                        Assert.Equal(_chart.ClientSize, img.Size);
                    }
                }
                // The last save is BMP; the series line from (0,5) to (10,15) passes through
                // (5,10), so its colour shows there.
                using (var bmp = new Bitmap(file))
                {
                    Assert.True(Near(bmp, S(5, 10), _series.SeriesColor));
                }
            }
            finally
            {
                File.Delete(file);
            }
            // Mono's X11 clipboard does not hand images back in-process: the copy shows as the
            // earlier text being replaced.
            Clipboard.SetText("before");
            _chart.CopyCurrentImageToClipboard();
            Assert.NotEqual("before", Clipboard.GetText());
        }

        [Fact]
        public void DataCopiesAsTextAndTheExportMenuListsTheExporters()
        {
            _chart.CopyDataAsText();
            // One row per point in order: X, a tab, Y, then a trailing tab.
            Assert.StartsWith("0\t5\t" + Environment.NewLine + "10\t15\t", Clipboard.GetText());

            var miExport = (ToolStripMenuItem)typeof(GlChart).GetField("miExport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_chart);
            // The export submenu has one item per exporter, in manager order, tagged with the
            // exporter and labelled with its name.
            Assert.Equal(ExportManager.Instance.Exporters, miExport.DropDownItems.Cast<ToolStripItem>().Select(i => i.Tag));
            Assert.Equal(new[] { "TXT", "CSV", "JCAMP-DX" }, miExport.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        }

        [Fact]
        public void PrintPageDrawsTheChartOnWhiteInsideTheMargins()
        {
            // The Gray BackColor shows that the printed page stays white.
            _chart.BackColor = Color.Gray;
            using (var page = new Bitmap(1100, 850))
            using (Graphics g = Graphics.FromImage(page))
            {
                // Margins of 40 px on a 1100 by 850 page leave 1020 by 770; pd_PrintPage is called
                // directly, with the test as sender.
                var args = new PrintPageEventArgs(g, new Rectangle(40, 40, 1020, 770), new Rectangle(0, 0, 1100, 850), null);
                _chart.Call("pd_PrintPage", this, args);
                Assert.False(args.HasMorePages);
                // The chart scales by the smaller of the width and height ratios so that it fits
                // the margins; a screen point prints at 40 plus its coordinate times k, and a
                // reddish pixel must lie within 2 px of the mapped line point.
                float k = Math.Min(1020f / _chart.Pane.Rect.Width, 770f / _chart.Pane.Rect.Height);
                Assert.Equal(Color.White.ToArgb(), page.GetPixel(42, 42).ToArgb());
                Point line = S(5, 10);
                Point printed = new Point(40 + (int)(line.X * k), 40 + (int)(line.Y * k));
                Assert.Contains(Enumerable.Range(-2, 5).SelectMany(dx => Enumerable.Range(-2, 5).Select(dy => page.GetPixel(printed.X + dx, printed.Y + dy))),
                    c => c.R > 150 && c.G < 100 && c.B < 100);
            }
        }
    }
}
