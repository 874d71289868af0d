/*
 * Draws a horizontal linear axis by stepping large ticks across the visible world range, with
 * optional grid lines and value labels at each one and small ticks between them, then the title
 * and the cursor value. Subclasses supply the grid line, value and title drawing, while the Axis
 * base supplies the range and the pixel ratio.
 */
using QuickFont;

namespace MELRERO.Chart
{
    public abstract class LinearAxis : Axis
    {

        #region Abstraction Interfaces

        protected abstract void DrawGridLine(float x, float y, bool onLargeTick);

        protected abstract void DrawValue(float x, float y, double v);

        /// <param name="pos">Position used to calculate positions of other plot elements in pixels.</param>
        protected abstract void DrawTitle(float pos);

        #endregion

        public LinearAxis(ChartPane parent)
            : base(parent)
        {

        }

        protected virtual void DrawAxis(float x, float y, float width, bool showValues)
        {
            double vLS = GetStepSize(WorldWidth, 10);
            int cLS = GetTicsCount(WorldWidth, vLS) + 1;
            double v = GetFirstTicValue(vLS);

            double vSS = GetStepSize(vLS, 10);
            int cSS = GetTicsCount(vLS, vSS);
            // Recomputes the small step so that cSS small steps fill one large step exactly; for
            // example vLS 5 and cSS 5 give vSS 1.
            vSS = vLS / cSS;

            double yL1 = y;
            double yL2 = y;
            // Inside extends the tick toward smaller y, Outside toward larger y, and None leaves
            // both ends at y.
            if (LargeTickStyle == TickStyle.Inside) yL1 = y - LargeTickSize;
            else if (LargeTickStyle == TickStyle.Outside) yL2 = y + LargeTickSize;
            else if (LargeTickStyle == TickStyle.InsideAndOutside)
            {
                yL1 = y - LargeTickSize;
                yL2 = y + LargeTickSize;
            }

            double yS1 = y;
            double yS2 = y;
            if (SmallTickStyle == TickStyle.Inside) yS1 = y - SmallTickSize;
            else if (SmallTickStyle == TickStyle.Outside) yS2 = y + SmallTickSize;
            else if (SmallTickStyle == TickStyle.InsideAndOutside)
            {
                yS1 = y - SmallTickSize;
                yS2 = y + SmallTickSize;
            }

            for (int i = 0; i <= cLS; i++)
            {
                // The first tick value may lie below WorldMin, so stepping continues but only
                // ticks inside the range are drawn.
                if (v >= WorldMin && v <= WorldMax)
                {
                    // Maps a world value to a pixel: with x 10, WorldMin 0 and Ratio 2, v 5 gives
                    // px 20.
                    double px = x + (v - WorldMin) * Ratio;

                    if (ShowGridLine)
                    {
                        DrawGridLine((float)px, y, true);
                    }

                    if (LargeTickStyle != TickStyle.None)
                        Gl2d.DrawLine(LargeTickColor, px, yL1, px, yL2);

                    if (showValues) DrawValue((float)px, y, v);
                }

                // Stops once a large tick reaches WorldMax, so no small ticks are drawn past the
                // end.
                if (v >= WorldMax) break;

                double t = v;

                if (SmallTickStyle != TickStyle.None)
                {
                    t = t + vSS;
                    // Starting j at 1 draws only the cSS−1 interior ticks, because the large ticks
                    // already mark both ends.
                    for (int j = 1; j < cSS; j++)
                    {
                        if (t >= WorldMin && t < WorldMax)
                        {
                            double px = x + (t - WorldMin) * Ratio;
                            Gl2d.DrawLine(SmallTickColor, px, yS1, px, yS2);
                        }
                        t = t + vSS;
                    }
                }

                v = v + vLS;

                
            }

            DrawTitle(y);

            double cx = x + (CursorValue - WorldMin) * Ratio;

            DrawCursorValue((float)cx, y, CursorValue);
        }

    }
}
