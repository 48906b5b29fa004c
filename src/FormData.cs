/*
 * Holds one clock window's position, size, time-zone index, city name and picture choice, filled
 * from plain values by the constructor.
 */
using System.Drawing;

namespace WorldAnalogClock
{
    public class FormData
    {
        #region properties
        public Form1.PictureIndex PictureIndex;
        public string CityName;
        public int TimeZoneIndex;
        public Point Location;
        public Size size;
        #endregion

        // Constructor.
        public FormData(int x, int y, int w, int h, int t, string c, Form1.PictureIndex p)
        {
            // Fields are structs, so members are set in place.
            Location.X = x;
            Location.Y = y;
            size.Width = w;
            size.Height = h;
            TimeZoneIndex = t;
            CityName = c;
            PictureIndex = p;
        }
    }
}
