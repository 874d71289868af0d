using System;
using MELRERO.Common;

namespace MELRERO.Chart
{
    /// <summary>
    /// Point under the tracking cursor
    /// </summary>
    public class TrackDataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Index of the tracked point in the selected series (Points mode)
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Tracked point in world coordinates
        /// </summary>
        public PointD Point { get; set; }
    }
}
