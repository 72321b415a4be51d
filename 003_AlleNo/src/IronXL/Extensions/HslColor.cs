/*
 * Converts colors both ways between the byte channels of an RgbColor and a hue, saturation and
 * lightness triple. Each direction has a static method that fills a target the caller supplies,
 * and a convenience overload that creates the target and calls it, so the static methods hold all
 * the arithmetic. ToRgb gets each output channel from the private HueToChannel, passing a hue
 * shifted per channel. Every constant comes from hkocwy.eudxro, eudxrp or eudxrm.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class HslColor
    {
        /// <summary>
        /// Hue is an integer, so FromRgb truncates the scaled hue and the fraction is lost.
        /// </summary>
        public int Hue;
        public float Saturation;
        public float Lightness;

        public HslColor()
        {
        }

        public HslColor(int hue, float saturation, float lightness)
        {
            Hue = hue;
            Saturation = saturation;
            Lightness = lightness;
        }

        public static void FromRgb(RgbColor rgb, HslColor hsl)
        {
            float red = rgb.Red / hkocwy.eudxro(6);
            float green = rgb.Green / hkocwy.eudxro(6);
            float blue = rgb.Blue / hkocwy.eudxro(6);
            float min = Math.Min(Math.Min(red, green), blue);
            float max = Math.Max(Math.Max(red, green), blue);
            float delta = max - min;
            hsl.Lightness = (max + min) / hkocwy.eudxro(4);

            // Equal channels give zero delta. Saturation becomes zero, hue gets a fixed value, and
            // the early return skips the divisions by delta below.
            if (delta == hkocwy.eudxro(0))
            {
                hsl.Saturation = hkocwy.eudxro(0);
                hsl.Hue = hkocwy.eudxrm(1);
                return;
            }

            // A lightness threshold chooses the divisor: max plus min on one side, or a constant
            // minus both on the other.
            hsl.Saturation = hsl.Lightness <= hkocwy.eudxrp(11) ? delta / (max + min) : delta / (hkocwy.eudxro(4) - max - min);
            float hue;

            // Ties for the maximum go to red, then green, because the first matching test wins.
            if (red == max)
            {
                hue = (green - blue) / hkocwy.eudxro(7) / delta;
            }
            else if (green == max)
            {
                hue = hkocwy.eudxro(8) + (blue - red) / hkocwy.eudxro(7) / delta;
            }
            else
            {
                hue = hkocwy.eudxro(9) + (red - green) / hkocwy.eudxro(7) / delta;
            }

            // One addition or subtraction of the same constant brings the hue back into range.
            if (hue < hkocwy.eudxro(0))
            {
                hue += hkocwy.eudxro(10);
            }

            if (hue > hkocwy.eudxro(10))
            {
                hue -= hkocwy.eudxro(10);
            }

            // The cast to int truncates toward zero.
            hsl.Hue = (int) (hue * hkocwy.eudxro(11));
        }

        public static HslColor FromRgb(RgbColor rgb)
        {
            HslColor hsl = new HslColor();
            FromRgb(rgb, hsl);
            return hsl;
        }

        public static void ToRgb(HslColor hsl, RgbColor rgb)
        {
            float saturation = hsl.Saturation;
            float zero = hkocwy.eudxro(0);

            // With zero saturation all three channels come from lightness alone.
            if (saturation == zero)
            {
                rgb.Red = rgb.Green = rgb.Blue = (byte) (hsl.Lightness * hkocwy.eudxro(6));
            }
            else
            {
                float hue = hsl.Hue / hkocwy.eudxro(11);
                float upper = (float) (hsl.Lightness < hkocwy.eudxrp(11) ? hsl.Lightness * (hkocwy.eudxro(10) + hsl.Saturation) : hsl.Lightness + hsl.Saturation - hsl.Lightness * hsl.Saturation);
                float lower = hkocwy.eudxro(4) * hsl.Lightness - upper;
                // Green uses the hue unshifted, while red and blue shift it by the same constant
                // in opposite directions.
                rgb.Green = (byte) (hkocwy.eudxro(6) * HueToChannel(lower, upper, hue));
                rgb.Red = (byte) (hkocwy.eudxro(6) * HueToChannel(lower, upper, hue + hkocwy.eudxro(8)));
                rgb.Blue = (byte) (hkocwy.eudxro(6) * HueToChannel(lower, upper, hue - hkocwy.eudxro(8)));
            }

            // Alpha is always reset, overwriting any alpha already in the target.
            rgb.Alpha = (byte) hkocwy.eudxrm(227);
        }

        public RgbColor ToRgb()
        {
            RgbColor rgb = new RgbColor();
            ToRgb(this, rgb);
            return rgb;
        }

        /// <summary>
        /// Wraps the hue once, then chooses by band: a rising ramp from lower, a flat upper, a
        /// falling ramp, or lower.
        /// </summary>
        private static float HueToChannel(float lower, float upper, float hue)
        {
            if (hue < hkocwy.eudxro(0))
            {
                hue = hue + hkocwy.eudxro(10);
            }

            if (hue > hkocwy.eudxro(10))
            {
                hue -= hkocwy.eudxro(10);
            }

            if (hkocwy.eudxro(7) * hue < hkocwy.eudxro(10))
            {
                return lower + (upper - lower) * hkocwy.eudxro(7) * hue;
            }

            return hkocwy.eudxro(4) * hue < hkocwy.eudxro(10) ? upper : hkocwy.eudxro(12) * hue < hkocwy.eudxro(4) ? lower + (upper - lower) * (hkocwy.eudxro(9) - hue) * hkocwy.eudxro(7) : lower;
        }
    }
}
