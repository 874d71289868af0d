using System;
using System.Drawing;
using QuickFont;

namespace MELRERO.Chart
{
    /// <summary>
    /// Base of the chart axes: world range, pixels per world unit, tick steps, fonts and colours.
    /// </summary>
    public abstract class Axis : IAxis
    {
        double _worldMin;
        double _worldMax;
        /// <summary>
        /// Axis length in pixels, kept so that a new world range changes Ratio at once.
        /// </summary>
        double _pixels;
        Font _valueFont;

        protected Axis(ChartPane parent)
        {
            Pane = parent;
            Visible = true;
            ShowGridLine = true;
            CursorValue = double.NaN;
            LargeTickSize = 5;
            LargeTickStyle = TickStyle.Outside;
            LargeTickColor = Color.Black;
            SmallTickSize = 2;
            SmallTickStyle = TickStyle.Outside;
            SmallTickColor = Color.Black;
            Color = Color.Black;
            CursorValueBackColor = Color.Navy;
            CursorValueTextColor = Color.White;
            Title = new AxisTitle();
        }

        public ChartPane Pane { get; private set; }

        public bool Visible { get; set; }

        public double WorldMin
        {
            get { return _worldMin; }
            set { SetWorldMinMax(value, _worldMax); }
        }

        public double WorldMax
        {
            get { return _worldMax; }
            set { SetWorldMinMax(_worldMin, value); }
        }

        public double WorldWidth
        {
            get { return _worldMax - _worldMin; }
        }

        public double CursorValue { get; set; }

        public int LargeTickSize { get; set; }
        public TickStyle LargeTickStyle { get; set; }
        public Color LargeTickColor { get; set; }

        public int SmallTickSize { get; set; }
        public TickStyle SmallTickStyle { get; set; }
        public Color SmallTickColor { get; set; }

        public Color Color { get; set; }

        /// <summary>
        /// Font of the tick values; setting it makes the GL font ValueQFont from it.
        /// </summary>
        public Font ValueFont
        {
            get { return _valueFont; }
            set
            {
                _valueFont = value;
                ValueQFont = value == null ? null : new QFont(value);
            }
        }

        protected QFont ValueQFont { get; private set; }

        /// <summary>
        /// The cursor value label is written in the value font.
        /// </summary>
        protected QFont CursorValueQFont
        {
            get { return ValueQFont; }
        }

        protected Color CursorValueBackColor { get; set; }
        protected Color CursorValueTextColor { get; set; }

        public float AxisSize { get; protected set; }

        public bool AutoScale { get; set; }

        public double Ratio { get; private set; }

        public bool ShowGridLine { get; set; }

        public AxisTitle Title { get; private set; }

        public AxisValuesType AxisValuesType { get; set; }

        /// <summary>
        /// Raised whenever the world range changes.
        /// </summary>
        public event EventHandler ZoomChanged;

        public abstract void Draw();

        public abstract void DrawCursorValue(float x, float y, double val);

        public abstract double ScreenToWorld(int v);

        public abstract int WorldToScreen(double v);

        public abstract bool IsPointInside(Point p);

        public abstract void UpdateSize();

        public void ShiftWorld(double v)
        {
            SetWorldMinMax(_worldMin + v, _worldMax + v);
        }

        protected void SetWorldMinMax(double min, double max)
        {
            _worldMin = min;
            _worldMax = max;
            SetRatio(_pixels, max, min);
            ZoomChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets Ratio for the given axis length in pixels and world range.
        /// </summary>
        protected void SetRatio(double pixels, double max, double min)
        {
            _pixels = pixels;
            Ratio = pixels / (max - min);
        }

        /// <summary>
        /// Round step (1, 2 or 5 times a power of ten) that splits range into at most count parts.
        /// </summary>
        protected static double GetStepSize(double range, int count)
        {
            double raw = Math.Abs(range) / count;
            if (!(raw > 0) || double.IsInfinity(raw))
            {
                return 1;
            }
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double m = raw / power;
            return (m <= 1 ? 1 : m <= 2 ? 2 : m <= 5 ? 5 : 10) * power;
        }

        /// <summary>
        /// Number of steps that cover range; the small tolerance keeps 2 / 0.2 at 10.
        /// </summary>
        protected static int GetTicsCount(double range, double step)
        {
            return (int)Math.Ceiling(Math.Abs(range) / step - 1e-9);
        }

        /// <summary>
        /// The step multiple at or below WorldMin.
        /// </summary>
        protected double GetFirstTicValue(double step)
        {
            return Math.Floor(WorldMin / step) * step;
        }
    }
}
