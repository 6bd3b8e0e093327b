using System.Drawing;

namespace GPSProject1
{
    /// <summary>
    /// The client's built-in images: the player's sprite while mining, and the placeholder shown
    /// while an image is still loading.
    /// </summary>
    public static class Resource1
    {
        public static readonly Bitmap 挖掘中 = Label("挖掘中", Color.SaddleBrown);
        public static readonly Bitmap 尚未載入 = Label("尚未載入", Color.Gray);

        static Bitmap Label(string text, Color color)
        {
            Bitmap image = new Bitmap(50, 50);
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            {
                g.Clear(color);
                g.DrawRectangle(Pens.Black, 0, 0, 49, 49);
                g.DrawString(text, font, Brushes.White, new RectangleF(2, 16, 48, 20));
            }
            return image;
        }
    }
}
