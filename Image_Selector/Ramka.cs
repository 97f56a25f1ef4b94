/*
 * Tracks and draws a rubber-band selection rectangle. SetLocation fixes the anchor corner, each
 * Resaze call moves the opposite corner and rebuilds rectangle with its centre xc, yc, and Paint
 * outlines it.
 */
using System;
using System.Drawing;

namespace Image_Selector
{
    class Ramka : IDisposable
    {
        private Pen pen_1 = new Pen(Color.Blue,     1.0f);
        private Pen pen_2 = new Pen(Color.Yellow,   1.0f);
        private float x1, y1, x2, y2;
        public  Rectangle rectangle;        
	    public  float xc,yc;
        public Ramka()
        {            
            pen_2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            rectangle = new Rectangle();
        }
        public void SetLocation(int x, int y)
        {
            rectangle.X = x; rectangle.Y = y; 
            rectangle.Width = 0; rectangle.Height = 0;
            x1 = x; y1 = y; x2 = x; y2 = y;                       
            xc = x; yc = y; 
        }
        public void Resaze(int x, int y)
        {
            x2 = x;
            y2 = y;
            // Taking the smaller coordinate keeps Width and Height non-negative in any drag
            // direction: anchor (50,40) dragged to (20,60) gives X 20, Y 40, Width 30, Height 20
            // and centre (35,50).
            rectangle.X = (int)(x1 < x2 ? x1 : x2);
            rectangle.Y = (int)(y1 < y2 ? y1 : y2);
            rectangle.Width  = (int)Math.Abs(x1 - x2);
            rectangle.Height = (int)Math.Abs(y1 - y2);
            xc = rectangle.X + rectangle.Width/2;
            yc = rectangle.Y + rectangle.Height / 2;
        }
        public void Paint(Graphics graf)
        {
            // The dashed yellow pen is drawn over the solid blue one, so the outline alternates
            // both colours.
            graf.DrawRectangle(pen_1, rectangle);
            graf.DrawRectangle(pen_2, rectangle);
        }

        #region IDisposable Members

        public void Dispose()
        {
            pen_1.Dispose();
            pen_2.Dispose();
        }

        #endregion
    }
}
