using System;

/// <summary>
/// A point in the Mercator pixel space of one zoom level: a global pixel, a tile index or a pixel
/// offset. Two pixels with the same X, Y and Zoom are equal, so a pixel serves as a tile's key.
/// </summary>
public class pixel
{
    public int X;
    public int Y;
    public int Zoom = 19;

    public pixel(int x, int y)
    {
        this.X = x;
        this.Y = y;
    }
    public pixel(int x, int y, int zoom)
        : this(x, y)
    {
        this.Zoom = zoom;
    }

    /// <summary>
    /// Reads this pixel as an offset from center and answers the latitude and longitude there.
    /// </summary>
    public latlng getLatLngFromPixel(latlng center)
    {
        pixel point = center.getPoint();
        latlng result = latlng.getLatLngFromPoint(new pixel(point.X + this.X, point.Y + this.Y, center.zoom));
        result.zoom = center.zoom;
        return result;
    }

    public override bool Equals(object obj)
    {
        pixel other = obj as pixel;
        return other != null && other.X == X && other.Y == Y && other.Zoom == Zoom;
    }

    public override int GetHashCode()
    {
        return (X * 397) ^ Y ^ (Zoom << 27);
    }
}
