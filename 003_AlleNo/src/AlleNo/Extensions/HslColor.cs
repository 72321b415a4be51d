/*
 * Converts colours between RgbColor's byte channels and a hue/saturation/lightness form, where h
 * is whole degrees and s and l are fractions from 0 to 1. The static FromRGB and ToRGB fill a
 * target object that the caller supplies, and the overloads that allocate simply wrap them. ToRGB
 * relies on HueToRGB to work out each channel from a shifted hue. Hue is truncated to an integer
 * on the way in, so a round trip can move channels slightly.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    sealed class HslColor
    {
        /// <summary>
        /// Hue in degrees; FromRGB yields values from 0 to 360.
        /// </summary>
        public int h;
        public float s;
        public float l;

        public HslColor()
        {
            h = 0;
            s = 0;
            l = 0;
        }

        public HslColor(int h, float s, float l)
        {
            this.h = h;
            this.s = s;
            this.l = l;
        }

        public static void FromRGB(RgbColor color, HslColor hsl)
        {
            // Scale each channel to the 0..1 range the HSL formulas expect.
            float r = (color.Red / 255.0f);
            float g = (color.Green / 255.0f);
            float b = (color.Blue / 255.0f);

            float max, min, h, s, delta;

            max = Math.Max(Math.Max(r, g), b);
            min = Math.Min(Math.Min(r, g), b);
            delta = max - min;

            // Lightness is the midpoint of the brightest and darkest channel.
            hsl.l = (max + min) / 2.0f;

            // Equal channels mean grey, which has no hue and no saturation.
            if (delta == 0)
            {
                h = 0.0f;
                s = 0.0f;
            }
            else
            {
                // The divisor depends on which half of the lightness range we are in; pure red
                // (max 1, min 0, l 0.5) gives s = 1 / 1 = 1.
                s = (hsl.l <= 0.5f) ? (delta / (max + min)) : (delta / (2 - max - min));

                // Hue comes out as a fraction of a full turn, with the three sectors a third
                // apart; red is tested first, so ties go to it. For magenta (255,0,255), h = (0 -
                // 1) / 6 = -1/6, which wraps to 5/6, or 300 degrees.
                if (r == max)
                    h = ((g - b) / 6.0f) / delta;
                else if (g == max)
                    h = (1.0f / 3.0f) + ((b - r) / 6.0f) / delta;
                else
                    h = (2.0f / 3.0f) + ((r - g) / 6.0f) / delta;

                if (h < 0)
                    h += 1;
                if (h > 1)
                    h -= 1;
            }

            hsl.s = s;
            // The cast truncates, so 0.4999 of a turn becomes 179 rather than 180.
            hsl.h = (int)(h * 360.0f);
        }

        public static HslColor FromRGB(RgbColor rgb)
        {
            HslColor hsl = new HslColor();
            FromRGB(rgb, hsl);
            return hsl;
        }

        public static void ToRGB(HslColor hsl, RgbColor rgb)
        {
            // The local h actually holds the saturation; zero saturation means grey, so every
            // channel is the lightness scaled to 0..255.
            float h = hsl.s;
            float r, g, b;

            if (h == 0)
                r = g = b = (byte)(hsl.l * 255);
            else
            {
                float v1, v2;
                float hue = hsl.h / 360.0f;

                // v2 and v1 are the upper and lower channel levels; pure red (s 1, l 0.5) gives v2
                // = 1 and v1 = 0.
                v2 = (hsl.l < 0.5) ? (hsl.l * (1 + h)) : ((hsl.l + h) - (hsl.l * h));
                v1 = 2.0f * hsl.l - v2;

                // Red and blue read the hue shifted by plus and minus a third of a turn; for hue 0
                // this yields R 255, G 0, B 0.
                r = (byte)(255 * HueToRGB(v1, v2, hue + (1.0f / 3.0f)));
                g = (byte)(255 * HueToRGB(v1, v2, hue));
                b = (byte)(255 * HueToRGB(v1, v2, hue - (1.0f / 3.0f)));
            }

            rgb.Red = (byte)r;
            rgb.Green = (byte)g;
            rgb.Blue = (byte)b;
            // Alpha is always reset to opaque, because HSL carries none.
            rgb.Alpha = 255;
        }

        public RgbColor ToRGB()
        {
            RgbColor rgb = new RgbColor();
            ToRGB(this, rgb);
            return rgb;
        }

        /// <summary>
        /// Piecewise ramp over one turn: it rises from v1 to v2 in the first sixth, holds v2 until
        /// one half, falls back by two thirds, then stays at v1. A single wrap is enough, since
        /// callers pass only -1/3 to 4/3.
        /// </summary>
        private static float HueToRGB(float v1, float v2, float vH)
        {
            if (vH < 0)
                vH += 1;

            if (vH > 1)
                vH -= 1;

            if ((6 * vH) < 1)
                return (v1 + (v2 - v1) * 6 * vH);

            if ((2 * vH) < 1)
                return v2;

            if ((3 * vH) < 2)
                return (v1 + (v2 - v1) * ((2.0f / 3.0f) - vH) * 6);

            return v1;
        }
    }
}
