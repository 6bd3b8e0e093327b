using System;
using System.Drawing;
using System.Drawing.Imaging;


namespace GPSProject1
{
    /// <summary>
    /// Holds drawing state for one on-screen item: the T slot, source and destination rectangles, a
    /// padding offset with its counter, and an aop flag.
    /// </summary>
    public class Object2D<T>
    {
        public T tool = default(T);
        public System.Drawing.Rectangle lastRect = new Rectangle();
        public System.Drawing.Rectangle nextRect = new Rectangle();

        public Rectangle destRect = new System.Drawing.Rectangle();
        public System.Drawing.Rectangle srcRect = new System.Drawing.Rectangle();

        public System.Drawing.Point padding = System.Drawing.Point.Empty;
        public int paddingCounter = 0;
        public bool aop = false;

        public ImageAttributes colorTransparent = null;
        public Guid imageGuid = Guid.Empty;
        public Object2D(T tool, Rectangle destRect, bool aop)
        {
            this.tool = tool;
            this.destRect = destRect;

            this.aop = aop;
        }
        public Object2D(Rectangle destRect, Rectangle srcRect, bool aop)
        {
            this.destRect = destRect;
            this.srcRect = srcRect;
            this.aop = aop;
        }
        /// <summary>
        /// Adds a colour key: pixels of exactly this colour are skipped when drawn with
        /// colorTransparent.
        /// </summary>
        public Object2D(Rectangle destRect, Rectangle srcRect, Color color, bool aop)
        {
            this.destRect = destRect;
            this.srcRect = srcRect;
            this.aop = aop;
            
            colorTransparent = new ImageAttributes();
            // A low and high key that are equal make only that single colour transparent.
            colorTransparent.SetColorKey(color, color);
        }

    }
}
