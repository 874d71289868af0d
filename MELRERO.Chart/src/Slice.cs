namespace MELRERO.Chart
{
    /// <summary>
    /// Run of consecutive points of a series, drawn as one polyline.
    /// </summary>
    public class Slice
    {
        /// <summary>
        /// Index of the first point
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Number of points
        /// </summary>
        public int Count { get; set; }
    }
}
