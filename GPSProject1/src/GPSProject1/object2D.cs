/*
 * Public fields are read and written directly by scenes; GameMenu, for example, resizes destRect
 * every frame. Of the three constructors, the first stores a tool object, the second only
 * rectangles, and the third also builds an ImageAttributes color key.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;


namespace GPSProject1
{
    /// <summary>
    /// Holds drawing state for one on-screen item: the T slot, source and destination rectangles, a
    /// padding offset with its counter, and a visible flag.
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
        public bool visible = false;

        public ImageAttributes colorTransparent = null;
        public Guid imageGuid = Guid.Empty;
        public Object2D(T tool, Rectangle destRect, bool visible)
        {
            this.tool = tool;
            this.destRect = destRect;

            this.visible = visible;
        }
        public Object2D(Rectangle destRect, Rectangle srcRect, bool visible)
        {
            this.destRect = destRect;
            this.srcRect = srcRect;
            this.visible = visible;
        }
        public Object2D(Rectangle destRect, Rectangle srcRect, Color color, bool visible)
        {
            this.destRect = destRect;
            this.srcRect = srcRect;
            this.visible = visible;
            
            // SetColorKey with the same low and high color makes exactly that color transparent
            // when these attributes are passed to Graphics.DrawImage.
            colorTransparent = new ImageAttributes();
            colorTransparent.SetColorKey(color, color);
        }

    }
}
