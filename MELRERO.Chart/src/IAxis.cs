/*
 * Declares the contract that the horizontal and vertical axes share. It covers the world range,
 * tick and label styling, the cursor value readout, and conversion between screen pixels and world
 * values. In the XAxis and YAxis implementations, UpdateSize recomputes Ratio. Conversions
 * therefore reflect pane or range changes only after it runs.
 */
using System;
using System.Drawing;
using OpenTK.Graphics;

namespace MELRERO.Chart
{
    public interface IAxis
    {
        bool Visible { get; set; }

        double WorldMax { get; set; }
        double WorldMin { get; set; }

        double CursorValue { get; set; }
         
        int LargeTickSize { get; set; }
        TickStyle LargeTickStyle { get; set; }
        Color LargeTickColor { get; set; }

        int SmallTickSize { get; set; }
        TickStyle SmallTickStyle { get; set; }
        Color SmallTickColor { get; set; }

        Color Color { get; set; }

        Font ValueFont { get; set; }
                
        float AxisSize { get; }

        bool AutoScale { get; set; }

        /// <summary>
        /// Pixels per world unit: WorldToScreen multiplies world offsets by it, and ScreenToWorld
        /// divides pixel offsets by it.
        /// </summary>
        double Ratio { get; }
        bool ShowGridLine { get; set; }
        AxisTitle Title { get; }

        AxisValuesType AxisValuesType { get; set; }


        event EventHandler ZoomChanged;
    

        void Draw();

        void DrawCursorValue(float x, float y, double val);

        double ScreenToWorld(int v);

        int WorldToScreen(double v);

        void ShiftWorld(double v);

        /// <summary>
        /// Checks if the given point is inside axis field
        /// </summary>
        bool IsPointInside(Point p);

        void UpdateSize();

    }
}
