using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net;
using System.Threading;

namespace GPSProject1
{
    /// <summary>
    /// The client's shared state: screen size, GPS and keyboard position, server address, the
    /// form, the connection, input positions, and the art and sound it loads.
    /// </summary>
    public static class GV
    {
        public enum ThreadStates { Standby, Ready, Running }
        public enum Musics { 仙劍鋼琴版, 奇幻地, 玫瑰森林 }
        public enum Sounds { 吃到東西, 任務完成 }

        /// <summary>Zoom of the pixel space that positions and map images share, as the site stores them.</summary>
        public const int Zoom = 19;
        public const int ScaleWidth = 240;
        public const int ScaleHeight = 320;

        public static Form1 form1;
        public static TCP tcp;
        public static bool isRun = true;
        public static bool isRequireReStartConnect = false;

        public static IPAddress remoteHostIP = IPAddress.Parse(ConfigurationManager.AppSettings["ServerIP"] ?? "127.0.0.1");
        public static int remoteHostPort = int.Parse(ConfigurationManager.AppSettings["ServerPort"] ?? "21");

        // The GPS fix, and the position moved from it by the arrow keys (keyboardLngLatPoint, in pixels).
        public static double Longitude, Latitude;
        public static double fakeLongitude, fakeLatitude;
        public static int fakeLongitudePoint, fakeLatitudePoint;
        public static Point keyboardLngLatPoint = Point.Empty;

        // The map's scroll offset in pixels, and its value at the end of the last frame.
        public static Point offset = Point.Empty;
        public static Point oldOffset = Point.Empty;

        public static Point mousePosition = Point.Empty;
        public static Point mouseDownPosition = Point.Empty;

        static string musicFile;
        static Thread musicThread;

        /// <summary>Whether the pointer's last position lies in rect.</summary>
        public static bool Collision(RectangleF rect)
        {
            return rect.Contains(mousePosition);
        }

        public static Point GPSToPoint(double longitude, double latitude)
        {
            pixel p = new latlng(latitude, longitude) { zoom = Zoom }.getPoint();
            return new Point(p.X, p.Y);
        }

        public static PointD PointToGPS(Point point)
        {
            latlng l = latlng.getLatLngFromPoint(new pixel(point.X, point.Y, Zoom));
            return new PointD(l.lng, l.lat);
        }

        /// <summary>Keeps the keyboard-moved position in step with the GPS fix.</summary>
        public static void UpdateFakePosition()
        {
            Point gps = GPSToPoint(Longitude, Latitude);
            fakeLongitudePoint = gps.X + keyboardLngLatPoint.X;
            fakeLatitudePoint = gps.Y + keyboardLngLatPoint.Y;
            PointD fake = PointToGPS(new Point(fakeLongitudePoint, fakeLatitudePoint));
            fakeLongitude = fake.X;
            fakeLatitude = fake.Y;
        }

        static string ContentPath(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Content", name);
        }

        public static Image LoadPicture(string name)
        {
            return Image.FromFile(ContentPath(name));
        }

        public static Bitmap getResizeImage(string name, int width, int height)
        {
            using (Image picture = LoadPicture(name))
                return new Bitmap(picture, width, height);
        }

        /// <summary>
        /// Loops the music on a thread of its own (a looping SoundPlayer would hold a thread-pool
        /// thread for good).
        /// </summary>
        public static void PlayMusic(Musics name)
        {
            musicFile = ContentPath(name + ".wav");
            if (musicThread == null)
            {
                musicThread = new Thread(LoopMusic);
                musicThread.IsBackground = true;
                musicThread.Start();
            }
        }

        static void LoopMusic()
        {
            while (true)
            {
                int started = Environment.TickCount;
                try
                {
                    using (SoundPlayer music = new SoundPlayer(musicFile))
                        music.PlaySync();
                }
                catch { }
                if (Environment.TickCount - started < 1000)
                    Thread.Sleep(1000);
            }
        }

        public static void PlaySounds(Sounds name)
        {
            try
            {
                new SoundPlayer(ContentPath(name + ".wav")).Play();
            }
            catch { }
        }
    }
}
