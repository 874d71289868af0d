using System.Drawing;
using System.Windows.Forms;

namespace MELRERO.Chart
{
    /// <summary>
    /// Area of the chart control holding the axes and, inside them, the plot.
    /// </summary>
    public class ChartPane
    {
        /// <summary>
        /// Pixels kept free above and right of the plot for the end labels of the axes.
        /// </summary>
        const int Margin = 15;

        public ChartPane(GlChart parent, Rectangle rect)
        {
            Parent = parent;
            Rect = rect;
            BackColor = Color.White;
            BorderColor = Color.Black;
            XAxis = new XAxis(this);
            YAxis = new YAxis(this);
        }

        public GlChart Parent { get; private set; }

        public XAxis XAxis { get; private set; }

        public YAxis YAxis { get; private set; }

        /// <summary>
        /// The whole pane in control pixels.
        /// </summary>
        public Rectangle Rect { get; set; }

        /// <summary>
        /// The plot: the pane less the Y axis strip on the left, the X axis strip at the bottom and
        /// the margins.
        /// </summary>
        public Rectangle ClientRect
        {
            get { return Rectangle.FromLTRB(Rect.Left + (int)YAxis.AxisSize, Rect.Top + Margin, Rect.Right - Margin, Rect.Bottom - (int)XAxis.AxisSize); }
        }

        /// <summary>
        /// Where the mouse zooms, pans and sets markers: the plot.
        /// </summary>
        public Rectangle ChartRect
        {
            get { return ClientRect; }
        }

        public Color BackColor { get; set; }

        public Color BorderColor { get; set; }

        public bool IsPointInside(Point p)
        {
            return Rect.Contains(p);
        }

        /// <summary>
        /// Over an axis strip the pointer shows that a drag there scales or pans that axis.
        /// </summary>
        public void OnMousemove(MouseEventArgs e)
        {
            Parent.Cursor = YAxis.IsPointInside(e.Location) ? Cursors.SizeNS
                : XAxis.IsPointInside(e.Location) ? Cursors.SizeWE : Cursors.Default;
        }
    }
}
