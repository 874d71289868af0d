using System.Drawing;
using QuickFont;

namespace MELRERO.Chart
{
    /// <summary>
    /// Look of the markers: line and label colour, label font.
    /// </summary>
    public class MarkerStyle
    {
        public MarkerStyle()
        {
            Color = Color.DarkGreen;
            Font = new QFont(new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold));
        }

        public Color Color { get; set; }

        public QFont Font { get; set; }
    }
}
