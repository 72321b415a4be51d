/*
 * Continues the seed chain: modulo reduction, an XOR when a second remainder is below a threshold,
 * and a length test on formatted digits; a call that does not return early hands off to
 * klvqyn.wnfoml.
 */
using System.Linq;
namespace AlleNo.Extensions;
internal static class klvqym
{
	internal static bool fjkgtq(ulong seed, string licenseKey, System.DateTime date)
	{
		seed %= (ulong)(long)klvraq.diqdgz(676);
		if ((decimal)seed < new decimal(klvraq.diqdgz(677)))
		{
			if (seed % (ulong)(long)klvraq.diqdgz(678) < (ulong)(long)klvraq.diqdgz(9))
			{
				seed ^= (ulong)klvraq.diqdgz(679);
			}
			string digits = (seed % (ulong)(long)klvraq.diqdgz(680)).ToString(klvrap.diqdgv(20782));
			if (string.Concat(digits, klvrap.diqdgv(20790)).ToArray().Count() < klvraq.diqdgz(6))
			{
				return klvraq.diqdgz(1) != 0;
			}
		}
		return klvqyn.wnfoml(seed, licenseKey, date);
	}
}
