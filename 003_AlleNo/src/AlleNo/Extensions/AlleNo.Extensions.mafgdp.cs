/*
 * Builds lookup tables that map a luma code and two chroma codes to three byte components, and
 * then uses them for each pixel. devtjb must run before devtjc. devtjb fills a clamp table and
 * per-code tables from three luma coefficients and a reference black/white array. devtjc only
 * clamps its inputs, then indexes and sums those tables.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed class mafgdp
	{
		private const int TableSize = 256;

		private const int FixedShift = 16;

		private const int OneHalf = 32768;

		/// <summary>
		/// Holds a cleared band, an identity band where entry base+i holds i, and a band filled
		/// with one constant. devtjc adds the same base before indexing, so a sum inside the
		/// identity band maps back to itself.
		/// </summary>
		private byte[] clampTable = new byte[maflmq.lhgaqa(969)];

		private int[] crToRed;

		private int[] cbToBlue;

		private int[] crToGreen;

		private int[] cbToGreen;

		private int[] lumaTable;

		public mafgdp()
		{
			crToRed = new int[maflmq.lhgaqa(1099)];
			cbToBlue = new int[maflmq.lhgaqa(1099)];
			crToGreen = new int[maflmq.lhgaqa(1099)];
			cbToGreen = new int[maflmq.lhgaqa(1099)];
			lumaTable = new int[maflmq.lhgaqa(1099)];
		}

		public void devtjb(float[] lumaCoefficients, float[] referenceBlackWhite)
		{
			Array.Clear(clampTable, maflmq.lhgaqa(1), maflmq.lhgaqa(1099));
			for (int i = maflmq.lhgaqa(1); i < maflmq.lhgaqa(1099); i += maflmq.lhgaqa(0))
			{
				clampTable[maflmq.lhgaqa(1099) + i] = (byte)i;
			}
			int start = maflmq.lhgaqa(1126);
			int end = start + maflmq.lhgaqa(1126);
			for (int i = start; i < end; i += maflmq.lhgaqa(0))
			{
				clampTable[i] = (byte)maflmq.lhgaqa(873);
			}

			float lumaRed = lumaCoefficients[maflmq.lhgaqa(1)];
			float lumaGreen = lumaCoefficients[maflmq.lhgaqa(0)];
			float lumaBlue = lumaCoefficients[maflmq.lhgaqa(5)];
			float redFactor = maflmq.lhgaqc(27) - maflmq.lhgaqc(27) * lumaRed;
			float blueFactor = maflmq.lhgaqc(27) - maflmq.lhgaqc(27) * lumaBlue;
			int redFixed = Fix(redFactor);
			int blueFixed = Fix(blueFactor);
			int redGreenFixed = -Fix(lumaRed * redFactor / lumaGreen);
			int blueGreenFixed = -Fix(lumaBlue * blueFactor / lumaGreen);

			// code rises by one step per entry, so entry i of every table is derived from the same
			// code; luma is evaluated at code plus a fixed offset.
			int code = maflmq.lhgaqa(405);
			for (int i = maflmq.lhgaqa(1); i < maflmq.lhgaqa(1099); i += maflmq.lhgaqa(0))
			{
				int cr = CodeToValue(code, referenceBlackWhite[maflmq.lhgaqa(7)] - maflmq.lhgaqc(13), referenceBlackWhite[maflmq.lhgaqa(4)] - maflmq.lhgaqc(13), maflmq.lhgaqc(28));
				int cb = CodeToValue(code, referenceBlackWhite[maflmq.lhgaqa(5)] - maflmq.lhgaqc(13), referenceBlackWhite[maflmq.lhgaqa(6)] - maflmq.lhgaqc(13), maflmq.lhgaqc(28));
				lumaTable[i] = CodeToValue(code + maflmq.lhgaqa(871), referenceBlackWhite[maflmq.lhgaqa(1)], referenceBlackWhite[maflmq.lhgaqa(0)], maflmq.lhgaqc(12));
				// Red and blue entries are rounded and shifted now. crToGreen keeps full
				// fixed-point precision and only cbToGreen carries the rounding term, so devtjc
				// adds them and shifts once, and green is rounded a single time.
				crToRed[i] = redFixed * cr + maflmq.lhgaqa(2198) >> maflmq.lhgaqa(34);
				cbToBlue[i] = blueFixed * cb + maflmq.lhgaqa(2198) >> maflmq.lhgaqa(34);
				crToGreen[i] = redGreenFixed * cr;
				cbToGreen[i] = blueGreenFixed * cb + maflmq.lhgaqa(2198);
				code += maflmq.lhgaqa(0);
			}
		}

		public void devtjc(int luma, int blueChroma, int redChroma, out int red, out int green, out int blue)
		{
			// Luma is only capped from above, while both chroma inputs are clamped into a range
			// before they index the tables.
			luma = Min(luma, maflmq.lhgaqa(873));
			blueChroma = Clamp(blueChroma, maflmq.lhgaqa(1), maflmq.lhgaqa(873));
			redChroma = Clamp(redChroma, maflmq.lhgaqa(1), maflmq.lhgaqa(873));
			red = clampTable[maflmq.lhgaqa(1099) + lumaTable[luma] + crToRed[redChroma]];
			green = clampTable[maflmq.lhgaqa(1099) + lumaTable[luma] + (cbToGreen[blueChroma] + crToGreen[redChroma] >> maflmq.lhgaqa(34))];
			blue = clampTable[maflmq.lhgaqa(1099) + lumaTable[luma] + cbToBlue[blueChroma]];
		}

		/// <summary>
		/// Scales the value to fixed point and adds a constant, then the cast truncates toward
		/// zero.
		/// </summary>
		private static int Fix(float value)
		{
			return (int)(value * maflmq.lhgaqc(29) + maflmq.lhgaqd(11));
		}

		private static int CodeToValue(int code, float black, float white, float range)
		{
			// Uses a constant span when the truncated difference is zero. For example, black 10.0
			// and white 10.4 give (int)0.4 = 0, so the fallback keeps the division away from zero.
			float span = (int)(white - black) != 0 ? white - black : maflmq.lhgaqc(15);
			return (int)((code - (int)black) * range / span);
		}

		/// <summary>
		/// Returns min for values below it, max for values above it, and the value itself
		/// otherwise.
		/// </summary>
		private static int Clamp(int value, int min, int max)
		{
			if (value < min)
			{
				return min;
			}
			if (value <= max)
			{
				return value;
			}
			return max;
		}

		private static int Min(int value, int max)
		{
			if (value <= max)
			{
				return value;
			}
			return max;
		}
	}
}
