/*
 * Holds one color as four byte channels, and converts to and from System.Drawing.Color through the
 * Color property and a constructor. The HSL and YUV converters read and write these public fields
 * directly.
 */
using System.Drawing;

namespace IronXL.Extensions
{
    internal sealed class RgbColor
    {
        /// <summary>
        /// These give channel positions, with alpha at the last index.
        /// </summary>
        public const short B = 2;
        public const short G = 1;
        public const short R = 0;
        public const short A = 3;
        public byte Red;
        public byte Green;
        public byte Blue;
        public byte Alpha;

        public Color Color
        {
            get
            {
                // FromArgb takes alpha first, then red, green and blue.
                return Color.FromArgb(Alpha, Red, Green, Blue);
            }
            set
            {
                Red = value.R;
                Green = value.G;
                Blue = value.B;
                Alpha = value.A;
            }
        }

        /// <summary>
        /// All three color channels start from one shared value. Alpha gets the same eudxrm value
        /// that the converters write.
        /// </summary>
        public RgbColor()
        {
            Red = (byte) hkocwy.eudxrm(1);
            Green = (byte) hkocwy.eudxrm(1);
            Blue = (byte) hkocwy.eudxrm(1);
            Alpha = (byte) hkocwy.eudxrm(227);
        }

        /// <summary>
        /// Without an explicit alpha, this uses the same default alpha as the parameterless
        /// constructor.
        /// </summary>
        public RgbColor(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Alpha = (byte) hkocwy.eudxrm(227);
        }

        public RgbColor(byte red, byte green, byte blue, byte alpha)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Alpha = alpha;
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
