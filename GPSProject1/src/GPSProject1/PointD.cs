namespace GPSProject1
{
    /// <summary>
    /// A point in doubles: X is the longitude and Y the latitude.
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
