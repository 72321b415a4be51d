/*
 * Folds a byte range into a running value packed in one long and returns the new packed value. The
 * low part of the incoming value seeds a first sum and a shifted part seeds a second sum. Each
 * byte adds to the first sum, and the second sum adds the first after every byte.
 */
namespace AlleNo.Extensions;

internal sealed class Adler32
{
	private const int Modulus = 65521;

	private const int MaxBlockSize = 5552;

	internal long Update(long adler, byte[] buffer, int index, int length)
	{
		// A null buffer skips all work and returns a table value instead of the incoming adler.
		if (buffer == null)
		{
			return qqytdz.bvtfwh(0);
		}
		long sum1 = adler & qqytdz.bvtfwh(2250);
		long sum2 = adler >> qqytdz.bvtfwh(30) & qqytdz.bvtfwh(2250);
		// Input is handled in blocks whose size is capped by a table value, so the sums are
		// reduced once per block rather than once per byte.
		while (length > qqytdz.bvtfwh(1))
		{
			int count = length < qqytdz.bvtfwh(3074) ? length : qqytdz.bvtfwh(3074);
			length -= count;
			for (; count >= qqytdz.bvtfwh(30); count -= qqytdz.bvtfwh(30))
			{
				for (int step = 0; step < 16; step++)
				{
					sum1 += buffer[index] & qqytdz.bvtfwh(343);
					index += qqytdz.bvtfwh(0);
					sum2 += sum1;
				}
			}
			// Bytes left over after the unrolled sixteen-step passes are summed here one at a
			// time, with the same per-byte rule.
			if (count != 0)
			{
				do
				{
					sum1 += buffer[index] & qqytdz.bvtfwh(343);
					index += qqytdz.bvtfwh(0);
					sum2 += sum1;
				}
				while ((count -= qqytdz.bvtfwh(0)) != 0);
			}
			// Both sums are reduced at the end of every block, which keeps them bounded before the
			// next block adds to them.
			sum1 %= qqytdz.bvtfwh(3075);
			sum2 %= qqytdz.bvtfwh(3075);
		}
		return sum2 << qqytdz.bvtfwh(30) | sum1;
	}
}
