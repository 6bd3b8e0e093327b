/*
 * Holds a latitude, longitude and zoom level, and converts between them and integer pixel
 * positions through GMercatorProjection: absolute positions, offsets from a center point, and
 * 256-pixel tile indexes.
 */
using System;

/// <summary>
/// latlng 的摘要说明
/// 地图定位；根据经纬度定位
/// </summary>
public class latlng
{
    public double lat = 0;
    public double lng = 0;
    /// <summary>
    /// Both constructors leave zoom at 19, and every instance conversion below uses it.
    /// </summary>
    public int zoom = 19;


    public latlng()
    {

    }
    public latlng(double lat, double lng)
    {
        this.lng = lng;
        this.lat = lat;
    }

    /// <summary>
    /// 通过经纬度定位；根据中心点经纬度，计算当前经纬度相对中心点的像素偏移
    /// </summary>
    /// <param name="centerLatLng"></param>
    public pixel getPixelFromLatLng(latlng centerLatLng)
    {
        // The offset uses this point's zoom, not the center's, and Convert.ToInt32 rounds half to
        // even, so 2.5 becomes 2.
        int py = System.Convert.ToInt32(GMercatorProjection.offsetYByLat(this.lat, centerLatLng.lat, this.zoom));

        int px = System.Convert.ToInt32(GMercatorProjection.offsetXByLng(this.lng, centerLatLng.lng, this.zoom));

        pixel gmpc = new pixel(px, py);

        return gmpc;
    }

    /// <summary>
    /// 当前坐标转换为图片下标；根据经纬度，转换为Gmap中的XY
    /// 根据这个坐标找到存放图片的文件夹，点击位置
    /// </summary>
    public pixel Index
    {
        get
        {
            pixel gpoint = getPoint();

            // Integer division makes 256-pixel tiles, so point (700, 300) gives index (2, 1);
            // negative values truncate toward zero.
            int x = gpoint.X / 256;
            int y = gpoint.Y / 256;

            return new pixel(x, y, this.zoom);
        }
    }

    /// <summary>
    /// 将当前坐标系转换为图片坐标系；
    /// 根据经纬度定位该经纬度在Gmap中的XY
    /// </summary>
    public pixel getPoint()
    {
        int x = System.Convert.ToInt32(GMercatorProjection.LngtoX(this.lng, this.zoom));
        int y = System.Convert.ToInt32(GMercatorProjection.LattoY(this.lat, this.zoom));

        pixel gp = new pixel(x, y, this.zoom);
        return gp;
    }

    /// <summary>
    /// 通过偏移来得到新的经纬度
    /// 例如：地图中心点定位到了321，613 经纬度为32.3,112.3 点击某个位置offsetPixel后，得到新的坐标系push，使用push转换为经纬度offsetLatlng
    /// </summary>
    /// <param name="offsetPixel"></param>
    public latlng getLatLngFromPixel(pixel offsetPixel)
    {
        // The pixel does the conversion, with this coordinate as the reference.
        return offsetPixel.getLatLngFromPixel(this);
    }

    /// <summary>
    ///  从图片标记转换为经纬度
    /// </summary>
    /// <param name="GmapPoint"></param>
    public static latlng getLatLngFromPoint(pixel GmapPoint)
    {
        // The pixel's own zoom is used here, but the returned latlng still has zoom 19.
        double lat = GMercatorProjection.YtoLat(GmapPoint.Y, GmapPoint.Zoom);
        double lng = GMercatorProjection.XtoLng(GmapPoint.X, GmapPoint.Zoom);

        return new latlng(lat, lng);
    }
}
