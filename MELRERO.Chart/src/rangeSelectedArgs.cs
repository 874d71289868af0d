using System;

namespace MELRERO.Chart
{
    /// <summary>
    /// Class for transfer info about selected range
    /// </summary>
    public class RangeSelectedArgs : EventArgs
    {
        /// <summary>
        /// Initial index
        /// </summary>
        public int StartX { get; set; }
        /// <summary>
        /// Final index
        /// </summary>
        public int StopX { get; set; }
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="start"></param>
        /// <param name="stop"></param>
        public RangeSelectedArgs(int start, int stop)
        {
            // Values are stored as given; start is not required to be less than stop, and no range
            // check is made here.
            StartX = start;
            StopX = stop;
        }
    }
}
