/*
 * Plain value holder for minimum and maximum world X and Y.
 */
namespace MELRERO.Chart
{
    public struct AxisPos
    {
        public double MinX;
        public double MaxX;
        public double MinY;
        public double MaxY;
    }
}
