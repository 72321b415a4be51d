/*
 * Holds a color as luma and two chroma differences and converts it to opaque ColorRgb, with
 * FromRgb handing a fresh instance to trgohi.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed partial class ColorYCbCr
    {
        public float Luma;         //Y
        public float ChromaBlue;   //Cb
        public float ChromaRed;    //Cr

        public const short Y = 0;
        public const short Cb = 1;
        public const short Cr = 2;
        public ColorYCbCr()
        {
        }


        /// <summary>
        /// Clamps luma to 0 to 1 and each chroma to -0.5 to 0.5, while the parameterless
        /// constructor does no clamping and leaves all three at zero.
        /// </summary>
        public ColorYCbCr(float luma, float chromaBlue, float chromaRed)
        {
            Luma = Math.Max(0f, Math.Min(1f, luma));
            ChromaBlue = Math.Max(-0.5f, Math.Min(0.5f, chromaBlue));
            ChromaRed = Math.Max(-0.5f, Math.Min(0.5f, chromaRed));
        }

        public static ColorYCbCr FromRgb(ColorRgb rgb)
        {
            ColorYCbCr aux = new ColorYCbCr();
            trgohi(rgb, aux);
            return aux;
        }
        public static void ToRgb(ColorYCbCr ycbcr, ColorRgb rgb)
        {
            // Each channel is clamped to 0 to 1 before scaling so the byte cast cannot wrap: Luma
            // 0.5, Cb 0 and Cr 0.5 give red 1.2, clamped to 255, green 36 and blue 127.
            float r = Math.Max(0f, Math.Min(1f, (float)(ycbcr.Luma + 1.4019 * ycbcr.ChromaRed)));
            float g = Math.Max(0f, Math.Min(1f, (float)(ycbcr.Luma - 0.34413 * ycbcr.ChromaBlue - 0.71414 * ycbcr.ChromaRed)));
            float b = Math.Max(0f, Math.Min(1f, (float)(ycbcr.Luma + 1.7720 * ycbcr.ChromaBlue + 0 * ycbcr.ChromaRed)));

            rgb.Red = (byte)(r * 255f);
            rgb.Green = (byte)(g * 255f);
            rgb.Blue = (byte)(b * 255f);
            rgb.Alpha = 0xFF;
        }
        public ColorRgb ToRgb()
        {
            ColorRgb aux = new ColorRgb();
            ToRgb(this, aux);
            return aux;
        }
    }
}
