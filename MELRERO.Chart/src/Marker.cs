using MELRERO.Common;

namespace MELRERO.Chart
{
    /// <summary>
    /// Marker at a point of the chart's selected series, drawn as a vertical line labelled with
    /// Text.
    /// </summary>
    public class Marker : IChartDrawable
    {
        public Marker()
        {
            Visible = true;
        }

        public string Text { get; set; }

        /// <summary>
        /// Index of the point in the selected series
        /// </summary>
        public int PointIndex { get; set; }

        public MarkerStyle Style { get; set; }

        public IChart Parent { get; set; }

        public bool Visible { get; set; }

        public bool IsScreenCoords { get; set; }

        /// <summary>
        /// The marked point in world units; false when the selected series has no such point.
        /// </summary>
        public bool GetPoint(out PointD p)
        {
            p = new PointD(double.NaN, double.NaN);
            IDataSeries data = Parent?.SelectedSeries?.Data;
            if (data == null || PointIndex < 0 || PointIndex >= data.Count)
            {
                return false;
            }
            data.GetXY(PointIndex, out p.X, out p.Y);
            return true;
        }

        /// <summary>
        /// Draws in world mode: the line spans the Y range, the label is put in pixels at its top.
        /// </summary>
        public void Draw()
        {
            PointD p;
            if (!Visible || Style == null || !GetPoint(out p))
            {
                return;
            }
            Gl2d.DrawLine(Style.Color, p.X, Parent.YAxis.WorldMin, p.X, Parent.YAxis.WorldMax);
            int xs, ys;
            Parent.WorldToScreen(p.X, p.Y, out xs, out ys);
            TextUtil.PrintNorm(Text, xs + 3, Parent.Pane.ClientRect.Top + 2, Style.Font, Style.Color);
        }

        public void Removed(IChart parent)
        {
        }

        public void Added(IChart parent)
        {
        }
    }
}
