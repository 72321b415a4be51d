/*
 * Repeats the step from klvqyi with different looked-up constants: reduce the seed by a modulus,
 * XOR it when a remainder is small, maybe return early on the formatted length, else call
 * klvqyk.ctdsqh.
 */
using System.Linq;
namespace AlleNo.Extensions;
internal static class klvqyj
{
	internal static bool kgmryb(ulong seed, string licenseKey, System.DateTime date)
	{
		seed %= (ulong)(long)klvraq.diqdgz(663);
		if ((decimal)seed < new decimal(klvraq.diqdgz(664)))
		{
			if (seed % (ulong)(long)klvraq.diqdgz(665) < (ulong)(long)klvraq.diqdgz(297))
			{
				seed ^= (ulong)klvraq.diqdgz(666);
			}
			string digits = (seed % (ulong)(long)klvraq.diqdgz(667)).ToString(klvrap.diqdgv(20868));
			if (string.Concat(digits, klvrap.diqdgv(20881)).ToArray().Count() < klvraq.diqdgz(6))
			{
				return klvraq.diqdgz(1) != 0;
			}
		}
		return klvqyk.ctdsqh(seed, licenseKey, date);
	}
}
