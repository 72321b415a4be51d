/*
 * Holds a color as four byte channels and converts to and from System.Drawing.Color through
 * DrawingColor or the Color constructor.
 */
using System.Drawing;

namespace AlleNo.Extensions
{
    internal sealed class ColorRgb
    {
        public byte Red;     //Red: 0-255
        public byte Green;   // Green: 0-255
        public byte Blue;    // Blue: 0-255
        public byte Alpha;  // Alpha: 0-255

        /// <summary>
        /// Both directions copy all four channels, including alpha.
        /// </summary>
        public Color DrawingColor
        {
            get { return Color.FromArgb(Alpha, Red, Green, Blue); }
            set
            {
                Red = value.R;
                Green = value.G;
                Blue = value.B;
                Alpha = value.A;
            }
        }
        /// <summary>
        /// Named indices for the four channels in the order red, green, blue, alpha.
        /// </summary>
        public const short R = 0, G = 1, B = 2, A = 3;

        /// <summary>
        /// The default is opaque black, the three-channel constructor also fixes alpha at 0xFF, and
        /// the four-channel one takes alpha as given.
        /// </summary>
        public ColorRgb()
        {
            Red = 0;
            Green = 0;
            Blue = 0;
            Alpha = 0xFF;
        }
        public ColorRgb(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Alpha = 0xFF;
        }
        public ColorRgb(byte red, byte green, byte blue, byte alpha)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Alpha = alpha;
        }
        public ColorRgb(Color color)
        {
            Red = color.R;
            Green = color.G;
            Blue = color.B;
            Alpha = color.A;
        }
    }
}
