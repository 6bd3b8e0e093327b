using System;

/// <summary>
/// The Mercator projection of the 256 px map tiles: a zoom level's world is 256 * 2^zoom pixels
/// wide and high, x growing east from longitude -180 and y growing south from latitude 85.05.
/// </summary>
public static class GMercatorProjection
{
    private static double worldSize(int zoom)
    {
        return 256.0 * Math.Pow(2, zoom);
    }

    public static double LngtoX(double lng, int zoom)
    {
        return (lng + 180.0) / 360.0 * worldSize(zoom);
    }

    public static double LattoY(double lat, int zoom)
    {
        double sin = Math.Sin(lat * Math.PI / 180.0);
        return (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * worldSize(zoom);
    }

    public static double XtoLng(int x, int zoom)
    {
        return x / worldSize(zoom) * 360.0 - 180.0;
    }

    public static double YtoLat(int y, int zoom)
    {
        double n = Math.PI - 2 * Math.PI * y / worldSize(zoom);
        return 180.0 / Math.PI * Math.Atan(Math.Sinh(n));
    }

    public static double offsetXByLng(double lng, double centerLng, int zoom)
    {
        return LngtoX(lng, zoom) - LngtoX(centerLng, zoom);
    }

    public static double offsetYByLat(double lat, double centerLat, int zoom)
    {
        return LattoY(lat, zoom) - LattoY(centerLat, zoom);
    }
}
