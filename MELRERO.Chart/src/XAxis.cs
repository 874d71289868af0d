/*
 * Draws and maps the horizontal axis of a chart pane with OpenGL. Draw makes the pane's context
 * current and moves the origin to the bottom-left of the client area. It then calls the inherited
 * DrawAxis inside a saved modelview matrix. The protected overrides DrawValue, DrawGridLine and
 * DrawTitle supply label, grid line and title drawing for the base class. UpdateSize measures text
 * to set AxisSize and refreshes Ratio from the client width. ScreenToWorld and WorldToScreen are
 * linear maps built from that Ratio, WorldMin and the client left edge.
 */
using System;
using System.Drawing;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.Reflection;
using Common.Logging;
using System.Windows.Forms;

namespace MELRERO.Chart
{
    /// <summary>
    /// Horizontal axis
    /// </summary>
    public class XAxis : LinearAxis
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public XAxis(ChartPane parent) : base(parent)
        {
            // Starts with a world range of 0 to 1000 and a 100-pixel extent, so conversions have a
            // Ratio before UpdateSize supplies the real client width.
            SetWorldMinMax(0, 1000);
            SetRatio(100, 1000, 0);
        }

        /// <summary>
        /// Checks if the given point is inside axis field
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override bool IsPointInside(Point p)
        {
            // A point qualifies only if it lies in the pane, lies horizontally between the screen
            // positions of WorldMin and WorldMax, and lies within AxisSize pixels of the pane's
            // outer bottom edge (Rect, not ClientRect).
            if (Pane.IsPointInside(p))
            {
                int left = WorldToScreen(WorldMin);
                int right = WorldToScreen(WorldMax);
                if (p.X >= left && p.X <= right)
                {
                    if (p.Y > Pane.Rect.Bottom - AxisSize)
                        return true;
                }
            }
            return false;
        }

