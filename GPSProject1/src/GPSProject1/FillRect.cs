/*
 * Holds a rectangle and brush for a filled bar whose width follows a percentage set through value,
 * and Animation steps that percentage so the bar cycles.
 */
using System.Drawing;
namespace GPSProject1
{
    public class FillRect
    {
        public Rectangle destRect;
        public Brush brush;
        public bool visible;
        double Value = 0;
        public double value
        {
            set
            {
                // Zero is stored as 1 and anything from 100 up as 100; with GV.ScaleWidth 240,
                // value 50 gives a width of 120.
                if (value == 0)
                    Value = 1;
                else
                    Value = ((value < 100) ? value : 100);
                destRect.Width = (int)((double)GV.ScaleWidth * (Value / 100.0));                
            }get
            {
                return Value;
            }
        }
        public FillRect(Rectangle destRect,Color color)
        {            
            brush = new SolidBrush(color);
            this.destRect = destRect;
            visible = true;
        }

        public void Animation()
        {
            value = (value + 10) % 100;
        }
}
}
