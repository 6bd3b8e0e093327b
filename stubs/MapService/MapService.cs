// Stand-in for the static map service that GMap (NorsaVex) and the client's GoogleMap ask for map
// images. The real service is a renderer and is not rebuilt: this one answers
// /staticmap?center=LAT,LNG&zoom=Z&size=WxH with a PNG of that size, drawn plainly from what was
// asked (a grid and the centre's coordinates), and a request it cannot read with 400.
// Start: mono MapService.exe [port]   (default 8090, on 127.0.0.1 only)
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;

static class MapService
{
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("map service stand-in on http://127.0.0.1:" + port + "/staticmap");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                byte[] png = Draw(context.Request.Url.AbsolutePath, context.Request.QueryString["center"], context.Request.QueryString["zoom"], context.Request.QueryString["size"]);
                context.Response.ContentType = "image/png";
                context.Response.OutputStream.Write(png, 0, png.Length);
            }
            catch (Exception error)
            {
                context.Response.StatusCode = 400;
                using (var writer = new StreamWriter(context.Response.OutputStream))
                    writer.Write(error.Message);
            }
            context.Response.Close();
        }
    }

    public static byte[] Draw(string path, string center, string zoom, string size)
    {
        if (path != "/staticmap" || center == null || size == null)
            throw new ArgumentException("expected /staticmap?center=LAT,LNG&size=WxH");
        string[] latLng = center.Split(',');
        string[] widthHeight = size.Split('x');
        double lat = double.Parse(latLng[0], CultureInfo.InvariantCulture);
        double lng = double.Parse(latLng[1], CultureInfo.InvariantCulture);
        int width = int.Parse(widthHeight[0]), height = int.Parse(widthHeight[1]);
        if (latLng.Length != 2 || widthHeight.Length != 2 || width < 1 || height < 1 || width > 2048 || height > 2048)
            throw new ArgumentException("bad center or size");

        using (var map = new Bitmap(width, height))
        using (Graphics g = Graphics.FromImage(map))
        {
            // The ground colour and the grid's offset follow the centre, so two centres give two images.
            int shade = (int)(Math.Abs(lat * 1000 + lng * 1000) % 64);
            g.Clear(Color.FromArgb(150 + shade, 200, 150 + (63 - shade)));
            int step = 32, shift = (int)(Math.Abs(lng * 100000) % step);
            using (var pen = new Pen(Color.DarkGreen))
            {
                for (int x = -shift; x < width; x += step) g.DrawLine(pen, x, 0, x, height);
                for (int y = -shift; y < height; y += step) g.DrawLine(pen, 0, y, width, y);
            }
            g.DrawLine(Pens.Red, width / 2 - 6, height / 2, width / 2 + 6, height / 2);
            g.DrawLine(Pens.Red, width / 2, height / 2 - 6, width / 2, height / 2 + 6);
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
                g.DrawString(center + " z" + zoom, font, Brushes.Black, 4, 4);
            using (var png = new MemoryStream())
            {
                map.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
