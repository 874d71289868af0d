namespace MELRERO.Common
{
    /// <summary>
    /// Point with double coordinates, for world values that float would round.
    /// </summary>
    public struct PointD
    {
        public static readonly PointD Empty = new PointD();

        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
