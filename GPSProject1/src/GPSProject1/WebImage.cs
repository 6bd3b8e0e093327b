/*
 * Downloads images by Guid from an image site and keeps each decoded Bitmap in a static
 * dictionary. Later requests for the same Guid return the cached Bitmap without a network call. A
 * failed download returns null and caches nothing.
 */
using System.Net;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System;
namespace GPSProject1
{
    public static class WebImage
    {                
        public static Dictionary<Guid ,Bitmap> webGuidImageDic = new Dictionary<Guid, Bitmap>();
        /// <summary>
        /// 從網頁串流中取出圖片，轉為Bitmap
        /// </summary>
        /// <param name="guid">圖片具有的Guid</param>
        public static Bitmap getWebImage(Guid guid)
        {            
            Stream WebStream = null;
            Bitmap result = null;
            if(webGuidImageDic.TryGetValue(guid,out result))
                return result;
            else
            {
                // The base address comes from the ImageSiteUrl app setting, falling back to a
                // fixed host, and the guid goes into the id query parameter.
                WebRequest request = HttpWebRequest.Create((System.Configuration.ConfigurationManager.AppSettings["ImageSiteUrl"] ?? "http://www.imagehost.example/") + "image.aspx?id=" + guid);
                // Timeout is in milliseconds, so this allows ten minutes.
                request.Timeout = 600000;
                try
                {
                    using (WebResponse response = request.GetResponse())
                    {
                        using (WebStream = response.GetResponseStream())
                        {
                            // A copy, since the stream closes here and a Bitmap reads its stream for as
                            // long as it lives. Download threads add at the same time, under the lock.
                            using (Bitmap downloaded = new Bitmap(WebStream))
                                result = new Bitmap(downloaded);
                            lock (webGuidImageDic)
                                webGuidImageDic.Add(guid,result);
                        }
                        response.Close();
                    }
                }
                catch { request.Abort(); request = null; return null; }
                
                request.Abort();
                request = null;
                // Reads back the Bitmap just added for this guid.
                return webGuidImageDic[guid];
            }                
            
        }
 
    }
}
