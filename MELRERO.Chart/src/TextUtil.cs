using System.Drawing;
using OpenTK.Graphics.OpenGL;
using QuickFont;

namespace MELRERO.Chart
{
    /// <summary>
    /// Text measuring and printing for the chart; a null font measures as empty and prints nothing.
    /// </summary>
    public static class TextUtil
    {
        public static SizeF Measure(string text, QFont font)
        {
            return font == null ? SizeF.Empty : font.Measure(text);
        }

        /// <summary>
        /// Prints with the top left corner at (x, y) of the current modelview.
        /// </summary>
        public static void Print(string text, float x, float y, QFont font, Color color)
        {
            if (font != null)
            {
                font.Print(text, x, y, color);
            }
        }

        /// <summary>
        /// Prints at (x, y) in screen pixels, whatever the current modelview holds.
        /// </summary>
        public static void PrintNorm(string text, float x, float y, QFont font, Color color)
        {
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            GL.LoadIdentity();
            Print(text, x, y, font, color);
            GL.PopMatrix();
        }
    }
}
