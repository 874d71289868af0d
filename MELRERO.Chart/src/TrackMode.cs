namespace MELRERO.Chart
{
    /// <summary>
    ///  Defines the mode how the mouse cursor moves over the chart
    /// </summary>
    public enum TrackMode
    {
        /// <summary>
        /// No track
        /// </summary>
        None,
        /// <summary>
        /// Free motion 
        /// </summary>
        Free,
        /// <summary>
        /// move between points
        /// </summary>
        Points
    }
}
