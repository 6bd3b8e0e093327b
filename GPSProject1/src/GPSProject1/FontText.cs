/*
 * Holds the font, brush, target rectangle and text for a line of drawn text, and can append a
 * five-frame progress marker that moves along as time passes.
 */
using System.Drawing;
namespace GPSProject1
{
    public class FontText
    {
        string[] processMessage = { "■□□□□", "□■□□□", "□□■□□", "□□□■□", "□□□□■" };
        public Font font;
        public Point padding = Point.Empty;
        public int paddingCounter = 0;

        public RectangleF lastRect;
        public RectangleF nextRect;
        public RectangleF destRectF;
        
        public Brush brush = new SolidBrush(Color.Black);
        public string message;

        public int counter = 0;
        int startTime, DelayTime = 500;
        public bool visible;

        public FontText(string message, float textSize, RectangleF rectangleF,Color color,bool visible = true)
        {            
            this.message = message;
            font = new Font(FontFamily.GenericMonospace, textSize, FontStyle.Regular);
            brush = new SolidBrush(color);
            destRectF = rectangleF;
            this.visible = visible;
        }

        public void Animation(int Time, string strMessage)
        {

            // The frame moves only once more than DelayTime (500) has passed since the last move.
            // With startTime 0, Time 501 moves counter from 0 to 1 and Time 900 leaves it there,
            // and counter 4 wraps to 0.
            if (Time - startTime > DelayTime)
            {
                startTime = Time;
                counter = (++counter) % processMessage.GetLength(0);
            }
            message = strMessage + processMessage[counter];
        }
    }
}
