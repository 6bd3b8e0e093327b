/*
 * Builds a map picture centred on a latitude/longitude by stitching 256-pixel tiles together.
 * getGmap works out which tile indices cover the canvas and draws each tile at its offset.
 * getGmapFromMemory returns a tile from the shared GmapList cache, or else caches a loading
 * placeholder and starts updateGmap on a new thread. updateGmap downloads the tile through
 * getGmapFromNet and paints it into that same cached bitmap, or drops the entry if it fails. All
 * access to GmapList happens under its lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.IO;
using System.Threading;

public static class GMap
{
    public static Bitmap getGmap(latlng latlng)
    {
        return getGmap(latlng, 256, 256);
    }
    public static Bitmap getGmap(latlng latlng, int width, int height)
    {
        Bitmap map = new Bitmap(width, height);
        Graphics myimg = Graphics.FromImage(map);
        pixel index = latlng.Index;
        pixel centerPoint = latlng.getPoint();
        //左上角不是這個點的位置(為了好等切圖才乘上這個值)
        //所以求出左上角的位置
        int tileOffsetX = centerPoint.X % 256;
        int tileOffsetY = centerPoint.Y % 256;

        //這裡len是0時代表這張圖要畫在作上角256寬的位置
        //當len是128時代表要畫在左上角128位置
        //min是256-len
        int left = (width - 256) / 2;
        // The centre point lands at canvas position (left, up): a 256-wide canvas puts it at 0,
        // and a 512-wide one at 128.
        int up = (height - 256) / 2;
        //讀取圖片的寬和高
        int loadw = width / 256 + 2, loadh = height / 256 + 2;
        //取得依p為中心所需的圖片起始點
        int sx = index.X - loadw / 2;
        // Example: width 256 gives left 0 and loadw 3; a centre offset of 100 inside its tile
        // makes 0 - 100 negative, so sx moves from index.X - 1 to index.X.
        if (left - tileOffsetX < 0)
        {
            sx++;
        }
        if ((256 - (left - tileOffsetX)) % 256 > 0 && left > 128)
        {
            sx++;
        }
        int sy = index.Y - loadh / 2;
        if (up - tileOffsetY < 0)
        {
            sy++;
        }
        if ((256 - (up - tileOffsetY)) % 256 > 0 && up > 128)
        {
            sy++;
        }
        for (int x = sx; x < sx + loadw; x++)
        {
            for (int y = sy; y < sy + loadh; y++)
            {
                Bitmap pic = getGmapFromMemory(new pixel(x,y,index.Zoom));

                //畫到畫面上
                float xx = x * 256 - centerPoint.X + left;
                float yy = y * 256 - centerPoint.Y + up;
                try
                {
                    myimg.DrawImage(pic, xx, yy);
                }
                catch
                {

                }
            }
        }
        myimg.Dispose();
        return map;
    }
    private static Bitmap getGmapFromMemory(pixel index)
    {
        Bitmap bitmap;
        // The tile threads read the list while requests add to it, so both take its lock.
        lock (GmapList)
        {
            GmapList.TryGetValue(index, out bitmap);

            if (bitmap == null)
            {
                bitmap = new Bitmap(256, 256);
                Graphics img = Graphics.FromImage(bitmap);

                Font font = new Font("新細明體", 12f);
                
                img.DrawString("載入中", font, Brushes.Black, new PointF(100, 100));
                img.DrawString("x:" + index.X.ToString() + " y:" + index.Y.ToString(), font, Brushes.Black, new PointF(100, 120));
                font.Dispose();
                img.Dispose();
                GmapList.Add(new pixel(index.X, index.Y,index.Zoom), bitmap);
                ParameterizedThreadStart t1 = new ParameterizedThreadStart(updateGmap);
                Thread a = new Thread(t1);
                // The thread starts while this lock is held, so updateGmap's own lock on GmapList
                // waits until this method has returned the placeholder.
                a.Start(index);
                
            }
        }
        return bitmap;
    }


    /// <summary>
    /// Entries are removed only when a download fails, so the cache grows with every tile index and
    /// zoom that is requested.
    /// </summary>
    private static Dictionary<pixel, Bitmap> GmapList = new Dictionary<pixel, Bitmap>();

    private static Bitmap getGmapFromNet(latlng latlng)
    {
        //讓執的地點會對齊於正中間
        pixel center = new pixel(0, 25);
        latlng = latlng.getLatLngFromPixel(center);

        // The site's appSettings MapServiceUrl points at the map service; the fixed address is the default.
        string mapService = System.Configuration.ConfigurationManager.AppSettings["MapServiceUrl"] ?? @"http://maps.google.com";
        WebRequest strWebReq = WebRequest.Create(mapService + @"/staticmap?center="+
            latlng.lat.ToString() + "," + latlng.lng.ToString() +
            @"&zoom=" + latlng.zoom + @"&maptype=hybrid&size=256x306&sensor=false&key=YOUR_API_KEY");
        WebResponse strWebRes = strWebReq.GetResponse();
        Stream resStream = strWebRes.GetResponseStream();
        Bitmap map = null;
        try
        {
            map = new Bitmap(resStream);
        }
        catch
        {
            strWebRes.Close();
            return null;
        }
        
        // The service is asked for a 256x306 image; drawing it at (0,0) into a 256x256 bitmap
        // keeps only its top 256 rows.
        Bitmap map256 = new Bitmap(256, 256);
        Graphics drawImg = Graphics.FromImage(map256);
        drawImg.DrawImage(map, 0, 0);
        strWebRes.Close();
        return map256;
    }
    private static Bitmap getGmapFromNet(pixel index)
    {
        // Turns a tile index into the pixel at its top-left corner; for example, tile (3,5)
        // becomes (768,1280).
        index.X *= 256;
        index.Y *= 256;
        latlng a = latlng.getLatLngFromPoint(index);
        a.zoom = index.Zoom;
        return getGmapFromNet(a);
    }

    private static void updateGmap(object index)
    {
        pixel p = index as pixel; 
        Graphics draw;
        while (true)
        {
            try
            {
                lock (GmapList)
                    draw = Graphics.FromImage(GmapList[p]);
                break;
            }
            catch
            {

            }
        }
        // A null from getGmapFromNet makes DrawImage throw, which also leads to the removal below.
        try
        {
            // A copy goes out, since getGmapFromNet turns it into a pixel and p stays the tile's key.
            draw.DrawImage(getGmapFromNet(new pixel(p.X, p.Y, p.Zoom)), 0, 0);
        }
        catch
        {
            // The tile did not arrive: it is dropped, so the next getGmap asks for it again.
            lock (GmapList)
                GmapList.Remove(p);
        }
        draw.Dispose();
    }
}
