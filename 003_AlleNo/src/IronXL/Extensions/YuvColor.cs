/*
 * Converts an RgbColor to and from a Y, U, V float triple, using fixed linear combinations of the
 * channels after each is divided by a shared constant. As in the HSL converter, static methods
 * fill supplied targets and the overloads allocate a target and call them. The clamping differs by
 * entry point: the three-argument constructor clamps its inputs, FromRgb stores unclamped results,
 * and ToRgb clamps each channel before scaling to a byte.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class YuvColor
    {
        /// <summary>
        /// These index constants give the order Y, U, V.
        /// </summary>
        public const short YIndex = 0;
        public const short UIndex = 1;
        public const short VIndex = 2;
        public float Y;
        public float U;
        public float V;

        public YuvColor()
        {
        }

        public YuvColor(float y, float u, float v)
        {
            // Y is clamped to one range, while U and V share another.
            Y = Math.Max(hkocwy.eudxro(0), Math.Min(hkocwy.eudxro(10), y));
            U = Math.Max(hkocwy.eudxro(13), Math.Min(hkocwy.eudxro(14), u));
            V = Math.Max(hkocwy.eudxro(13), Math.Min(hkocwy.eudxro(14), v));
        }

        public static void FromRgb(RgbColor rgb, YuvColor yuv)
        {
            float green;
            float blue;
            float red = rgb.Red / hkocwy.eudxro(6);
            green = rgb.Green / hkocwy.eudxro(6);
            blue = rgb.Blue / hkocwy.eudxro(6);
            // V is computed before Y, but the order has no effect because each line reads only the
            // channel values.
            yuv.V = (float) (hkocwy.eudxrp(11) * red - hkocwy.eudxrp(17) * green - hkocwy.eudxrp(18) * blue);
            yuv.Y = (float) (hkocwy.eudxrp(12) * red + hkocwy.eudxrp(13) * green + hkocwy.eudxrp(14) * blue);
            yuv.U = (float) (hkocwy.eudxrp(15) * red - hkocwy.eudxrp(16) * green + hkocwy.eudxrp(11) * blue);
        }

        public static YuvColor FromRgb(RgbColor rgb)
        {
            YuvColor yuv = new YuvColor();
            FromRgb(rgb, yuv);
            return yuv;
        }

        public static void ToRgb(YuvColor yuv, RgbColor rgb)
        {
            float green;
            float blue;
            // Each channel is clamped to the same range as Y in the constructor before it is
            // scaled and cast to a byte.
            float red = Math.Max(hkocwy.eudxro(0), Math.Min(hkocwy.eudxro(10), (float) (yuv.Y + hkocwy.eudxrp(0) * yuv.U + hkocwy.eudxrp(19) * yuv.V)));
            green = Math.Max(hkocwy.eudxro(0), Math.Min(hkocwy.eudxro(10), (float) (yuv.Y - hkocwy.eudxrp(20) * yuv.U - hkocwy.eudxrp(21) * yuv.V)));
            blue = Math.Max(hkocwy.eudxro(0), Math.Min(hkocwy.eudxro(10), (float) (yuv.Y + hkocwy.eudxrp(22) * yuv.U + hkocwy.eudxrp(0) * yuv.V)));
            rgb.Red = (byte) (red * hkocwy.eudxro(6));
            rgb.Green = (byte) (green * hkocwy.eudxro(6));
            rgb.Blue = (byte) (blue * hkocwy.eudxro(6));
            // Alpha is always reset, discarding the alpha already in the target.
            rgb.Alpha = (byte) hkocwy.eudxrm(227);
        }

        public RgbColor ToRgb()
        {
            RgbColor rgb = new RgbColor();
            ToRgb(this, rgb);
            return rgb;
        }
    }
}