        public override void Draw()
        {
            try
            {
                if (Visible)
                {
					// The GL calls below act on the current context, so this chart's context is
					// made current only when it is not already.
					if (!Pane.Parent.Context.IsCurrent)
		                Pane.Parent.MakeCurrent();

                    GL.MatrixMode(MatrixMode.Modelview);
                    GL.PushMatrix();
                    try
                    {
                        GL.LoadIdentity();

                        // Moves the origin to the client bottom-left, so DrawAxis works in local
                        // coordinates over a length equal to the client width; Math.Abs keeps that
                        // length non-negative.
                        GL.Translate(Pane.ClientRect.Left, Pane.ClientRect.Bottom, 0);
                        DrawAxis(0, 0, Math.Abs(Pane.ClientRect.Width), true);

                        Util.LogGlError("XAxis.Draw, DrawAxis", log);
                    }
                    finally
                    {
                        // Popped on every path, so a failed DrawAxis does not grow the matrix stack.
                        GL.PopMatrix();
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception is logged as a warning and not rethrown, so the caller's paint
                // continues.
                log.Warn("XAxis drawing", ex);
            }
        }

 


        public override void DrawCursorValue(float x, float y, double v)
        {
            // Draws only for values Util.Valid accepts, inside the visible world range, and while
            // tracking is on; a missing chart counts as TrackMode.None.
            if (Pane != null && Util.Valid(v) && v >= WorldMin && v <= WorldMax && (Pane?.Parent?.TrackMode ?? TrackMode.None) != TrackMode.None)
            {
                string sVal = "";
                // DateTime, Date and Time values are read as OLE Automation day counts, and
                // TimeSpan values as seconds, so 90 shows as 00:01:30; an unlisted type leaves the
                // text empty.
                switch(AxisValuesType)
                {
                    case AxisValuesType.Numeric:
                        sVal = Util.ToString(v);
                        break;
                    case AxisValuesType.DateTime:
                        sVal = DateTime.FromOADate(v).ToString("G");
                        break;
                    case AxisValuesType.Date:
                        sVal = DateTime.FromOADate(v).ToShortDateString();
                        break;
                    case AxisValuesType.Time:
                        sVal = DateTime.FromOADate(v).ToShortTimeString();
                        break;
                    case AxisValuesType.TimeSpan:
                        sVal = TimeSpan.FromSeconds(v).ToString();
                        break;
                    
                }
                SizeF s = TextUtil.Measure(sVal, CursorValueQFont);
                // Centers the text on x by shifting left by half its width, rounded up; for
                // example, a width of 41 px moves x by 21.
                int w = (int)Math.Ceiling(s.Width / 2);
                x -= w;
                // Offsets the label by the longer of the two tick sizes so it clears the ticks.
                y += Math.Max(LargeTickSize, SmallTickSize);

                // The background box extends 3 px beyond the text on each side horizontally and
                // starts 2 px below y.
                Gl2d.DrawFilledRectangle(CursorValueBackColor, x - 3, y + 2, s.Width + 6, s.Height + 2);

                GL.MatrixMode(MatrixMode.Modelview);
                // Saves the modelview matrix around printing and restores it afterwards, so any
                // transform TextUtil.Print applies does not carry into later drawing.
                GL.PushMatrix();

                TextUtil.Print(sVal, x, y, CursorValueQFont, CursorValueTextColor);

                GL.MatrixMode(MatrixMode.Modelview);
                GL.PopMatrix();
            } 
        }

        protected override void DrawGridLine(float x, float y, bool onLargeTick)
        {
            if (Pane != null)
            {
                // Enables a fixed 16-bit stipple pattern at factor 1, so grid lines are drawn
                // broken rather than solid.
                GL.Enable(EnableCap.LineStipple);
                GL.LineStipple(1, (ushort)0x8420);

                // Runs from the tick across the full client height toward negative y in the
                // translated frame; lines on large ticks are Gray, others LightGray.
                Gl2d.DrawLine(onLargeTick ? Color.Gray : Color.LightGray, x, y, x, y - Math.Abs(Pane.ClientRect.Height));
    
                // Disables stippling again so later lines are drawn solid.
                GL.Disable(EnableCap.LineStipple);

                Util.LogGlError("XAxis.DrawGridLine", log);
            }
        }

        /// <summary>
        /// Uses the same per-type formatting as DrawCursorValue, but with ValueQFont, the axis
        /// Color, no background and an unrounded half-width shift.
        /// </summary>
        protected override void DrawValue(float x, float y, double v)
        {
            if (Pane != null)
            {
                string sVal = "";
                switch (AxisValuesType)
                {
                    case AxisValuesType.Numeric:
                        sVal = Util.ToString(v);
                        break;
                    case AxisValuesType.DateTime:
                        sVal = DateTime.FromOADate(v).ToString("G");
                        break;
                    case AxisValuesType.Date:
                        sVal = DateTime.FromOADate(v).ToShortDateString();
                        break;
                    case AxisValuesType.Time:
                        sVal = DateTime.FromOADate(v).ToShortTimeString();
                        break;
                    case AxisValuesType.TimeSpan:
                        sVal = TimeSpan.FromSeconds(v).ToString();
                        break;

                }
                SizeF s = TextUtil.Measure(sVal, ValueQFont);
                float w = s.Width / 2;
                x -= w;
                y += Math.Max(LargeTickSize, SmallTickSize);

                GL.MatrixMode(MatrixMode.Modelview);
                GL.PushMatrix();

                TextUtil.Print(sVal, x, y, ValueQFont, Color);

                GL.MatrixMode(MatrixMode.Modelview);
                GL.PopMatrix();
            }
        }

        /// <summary>
        /// Centers the title across the client width and pushes it past the labels; for example,
        /// with pos 0, a title height of 14 and a longest tick of 5, it prints at 19.
        /// </summary>
        protected override void DrawTitle(float pos)
        {
            if (Pane != null && Title != null && !string.IsNullOrEmpty(Title.Text))
            {
                SizeF s = TextUtil.Measure(Title.Text, Title.QFont);
                float w = s.Width / 2;
                float center = (float)Math.Abs(Pane.ClientRect.Width) / 2;
                pos += s.Height + Math.Max(LargeTickSize,SmallTickSize);

                GL.MatrixMode(MatrixMode.Modelview);
                GL.PushMatrix();

                TextUtil.Print(Title.Text, center - w, pos, Title.QFont, Title.Color);

                GL.MatrixMode(MatrixMode.Modelview);
                GL.PopMatrix();
            }
        }

        /// <summary>
        /// For example, a label height of 13 and LargeTickSize 5 give 20; a 15-px title adds 17 for
        /// 37 in total.
        /// </summary>
        public override void UpdateSize()
        {
            if(!Pane.Parent.Context.IsCurrent)
                Pane.Parent.MakeCurrent();

            // Fallback used when ValueQFont is null.
            AxisSize = 10;

            if(ValueQFont != null)
            {
                SizeF labelHeight = TextUtil.Measure("1", ValueQFont);
                AxisSize = labelHeight.Height + LargeTickSize + 2;
            }

            if (Title.QFont != null && !string.IsNullOrEmpty(Title.Text))
            {
                SizeF titleHeight = TextUtil.Measure(Title.Text, Title.QFont);
                AxisSize += titleHeight.Height + 2;
            }

            // Ratio follows the new client width and the current world range, so both conversions
            // match the new layout.
            SetRatio(Pane.ClientRect.Width, WorldMax, WorldMin);
        }

        public override double ScreenToWorld(int v)
        {
            // For example, with Left 50, Ratio 0.5 and WorldMin 0, pixel 150 maps to 200.
            return (v - Pane.ClientRect.Left) / Ratio + WorldMin; 
        }

        public override int WorldToScreen(double v)
        {
            // Rounds half away from zero; for example, world 201 with the same values gives 150.5,
            // which becomes 151.
            return (int)Math.Round((v - WorldMin) * Ratio + Pane.ClientRect.Left, MidpointRounding.AwayFromZero);
        }
    }
}
