namespace MELRERO.Chart
{
    /// <summary>
    /// Tick style
    /// </summary>
    public enum TickStyle
    {
        /// <summary>
        /// None hides the ticks; the others choose the side of the axis line.
        /// </summary>
        None,
        Inside,
        Outside,
        /// <summary>
        /// Ticks cross the axis line, drawn on both sides.
        /// </summary>
        InsideAndOutside,
    }
}
