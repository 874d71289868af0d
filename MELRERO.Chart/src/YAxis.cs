/*
 * Vertical counterpart of XAxis, with the same Draw, tick callbacks, UpdateSize and linear
 * mapping. Screen y grows downward, so world values are measured up from the client bottom. Draw
 * rotates the frame -90 degrees about the bottom-left corner so the base class lays ticks along
 * the rotated x axis, and the overrides map back where needed. UpdateSize stores the widest tick
 * label width in a field that DrawTitle reads. The title offset therefore reflects the most recent
 * UpdateSize.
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
    /// Vertical axis
    /// </summary>
    public class YAxis : LinearAxis 
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public YAxis(ChartPane parent) : base(parent)
        {
            SetWorldMinMax(0, 1000);
            SetRatio(100, 1000, 0);
        }

        /// <summary>
        /// Checks if the given point is inside axis field
        /// </summary>
        /// <param name="p">point to check</param>
        /// <returns></returns>
        public override bool IsPointInside(Point p)
        {
            if (Pane.IsPointInside(p))
            {
                // Because screen y is inverted, WorldMax gives the top bound and WorldMin the
                // bottom; the point must also lie within AxisSize pixels of the pane's outer left
                // edge.
                int top = WorldToScreen(WorldMax);
                int bottom = WorldToScreen(WorldMin);
                if (p.Y >= top && p.Y <= bottom)
                {
                    if (p.X <= Pane.Rect.Left + AxisSize)
                        return true;
                }
            }
            return false;
        }
 

        /// <summary>
        /// Draws axis
        /// </summary>
        public override void Draw()
        {
            try
            {
                if (Visible)
                {
					if (!Pane.Parent.Context.IsCurrent)
		                Pane.Parent.MakeCurrent();

                    GL.MatrixMode(MatrixMode.Modelview);
                    GL.PushMatrix();
                    try
                    {
                        GL.LoadIdentity();

                        GL.Translate(Pane.ClientRect.Left, Pane.ClientRect.Bottom, 0);
                        // After this rotation, local x points up the pane, so DrawAxis can run
                        // along the client height as its length.
                        GL.Rotate(-90, 0, 0, 1);
                        DrawAxis(0, 0, Math.Abs(Pane.ClientRect.Height), true);

                        Util.LogGlError("YAxis.Draw, DrawAxis", log);
                    }
                    finally
                    {
                        GL.PopMatrix();
                    }
                }
            }

            catch (Exception ex)
            {
                log.Warn("YAxis drawing", ex);
            }
        }

 
        public override void DrawCursorValue(float x, float y, double val)
        {
            if (Pane != null && Util.Valid(val) && val >= WorldMin && val <= WorldMax && (Pane?.Parent?.TrackMode ?? TrackMode.None) != TrackMode.None)
            {
                // Always uses numeric formatting, whatever AxisValuesType is.
                string sVal = Util.ToString(val);

                SizeF s = TextUtil.Measure(sVal, CursorValueQFont);
                // The box and the text sit above y by the longer tick size plus the text height
                // and are centered on x; the box is 5 px wider and 3 px taller than the text.
                Gl2d.DrawFilledRectangle(CursorValueBackColor, x - s.Width / 2 - 3, y - Math.Max(LargeTickSize, SmallTickSize) - s.Height - 2, s.Width + 5, s.Height + 3);

                TextUtil.Print(sVal, x-s.Width/2,y- Math.Max(LargeTickSize, SmallTickSize) - s.Height - 3, CursorValueQFont, CursorValueTextColor);

                 
            }
        }

        protected override void DrawGridLine(float x, float y, bool onLargeTick)
        {
            if (Pane != null)
            {
                GL.Enable(EnableCap.LineStipple);
                GL.LineStipple(1, (ushort)0x8420);
     
                // In the rotated frame, increasing y spans the client width; lines on large ticks
                // are Gray, others LightGray.
                if (onLargeTick)
                {
                    Gl2d.DrawLine(Color.Gray, x, y, x, y + Math.Abs(Pane.ClientRect.Width));
                }
                else
                {
                    Gl2d.DrawLine(Color.LightGray, x, y, x, y + Math.Abs(Pane.ClientRect.Width));
                }
                GL.Disable(EnableCap.LineStipple);
            }
        }

        /// <summary>
        /// Here x is the position along the axis and y is the perpendicular offset in the rotated
        /// frame, so they are swapped. The label is then right-aligned left of the ticks and
        /// centered vertically. PrintNorm receives unrotated screen coordinates built from
        /// ClientRect, for example x reduced by 5 + 30 + 3 for a tick of 5 and a width of 30.
        /// </summary>
        protected override void DrawValue(float x, float y, double v)
        {
            if (Pane != null)
            {
                string sVal = Util.ToString(v);
                SizeF s = TextUtil.Measure(sVal, ValueQFont);
                float tmpX = x;
                x = y;
                y = tmpX;
                x -= (Math.Max(LargeTickSize, SmallTickSize) + s.Width + 3);
                y += s.Height / 2;
                float left = Pane.ClientRect.X;
                TextUtil.PrintNorm(sVal, left + x, Pane.ClientRect.Bottom - y, ValueQFont, Color);
            }
        }

        /// <summary>
        /// Widest tick label width from the last UpdateSize; DrawTitle uses it to place the title
        /// beyond the labels.
        /// </summary>
        private float _ValuesMaxTextWidth = 0;

        protected override void DrawTitle(float pos)
        {
            if (Pane != null && Title != null && !string.IsNullOrEmpty(Title.Text))
            {
                SizeF s = TextUtil.Measure(Title.Text, Title.QFont);
                float w = s.Width / 2;

                // Moves pos outward past the ticks, labels, title height and 6 px; for example, 5
                // + 30 + 14 + 6 moves it by 55.
                pos -= (Math.Max(LargeTickSize, SmallTickSize) + _ValuesMaxTextWidth + s.Height + 6);

                // Centers the title along the rotated axis at half the client height.
                TextUtil.Print(Title.Text, Math.Abs(Pane.ClientRect.Height) / 2 - w, pos, Title.QFont, Title.Color);
            }
        }

        public override void UpdateSize()
        {
            if (ValueFont != null)
            {
				if(!Pane.Parent.Context.IsCurrent)
	                 Pane.Parent.MakeCurrent();

                // Estimates label width from the first step multiples at or above WorldMin and
                // WorldMax. The 1e-7 stops float noise from pushing a value already on a step up
                // to the next one, for example a quotient of 2.00000001 staying at 2.
                float fStepSize = (float)GetStepSize(WorldWidth, 10);
                float v1 = (float)Math.Ceiling(WorldMin / fStepSize - 1e-7) * fStepSize;
                float v2 = (float)Math.Ceiling(WorldMax / fStepSize - 1e-7) * fStepSize;
                string tick1 = Util.ToString(v1);
                string tick2 = Util.ToString(v2);

                // Use the longest label to tell the ruler size
                SizeF s = TextUtil.Measure(tick1.Length < tick2.Length ? tick2 : tick1, ValueQFont);
                _ValuesMaxTextWidth = s.Width;
                // For example, a label width of 30 and a tick of 5 give 41; a 14-px title adds 16
                // for 57.
                AxisSize = s.Width + Math.Max(LargeTickSize, SmallTickSize) + 6;

                if (!string.IsNullOrEmpty(Title.Text))
                {
                    s = TextUtil.Measure(Title.Text, Title.QFont);
                    AxisSize += s.Height + 2;
                }


            }
            // Refreshes Ratio from the client height even when ValueFont is null, in which case
            // AxisSize keeps its previous value.
            SetRatio(Pane.ClientRect.Height, WorldMax, WorldMin);
        }

        public override double ScreenToWorld(int scrCoord)
        {
            // For example, with Bottom 400, Ratio 2 and WorldMin 0, pixel 300 maps to 50.
            return (Pane.ClientRect.Bottom - scrCoord) / Ratio + WorldMin;
        }

        public override int WorldToScreen(double worldCoord)
        {
            // Inverse of ScreenToWorld with half-away-from-zero rounding; with the same values,
            // world 50 gives 400 - 100 = 300.
            return (int)Math.Round(Pane.ClientRect.Bottom - (worldCoord - WorldMin) * Ratio, MidpointRounding.AwayFromZero);
        }
    }
}
