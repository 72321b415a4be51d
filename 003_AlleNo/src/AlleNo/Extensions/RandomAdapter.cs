/*
 * Overrides System.Random so integer, double and byte requests draw bytes from a maffsk instance
 * rather than the base generator. A four-byte buffer field is refilled on each scalar call.
 */
using System;

namespace AlleNo.Extensions
{
	internal sealed class RandomAdapter : System.Random
	{
		private maffsk source = new maffsk();
		private byte[] buffer = new byte[4];

		public override int Next()
		{
			source.NextBytes(buffer);
			// Clearing the sign bit keeps results in 0..int.MaxValue; 0xFFFFFFFF becomes
			// 0x7FFFFFFF.
			return BitConverter.ToInt32(buffer, 0) & 0x7fffffff;
		}

		public override int Next(int maxValue)
		{
			if (maxValue < 0)
			{
				throw new System.ArgumentOutOfRangeException("bounds cannot be less than 1");
			}
			// Uses the range 0 to maxValue exclusive, so 0 returns 0.
			return this.Next(0, maxValue);
		}

		public override int Next(int minValue, int maxValue)
		{
			int rmin = minValue;
			int rmax = maxValue;
			if (rmin > rmax)
			{
				throw new System.ArgumentOutOfRangeException("rmax must be larger than rmin");
			}
			if (rmin == rmax)
			{
				return minValue;
			}
			long rdiff = ((long)maxValue) - rmin;
			long limit = 1 + (long)uint.MaxValue;
			// Rejection sampling removes modulo bias. For rdiff 3, 2^32 % 3 = 1, so only
			// 0xFFFFFFFF is redrawn, and the rest maps evenly onto 0..2.
			long remainder = limit % rdiff;
			uint bits;
			do
			{
				source.NextBytes(buffer);
				bits = BitConverter.ToUInt32(buffer, 0);
			}
			while (!(bits < limit - remainder));
			return (int)(minValue + bits % rdiff);
		}

		public override double NextDouble()
		{
			source.NextBytes(buffer);
			// Dividing by 2^32 gives [0, 1).
			return BitConverter.ToUInt32(buffer, 0) / (1.0 + uint.MaxValue);
		}

		public override void NextBytes(byte[] bytes)
		{
			if (bytes == null)
			{
				throw new System.ArgumentNullException("buf cannot be null");
			}
			source.NextBytes(bytes);
		}
	}
}
