using System;
using System.Collections.Generic;
using System.Drawing;
using MELRERO.Common;

namespace MELRERO.Chart
{
    /// <summary>
    /// Panel in the top right corner of the plot listing the values of the markers, shown while the
    /// chart's markers are enabled and set.
    /// </summary>
    public class MarkerPanel : IChartDrawable
    {
        public MarkerPanel()
        {
            Visible = true;
            IsScreenCoords = true;
            Style = new MarkerPanelStyle();
        }

        public MarkerPanelStyle Style { get; set; }

        public IChart Parent { get; set; }

        public bool Visible { get; set; }

        public bool IsScreenCoords { get; set; }

        /// <summary>
        /// The panel's lines: the heading, then "name: X = x, Y = y" for each marker on a point.
        /// </summary>
        public List<string> GetLines()
        {
            List<string> lines = new List<string> { "Значения маркеров" };
            foreach (Marker m in Parent.Markers)
            {
                PointD p;
                if (m.GetPoint(out p))
                {
                    lines.Add(string.Format("{0}: X = {1}, Y = {2}", m.Text, Util.ToString(p.X), Util.ToString(p.Y)));
                }
            }
            return lines;
        }

        public void Draw()
        {
            if (!Visible || Style == null || Parent == null || !Parent.MarkersEnabled || Parent.Markers.Count == 0)
            {
                return;
            }
            List<string> lines = GetLines();
            float width = 0;
            float lineHeight = TextUtil.Measure(lines[0], Style.Font).Height;
            foreach (string line in lines)
            {
                width = Math.Max(width, TextUtil.Measure(line, Style.Font).Width);
            }
            Rectangle plot = Parent.Pane.ClientRect;
            RectangleF box = new RectangleF(plot.Right - width - 12, plot.Top + 4, width + 6, lineHeight * lines.Count + 4);
            Gl2d.DrawFilledRectangle(Style.BackColor, box.X, box.Y, box.Width, box.Height);
            Gl2d.DrawRectangle(Style.TextColor, box);
            for (int i = 0; i < lines.Count; i++)
            {
                TextUtil.Print(lines[i], box.X + 3, box.Y + 2 + i * lineHeight, Style.Font, Style.TextColor);
            }
        }

        public void Removed(IChart parent)
        {
        }

        public void Added(IChart parent)
        {
        }
    }
}
