/*
 * Holds a mutable colour as four byte channels and converts it to and from System.Drawing.Color.
 * Constructors that take no alpha set it to 255, which is fully opaque.
 */
using System.Drawing;

namespace AlleNo.Extensions
{
    sealed class RgbColor
    {
        /// <summary>
        /// Fixed channel indexes; their values put the channels in the order blue, green, red,
        /// alpha.
        /// </summary>
        public const short A = 3;
        public const short G = 1;
        public const short B = 0;
        public const short R = 2;

        public byte Red;
        public byte Green;
        public byte Blue;
        public byte Alpha;

        /// <summary>
        /// The getter builds a new Color on each read, and the setter copies all four channels,
        /// alpha included.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                return System.Drawing.Color.FromArgb(Alpha, Red, Green, Blue);
            }
            set
            {
                Red = value.R;
                Green = value.G;
                Blue = value.B;
                Alpha = value.A;
            }
        }

        public RgbColor()
        {
            Red = 0;
            Green = 0;
            Blue = 0;
            Alpha = 255;
        }

        public RgbColor(byte r, byte g, byte b, byte a)
        {
            Red = r;
            Green = g;
            Blue = b;
            Alpha = a;
        }

        public RgbColor(byte r, byte g, byte b)
        {
            Red = r;
            Green = g;
            Blue = b;
            Alpha = 255;
        }

        public RgbColor(Color color)
        {
            Red = color.R;
            Green = color.G;
            Blue = color.B;
            Alpha = color.A;
        }
    }
}
