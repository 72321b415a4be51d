/*
 * Converts colors between ColorRgb and a hue, saturation and lightness form, with hue scaled to 0
 * to 255 instead of degrees. The static FromRgb and ToRgb fill a target object the caller
 * supplies, the instance and single-argument overloads allocate that target and delegate, and
 * HueToRgb does the per-channel work for ToRgb.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ColorHsl
    {
    //    Hue in degrees: 0 to 360 but noramlized as 0-255
        public int Hue;            
    //    Saturation as a percentage, 0-1f, 0 = complete desaturation
        public float Saturation;
    //    Lightness in percent: 1 = white; 0 = black; 0.5 = max lightness
        public float Lightness;
        public ColorHsl()
        {
        }

        public ColorHsl(int hue, float saturation, float lightness)
        {
            Hue = hue;
            Saturation = saturation;
            Lightness = lightness;
        }

        /// <summary>
        /// Alpha is ignored. Example: yellow (255,255,0) gives max 1, min 0, Lightness 0.5 and
        /// Saturation 1, and because red is tested first its hue is 1/6, stored as Hue 42 after
        /// truncating 42.5.
        /// </summary>
        public static void FromRgb(ColorRgb rgb, ColorHsl hsl)
        {
            
            //        see:http://en.wikipedia.org/w/index.php?title=HSL_and_HSV&section=8#Conversion_from_RGB_to_HSL_or_HSV
            float r = rgb.Red / 255f;
            float g = rgb.Green / 255f;
            float b = rgb.Blue / 255f;
            float min = Math.Min(Math.Min(r, g), b);    //Min. value of RGB
            float max = Math.Max(Math.Max(r, g), b);    //Max. value of RGB
            float deltaMax = max - min;             //Delta RGB val

            hsl.Lightness = (max + min) / 2f;

            if (deltaMax == 0f)
            {                  //This is a gray, no chroma...
                hsl.Hue = 0;                                  //HSL Values
                hsl.Saturation = 0;
            }
            else
            {                                    //Chromatic data...
                // The divisor differs on each side of mid lightness so that saturation stays
                // within 0 to 1.
                hsl.Saturation = (hsl.Lightness <= 0.5f ? (deltaMax / (max + min)) : (deltaMax / (2f - max - min)));

                //    Hue
                float hue;

                if (r == max)
                    hue = ((g - b) / 6f) / deltaMax;
                else if (g == max)
                    hue = (1f / 3f) + ((b - r) / 6f) / deltaMax;
                else
                    hue = (2f / 3f) + ((r - g) / 6f) / deltaMax;

                // The red branch can go negative, as magenta (255,0,255) gives -1/6, so the hue is
                // wrapped back into 0 to 1, here to 5/6.
                if (hue < 0)
                    hue += 1f;
                if (hue > 1)
                    hue -= 1f;

                hsl.Hue = (int)(hue * 255f);
            }
        }
        public static ColorHsl FromRgb(ColorRgb rgb)
        {
            ColorHsl aux = new ColorHsl();
            FromRgb(rgb, aux);
            return aux;
        }

        public static void ToRgb(ColorHsl hsl, ColorRgb rgb)
        {
            // Gray case: all three channels take the lightness, truncated, so Lightness 0.5 gives
            // 127.
            if (hsl.Saturation == 0)
                rgb.Red = rgb.Green = rgb.Blue = (byte)(hsl.Lightness * 255f);
            else
            {
                // p is the highest channel value and q the lowest, and the three channels sample
                // HueToRgb at hue offsets one third apart.
                float p;
                float d = hsl.Hue / 255f;
                if (hsl.Lightness < 0.5f)
                    p = hsl.Lightness * (1f + hsl.Saturation);
                else
                    p = hsl.Lightness + hsl.Saturation - hsl.Lightness * hsl.Saturation;

                float q = 2f * hsl.Lightness - p;
                rgb.Red = (byte)(255f * HueToRgb(q, p, d + 1f / 3f));
                rgb.Green = (byte)(255f * HueToRgb(q, p, d));
                rgb.Blue = (byte)(255f * HueToRgb(q, p, d - 1f / 3f));
            }

            // Alpha is always reset to opaque, whatever the target held.
            rgb.Alpha = 0xFF;
        }
        public ColorRgb ToRgb()
        {
            ColorRgb aux = new ColorRgb();
            ToRgb(this, aux);
            return aux;
        }

        /// <summary>
        /// Wraps the hue once into 0 to 1, then returns a piecewise-linear value: rising from low
        /// to high over the first sixth, high until one half, falling back to low until two thirds,
        /// and low for the rest.
        /// </summary>
        private static float HueToRgb(float low, float high, float hue)
        {
            float h = hue;
            if (h < 0f)
                h += 1f;
            if (h > 1f)
                h -= 1f;

            if (6f * h < 1f)
            {
                return low + (high - low) * 6f * h;
            }

            if (2f * h < 1f)
            {
                return high;
            }

            if (3f * h < 2f)
            {
                return low + (high - low) * (2f / 3f - h) * 6f;
            }

            return low;
        }
    }
}
