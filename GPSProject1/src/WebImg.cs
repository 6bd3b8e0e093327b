using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Drawing;

class WebImg
{
    private static Dictionary <Guid, Bitmap> ImgList = new Dictionary<Guid, Bitmap>();

    private class LoadImg
    {
        private Guid id;

        public LoadImg(Guid imgid)
        {
            id = imgid;
            Thread imgThread = new Thread(new ThreadStart(getImgFromNet));
            imgThread.Start();
        }

        private void getImgFromNet()
        {

            WebRequest request;
            WebResponse response;
            Stream stream;
            try
            {
                request = WebRequest.Create((System.Configuration.ConfigurationManager.AppSettings["ImageSiteUrl"] ?? "http://www.gameserver.example/") + "image.aspx?id=" + id.ToString());
                using (response = request.GetResponse())
                {
                    stream = response.GetResponseStream();
                    // The image is copied, so it does not rest on the stream that closes with the
                    // response. The indexer replaces the loading placeholder stored under this id;
                    // Add would throw because the key already exists.
                    using (Bitmap downloaded = new Bitmap(stream))
                        lock (ImgList)
                            ImgList[id] = new Bitmap(downloaded);
                }
            }
            catch
            {
                // A failed download drops the placeholder, so the next getImg asks again.
                lock (ImgList)
                    ImgList.Remove(id);
            }
        }
    }

    private static Bitmap getImgFromMemory(Guid imgid)
    {
        Bitmap img;
        // The download threads write to the list, so every use of it takes its lock.
        lock (ImgList)
        {
            ImgList.TryGetValue(imgid, out img);
            // A missing id starts one download; later calls find the placeholder and start no new one.
            if (img == null)
            {
                //Add loading image
                ImgList.Add(imgid, GPSProject1.Resource1.尚未載入);
                new LoadImg(imgid);
                // Reads back whatever the entry holds now, which is the placeholder unless the
                // download has already replaced it.
                ImgList.TryGetValue(imgid, out img);
            }
        }
        return img;
    }

    public static Bitmap getImg(Guid imgid)
    {
        return getImgFromMemory(imgid);
    }

}
