using System.Drawing;
using QuickFont;

namespace MELRERO.Chart
{
    /// <summary>
    /// Title of an axis; nothing is drawn while Text is empty.
    /// </summary>
    public class AxisTitle
    {
        Font _font;

        public AxisTitle()
        {
            Color = Color.Black;
        }

        public string Text { get; set; }

        public Color Color { get; set; }

        /// <summary>
        /// Setting the font makes the GL font QFont from it.
        /// </summary>
        public Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                QFont = value == null ? null : new QFont(value);
            }
        }

        public QFont QFont { get; private set; }
    }
}
