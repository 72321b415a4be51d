/*
 * Provides color helpers: a lock-guarded Random, an RGBA byte holder, an HSL holder with
 * conversions both ways, and a three-float triplet. SynchronizedRandom wraps each overridden
 * Random call in one lock. HslColor.FromRgb and ToRgb follow the usual min/max/delta HSL scheme,
 * with every constant taken from gfviii.cnjjhy, gfviii.cnjjhz or gfviii.cnjjhw. Their static forms
 * fill a caller-supplied object, and the instance or single-argument forms allocate one first.
 * ColorTriplet hands its RGB conversions to udxooc and udxooe.
 */
using System;
using System.Drawing;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Each override takes the same lock, so callers on different threads never advance the
	/// inherited generator state at the same time.
	/// </summary>
	internal sealed class SynchronizedRandom : Random
	{
		/// <summary>
		/// One lock object per instance, shared by all five overrides.
		/// </summary>
		private object syncRoot = new object();

		public SynchronizedRandom()
		{
		}

		public SynchronizedRandom(int seed) : base(seed)
		{
		}

		public override int Next()
		{
			lock (syncRoot)
			{
				return base.Next();
			}
		}

		public override int Next(int maxValue)
		{
			lock (syncRoot)
			{
				return base.Next(maxValue);
			}
		}

		public override int Next(int minValue, int maxValue)
		{
			lock (syncRoot)
			{
				return base.Next(minValue, maxValue);
			}
		}

		public override void NextBytes(byte[] buffer)
		{
			lock (syncRoot)
			{
				base.NextBytes(buffer);
			}
		}

		public override double NextDouble()
		{
			lock (syncRoot)
			{
				return base.NextDouble();
			}
		}
	}

	internal sealed class RgbColor
	{
		public const short B = 2;

		public const short G = 1;

		public const short R = 0;

		public const short A = 3;

		public byte Red;

		public byte Green;

		public byte Blue;

		public byte Alpha;

		/// <summary>
		/// A new Color is built on every read, so changes to the public fields show up on the next
		/// read.
		/// </summary>
		public Color DrawingColor
		{
			get
			{
				return Color.FromArgb((int)Alpha, (int)Red, (int)Green, (int)Blue);
			}
		}

		/// <summary>
		/// All four channels come from gfviii.cnjjhw, with alpha using a different argument from
		/// the colour channels.
		/// </summary>
		public RgbColor()
		{
			Red = (byte)gfviii.cnjjhw(1);
			Green = (byte)gfviii.cnjjhw(1);
			Blue = (byte)gfviii.cnjjhw(1);
			Alpha = (byte)gfviii.cnjjhw(226);
		}

		public RgbColor(byte red, byte green, byte blue)
		{
			Red = red;
			Green = green;
			Alpha = (byte)gfviii.cnjjhw(226);
			Blue = blue;
		}

		public RgbColor(byte red, byte green, byte blue, byte alpha)
		{
			Red = red;
			Alpha = alpha;
			Green = green;
			Blue = blue;
		}

		public RgbColor(Color color)
		{
			Red = color.R;
			Green = color.G;
			Blue = color.B;
			Alpha = color.A;
		}
	}

	internal sealed class HslColor
	{
		public int Hue;

		public float Saturation;

		public float Lightness;

		public HslColor()
		{
		}

		public HslColor(int hue, float saturation, float lightness)
		{
			Hue = hue;
			Lightness = lightness;
			Saturation = saturation;
		}

		/// <summary>
		/// Fills the given hsl in place. Lightness is set before the gray check because both gray
		/// and colored results need it.
		/// </summary>
		public static void FromRgb(RgbColor rgb, HslColor hsl)
		{
			float red = rgb.Red / gfviii.cnjjhy(6);
			float green = rgb.Green / gfviii.cnjjhy(6);
			float blue = rgb.Blue / gfviii.cnjjhy(6);
			float min = Math.Min(Math.Min(red, green), blue);
			float max = Math.Max(Math.Max(red, green), blue);
			float delta = max - min;
			hsl.Lightness = (max + min) / gfviii.cnjjhy(4);
			// When delta equals the zero constant, hue and saturation get fixed values and the
			// method returns early, which also avoids dividing by delta below.
			if (delta == gfviii.cnjjhy(0))
			{
				hsl.Hue = gfviii.cnjjhw(1);
				hsl.Saturation = gfviii.cnjjhy(0);
				return;
			}

			// The divisor depends on which side of a lightness threshold the color falls.
			hsl.Saturation = hsl.Lightness <= gfviii.cnjjhz(11) ? delta / (max + min) : delta / (gfviii.cnjjhy(4) - max - min);
			float hue;
			// The checks run in order red, green, blue, so ties go to the earlier channel. When
			// red and green are both max, the red branch wins.
			if (red == max)
			{
				hue = (green - blue) / gfviii.cnjjhy(7) / delta;
			}
			else if (green == max)
			{
				hue = gfviii.cnjjhy(8) + (blue - red) / gfviii.cnjjhy(7) / delta;
			}
			else
			{
				hue = gfviii.cnjjhy(9) + (red - green) / gfviii.cnjjhy(7) / delta;
			}

			// Wraps hue back into its range before scaling. The int cast then truncates the
			// fraction.
			if (hue < gfviii.cnjjhy(0))
			{
				hue += gfviii.cnjjhy(10);
			}

			if (hue > gfviii.cnjjhy(10))
			{
				hue -= gfviii.cnjjhy(10);
			}

			hsl.Hue = (int)(hue * gfviii.cnjjhy(11));
		}

		public static HslColor FromRgb(RgbColor rgb)
		{
			HslColor hsl = new HslColor();
			FromRgb(rgb, hsl);
			return hsl;
		}

		/// <summary>
		/// Saturation equal to the zero constant gives a gray where all three channels are the same
		/// scaled lightness. On both paths alpha is overwritten last.
		/// </summary>
		public static void ToRgb(HslColor hsl, RgbColor rgb)
		{
			if (hsl.Saturation == gfviii.cnjjhy(0))
			{
				rgb.Red = rgb.Green = rgb.Blue = (byte)(hsl.Lightness * gfviii.cnjjhy(6));
			}
			else
			{
				float hue = hsl.Hue / gfviii.cnjjhy(11);
				float temp2;
				if (hsl.Lightness < gfviii.cnjjhz(11))
				{
					temp2 = hsl.Lightness * (gfviii.cnjjhy(10) + hsl.Saturation);
				}
				else
				{
					temp2 = hsl.Lightness + hsl.Saturation - hsl.Lightness * hsl.Saturation;
				}

				float temp1 = gfviii.cnjjhy(4) * hsl.Lightness - temp2;
				// Red and blue use the same hue offset in opposite directions around green's
				// unshifted hue.
				rgb.Red = (byte)(gfviii.cnjjhy(6) * HueToChannel(temp1, temp2, hue + gfviii.cnjjhy(8)));
				rgb.Green = (byte)(gfviii.cnjjhy(6) * HueToChannel(temp1, temp2, hue));
				rgb.Blue = (byte)(gfviii.cnjjhy(6) * HueToChannel(temp1, temp2, hue - gfviii.cnjjhy(8)));
			}

			rgb.Alpha = (byte)gfviii.cnjjhw(226);
		}

		/// <summary>
		/// The default constructor's channel values are replaced by ToRgb.
		/// </summary>
		public RgbColor ToRgb()
		{
			RgbColor rgb = new RgbColor();
			ToRgb(this, rgb);
			return rgb;
		}

		/// <summary>
		/// Wraps hue, then returns a rising ramp, a plateau at temp2, a falling ramp, or temp1. The
		/// first matching threshold wins.
		/// </summary>
		private static float HueToChannel(float temp1, float temp2, float hue)
		{
			if (hue < gfviii.cnjjhy(0))
			{
				hue += gfviii.cnjjhy(10);
			}

			if (hue > gfviii.cnjjhy(10))
			{
				hue -= gfviii.cnjjhy(10);
			}

			if (gfviii.cnjjhy(7) * hue < gfviii.cnjjhy(10))
			{
				return temp1 + (temp2 - temp1) * gfviii.cnjjhy(7) * hue;
			}

			if (gfviii.cnjjhy(4) * hue < gfviii.cnjjhy(10))
			{
				return temp2;
			}

			if (gfviii.cnjjhy(12) * hue < gfviii.cnjjhy(4))
			{
				return temp1 + (temp2 - temp1) * (gfviii.cnjjhy(9) - hue) * gfviii.cnjjhy(7);
			}

			return temp1;
		}
	}

	internal sealed partial class ColorTriplet
	{
		public const short PrimaryIndex = 0;

		public const short SecondaryIndex = 1;

		public const short TertiaryIndex = 2;

		public float Primary;

		public float Secondary;

		public float Tertiary;

		/// <summary>
		/// Leaves all three components at zero and skips the clamping done by the other
		/// constructor.
		/// </summary>
		public ColorTriplet()
		{
		}

		/// <summary>
		/// Primary is clamped to one range and Secondary and Tertiary to another, each through
		/// Math.Max(low, Math.Min(high, value)).
		/// </summary>
		public ColorTriplet(float primary, float secondary, float tertiary)
		{
			Primary = Math.Max(gfviii.cnjjhy(0), Math.Min(gfviii.cnjjhy(10), primary));
			Secondary = Math.Max(gfviii.cnjjhy(13), Math.Min(gfviii.cnjjhy(14), secondary));
			Tertiary = Math.Max(gfviii.cnjjhy(13), Math.Min(gfviii.cnjjhy(14), tertiary));
		}

		/// <summary>
		/// Allocates the result, then lets udxooc fill it from rgb. ToRgb does the same with
		/// udxooe.
		/// </summary>
		public static ColorTriplet FromRgb(RgbColor rgb)
		{
			ColorTriplet result = new ColorTriplet();
			udxooc(rgb, result);
			return result;
		}

		public RgbColor ToRgb()
		{
			RgbColor rgb = new RgbColor();
			udxooe(this, rgb);
			return rgb;
		}
	}
}
