using System.Drawing;
using QuickFont;

namespace MELRERO.Chart
{
    /// <summary>
    /// Look of the marker values panel
    /// </summary>
    public class MarkerPanelStyle
    {
        public MarkerPanelStyle()
        {
            BackColor = Color.LightYellow;
            TextColor = Color.Black;
            Font = new QFont(new Font(FontFamily.GenericSansSerif, 8));
        }

        public Color BackColor { get; set; }

        /// <summary>
        /// Colour of the text and the frame
        /// </summary>
        public Color TextColor { get; set; }

        public QFont Font { get; set; }
    }
}
