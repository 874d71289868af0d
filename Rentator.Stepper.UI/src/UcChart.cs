/*
 * Wraps a GlChart with a tool strip whose buttons act on the chart directly: copy to clipboard,
 * point tracking, markers, zoom to the data, and one export entry per registered exporter.
 * ShowCalibration replaces every series with the calibration's nodes at index 0. For Linear or
 * Spline with more than one node, it then adds a single curve series after them. ShowPoints relies
 * on that order and only touches the series past the first. ShowCalibration re-applies the Points
 * toggle, so a new curve follows the button's current state. Export writes the Data of every
 * series in the list, nodes included.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELRERO.Chart;
using MELRERO.Export;
using Rentator.Stepper.MotorControllerRentatorV2;

namespace Rentator.Stepper.UI
{
    /// <summary>
    /// A GlChart under a tool strip: copy image, tracking cursor, export, markers, show points and
    /// zoom to the data (min..max or 0..max).
    /// </summary>
    public class UcChart : UserControl
    {
        private readonly GlChart glChart;
        private readonly ToolStripButton btnCopy;
        private readonly ToolStripButton btnCursor;
        private readonly ToolStripDropDownButton btnExport;
        private readonly ToolStripButton btnMarkers;
        private readonly ToolStripButton btnPoints;
        private readonly ToolStripButton btnZoomMinMax;
        private readonly ToolStripButton btnZoomZeroMax;
        /// <summary>
        /// One dialog serves every exporter; its Filter is rewritten on each click to match the
        /// chosen exporter.
        /// </summary>
        private readonly SaveFileDialog dlgExport = new SaveFileDialog();

        public UcChart()
        {
            glChart = new GlChart { Dock = DockStyle.Fill };
            btnCopy = new ToolStripButton("Copy", null, (sender, e) => glChart.CopyCurrentImageToClipboard());
            btnCursor = new ToolStripButton("Cursor") { CheckOnClick = true };
            btnCursor.CheckedChanged += (sender, e) => glChart.TrackMode = btnCursor.Checked ? TrackMode.Points : TrackMode.None;
            btnExport = new ToolStripDropDownButton("Export");
            foreach (var exporter in ExportManager.Instance.Exporters)
            {
                // The exporter rides in Tag, and btnExportItem_Click casts it back, so one handler
                // serves all the items.
                var item = btnExport.DropDownItems.Add(exporter.Name, null, btnExportItem_Click);
                item.Tag = exporter;
            }
            btnMarkers = new ToolStripButton("Markers") { CheckOnClick = true };
            btnMarkers.CheckedChanged += (sender, e) => glChart.MarkersEnabled = btnMarkers.Checked;
            btnPoints = new ToolStripButton("Points") { CheckOnClick = true };
            // Points calls ShowPoints instead of setting a chart-wide flag, because the node
            // series must keep its points.
            btnPoints.CheckedChanged += (sender, e) => ShowPoints();
            btnZoomMinMax = new ToolStripButton("Min..Max", null, (sender, e) => glChart.ZoomToDataMinMax());
            btnZoomZeroMax = new ToolStripButton("0..Max", null, (sender, e) => glChart.ZoomToDataZeroMax());

            // Mono's ToolStrip(items) constructor shows no items; AddRange does.
            var toolStrip = new ToolStrip();
            toolStrip.Items.AddRange(new ToolStripItem[] { btnCopy, btnCursor, btnExport, btnMarkers, btnPoints, btnZoomMinMax, btnZoomZeroMax });
            Controls.Add(glChart);
            Controls.Add(toolStrip);
        }

        /// <summary>
        /// Available, unlike Visible, reads the button's own state whether or not the strip is
        /// shown, and a button set to false takes no space in the strip.
        /// </summary>
        public bool IsCopyButtonVisible { get => btnCopy.Available; set => btnCopy.Available = value; }

        public bool IsCursorButtonVisible { get => btnCursor.Available; set => btnCursor.Available = value; }

        public bool IsExportButtonVisible { get => btnExport.Available; set => btnExport.Available = value; }

        public bool IsMarkersButtonVisible { get => btnMarkers.Available; set => btnMarkers.Available = value; }

        public bool IsPointsButtonVisible { get => btnPoints.Available; set => btnPoints.Available = value; }

        public bool IsZoomVertMinMaxVisible { get => btnZoomMinMax.Available; set => btnZoomMinMax.Available = value; }

        public bool IsZoomVertZeroMaxVisible { get => btnZoomZeroMax.Available; set => btnZoomZeroMax.Available = value; }

        /// <summary>
        /// The nodes as points, and the curve of the calibration's method through them: straight
        /// segments for Linear, a monotone Hermite spline for Spline, none for None and FixedList.
        /// </summary>
        public void ShowCalibration(AxisCalibration calibration, Color color)
        {
            // Sorting by Step makes x ascending, which the line series, the spline and the sample
            // range x[0]..x[last] depend on. With no nodes the node series is empty, and both
            // curve branches are skipped by the Count > 1 test.
            var nodes = calibration.Nodes.OrderBy(n => n.Step).ToList();
            var x = nodes.Select(n => (double)n.Step).ToArray();
            var y = nodes.Select(n => (double)n.Value).ToArray();

            glChart.ClearSeries();
            glChart.AddSeries(new LineSeries { Data = new DataSeries(x, y), ShowLines = false, ShowPoints = true, PointsColor = color, PointSize = 6 });
            if (nodes.Count > 1 && calibration.Method == CalibrationMethod.Linear)
            {
                glChart.AddSeries(new LineSeries { Data = new DataSeries(x, y), SeriesColor = color });
            }
            else if (nodes.Count > 1 && calibration.Method == CalibrationMethod.Spline)
            {
                // The "robust" spline: Fritsch-Butland tangents keep the curve monotone between
                // the nodes, without overshoot.
                var spline = new HermiteSpline(nodes.Select(n => n.Step).ToArray(), nodes.Select(n => n.Value).ToArray(), SplineMethod.FritschButland, 0);
                // There are 200 evenly spaced samples, both ends included, since i / 199 runs from
                // 0 to 1. For example, steps 0 and 1000 give 0, about 5.03, about 10.05, and so on
                // up to 1000.
                var sx = Enumerable.Range(0, 200).Select(i => x[0] + (x[x.Length - 1] - x[0]) * i / 199).ToArray();
                // The spline takes and returns float, so each sample is narrowed for Eval and the
                // result widened back to double.
                glChart.AddSeries(new LineSeries { Data = new DataSeries(sx, sx.Select(v => (double)spline.Eval((float)v)).ToArray()), SeriesColor = color });
            }
            // The nodes are the series the cursor and the markers follow.
            glChart.SetCurrentSeries(0);
            ShowPoints();
            // The zoom is reset after the series are replaced, so the view is not left on an
            // earlier calibration's range.
            glChart.UnZoom();
        }

        /// <summary>
        /// The Points button adds the points of the curve; the nodes always show theirs.
        /// </summary>
        private void ShowPoints()
        {
            // Skip(1) leaves the node series alone. With only the nodes shown (None, FixedList or
            // a single node), the loop does nothing and only the refresh happens.
            foreach (var series in glChart.SeriesList.Skip(1).OfType<AbstractLineSeries>())
            {
                series.ShowPoints = btnPoints.Checked;
            }
            glChart.Refresh();
        }

        private void btnExportItem_Click(object sender, EventArgs e)
        {
            var exporter = (IExporter)((ToolStripItem)sender).Tag;
            // FileExtension is used as the pattern half of the first filter pair, next to the
            // exporter's name.
            dlgExport.Filter = string.Format("{0}|{1}|All files|*.*", exporter.Name, exporter.FileExtension);
            if (dlgExport.ShowDialog(this) == DialogResult.OK)
            {
                // File.Create overwrites an existing file, and the using closes the stream even
                // when Export throws.
                using (var stream = File.Create(dlgExport.FileName))
                {
                    // The nodes are written first, then the curve if there is one, in series
                    // order.
                    exporter.Export(glChart.SeriesList.Select(s => s.Data), stream);
                }
            }
        }
    }
}
