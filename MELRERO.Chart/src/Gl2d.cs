using System.Drawing;
using MELRERO.Common;
using OpenTK.Graphics.OpenGL;

namespace MELRERO.Chart
{
    /// <summary>
    /// Immediate-mode 2D drawing in the current coordinates. The colour goes to GL with its alpha,
    /// and nothing here queries GL state, so every call can be compiled into a display list.
    /// </summary>
    public static class Gl2d
    {
        static void SetColor(Color c)
        {
            GL.Color4(c.R, c.G, c.B, c.A);
        }

        public static void ClearScreen(Color c)
        {
            GL.ClearColor(c);
            GL.Clear(ClearBufferMask.ColorBufferBit);
        }

        public static void DrawLine(Color c, double x1, double y1, double x2, double y2)
        {
            SetColor(c);
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex2(x1, y1);
            GL.Vertex2(x2, y2);
            GL.End();
        }

        public static void DrawLine(Color c, PointF p1, PointF p2)
        {
            DrawLine(c, p1.X, p1.Y, p2.X, p2.Y);
        }

        public static void DrawLine(Color c, PointD p1, PointD p2)
        {
            DrawLine(c, p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>
        /// Outline; a Rectangle converts to RectangleF.
        /// </summary>
        public static void DrawRectangle(Color c, RectangleF r)
        {
            SetColor(c);
            GL.Begin(PrimitiveType.LineLoop);
            GL.Vertex2(r.Left, r.Top);
            GL.Vertex2(r.Right, r.Top);
            GL.Vertex2(r.Right, r.Bottom);
            GL.Vertex2(r.Left, r.Bottom);
            GL.End();
        }

        public static void DrawFilledRectangle(Color c, float x, float y, float width, float height)
        {
            SetColor(c);
            GL.Rect(x, y, x + width, y + height);
        }

        public static void DrawLines(Color c, IDataSeries data, bool closed)
        {
            DrawLines(c, 0, data.Count, data, closed);
        }

        /// <summary>
        /// Polyline through count points from index on; points that are not valid numbers are left
        /// out.
        /// </summary>
        public static void DrawLines(Color c, int index, int count, IDataSeries data, bool closed)
        {
            SetColor(c);
            GL.Begin(closed ? PrimitiveType.LineLoop : PrimitiveType.LineStrip);
            AddVertices(index, count, data);
            GL.End();
        }

        public static void DrawPixels(Color c, IDataSeries data)
        {
            DrawPixels(c, 0, data.Count, data);
        }

        /// <summary>
        /// Points at the current point size.
        /// </summary>
        public static void DrawPixels(Color c, int index, int count, IDataSeries data)
        {
            SetColor(c);
            GL.Begin(PrimitiveType.Points);
            AddVertices(index, count, data);
            GL.End();
        }

        static void AddVertices(int index, int count, IDataSeries data)
        {
            double x, y;
            for (int i = index; i < index + count && i < data.Count; i++)
            {
                data.GetXY(i, out x, out y);
                if (Util.Valid(x) && Util.Valid(y))
                {
                    GL.Vertex2(x, y);
                }
            }
        }
    }
}
