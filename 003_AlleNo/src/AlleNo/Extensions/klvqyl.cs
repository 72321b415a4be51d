/*
 * Applies the same reduce, conditional XOR and length test with its own table entries; the early
 * return can only happen when the reduced seed is below a looked-up bound, otherwise klvqym.fjkgtq
 * runs.
 */
using System.Linq;
namespace AlleNo.Extensions;
internal static class klvqyl
{
	internal static bool jefenz(ulong seed, string licenseKey, System.DateTime date)
	{
		seed %= (ulong)(long)klvraq.diqdgz(671);
		if ((decimal)seed < new decimal(klvraq.diqdgz(672)))
		{
			if (seed % (ulong)(long)klvraq.diqdgz(673) < (ulong)(long)klvraq.diqdgz(31))
			{
				seed ^= (ulong)klvraq.diqdgz(674);
			}
			string digits = (seed % (ulong)(long)klvraq.diqdgz(675)).ToString(klvrap.diqdgv(20813));
			if (string.Concat(digits, klvrap.diqdgv(20823)).ToArray().Count() < klvraq.diqdgz(6))
			{
				return klvraq.diqdgz(1) != 0;
			}
		}
		return klvqym.fjkgtq(seed, licenseKey, date);
	}
}
