using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Net;

namespace GPSProject1
{
    /// <summary>
    /// Map images from the map service (appSettings MapServiceUrl), in the pixel space of GV.Zoom.
    /// </summary>
    public static class GoogleMap
    {
        public const int mapWidth = 240;
        public const int mapHeight = 320;

        /// <summary>
        /// Blocks until the mapWidth x mapHeight image centred on the point arrives; null when it
        /// does not.
        /// </summary>
        public static Bitmap getGoogleMapFromNet(double longitude, double latitude)
        {
            string url = ConfigurationManager.AppSettings["MapServiceUrl"] + "/staticmap?center="
                + latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture)
                + "&zoom=" + GV.Zoom + "&size=" + mapWidth + "x" + mapHeight;
            try
            {
                using (WebResponse response = WebRequest.Create(url).GetResponse())
                    return new Bitmap(response.GetResponseStream());
            }
            catch
            {
                return null;
            }
        }
    }
}
