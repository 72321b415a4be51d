/*
 * Overrides Random so that every draw comes from a pymntu generator's NextBytes. Integer and
 * double draws fill a shared buffer field and read its bytes as an integer, while NextBytes fills
 * the caller's array directly.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed class SecureRandom : Random
	{
		private pymntu generator = new pymntu();

		/// <summary>
		/// Scratch bytes that each integer or double draw overwrites.
		/// </summary>
		private byte[] buffer = new byte[pymsha.mckicj(6)];

		public SecureRandom()
		{
		}

		public override int Next()
		{
			generator.NextBytes(buffer);
			return BitConverter.ToInt32(buffer, pymsha.mckicj(1)) & pymsha.mckicj(1120);
		}

		public override int Next(int maxValue)
		{
			if (maxValue < pymsha.mckicj(1))
			{
				throw new ArgumentOutOfRangeException(pymoah.vflain(pymsgz.mckicg(130092), pymsha.mckicj(1876)));
			}
			// The two-bound overload does the sampling.
			return Next(pymsha.mckicj(1), maxValue);
		}

		public override int Next(int minValue, int maxValue)
		{
			if (minValue > maxValue)
			{
				throw new ArgumentOutOfRangeException(pymoah.vflain(pymsgz.mckicg(130069), pymsha.mckicj(1877)));
			}
			if (minValue == maxValue)
			{
				return minValue;
			}
			// Long arithmetic keeps the span from overflowing, as with the bounds int.MinValue and
			// int.MaxValue.
			long range = (long)maxValue - minValue;
			while (true)
			{
				generator.NextBytes(buffer);
				long limit = pymsha.mckick(4);
				long remainder = limit % range;
				uint value = BitConverter.ToUInt32(buffer, pymsha.mckicj(1));
				// Redraws the top remainder values so that the accepted count divides evenly by
				// range: if limit were 10 and range 3, a 9 is redrawn and 0..8 map evenly.
				if ((long)(ulong)value < limit - remainder)
				{
					return (int)(minValue + (long)(ulong)value % range);
				}
			}
		}

		public override double NextDouble()
		{
			generator.NextBytes(buffer);
			return (double)BitConverter.ToUInt32(buffer, pymsha.mckicj(1)) / pymsha.mckicm(3);
		}

		/// <summary>
		/// The parameter shadows the field, so the caller's array is filled, not the scratch
		/// buffer.
		/// </summary>
		public override void NextBytes(byte[] buffer)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException(pymoah.vflain(pymsgz.mckicg(130302), pymsha.mckicj(1878)));
			}
			generator.NextBytes(buffer);
		}
	}
}
