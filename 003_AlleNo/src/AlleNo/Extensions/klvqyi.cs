/*
 * First of a chain of similar checks: reduces the seed modulo a looked-up constant, possibly XORs
 * it, and may return early on a character count; otherwise it passes the seed to klvqyj.kgmryb.
 */
using System.Linq;
namespace AlleNo.Extensions;
internal static class klvqyi
{
	internal static bool lgktjd(ulong seed, string licenseKey, System.DateTime date)
	{
		seed %= (ulong)(long)klvraq.diqdgz(659);
		if ((decimal)seed < new decimal(klvraq.diqdgz(566)))
		{
			if (seed % (ulong)(long)klvraq.diqdgz(660) < (ulong)(long)klvraq.diqdgz(31))
			{
				seed ^= (ulong)klvraq.diqdgz(661);
			}
			string digits = (seed % (ulong)(long)klvraq.diqdgz(662)).ToString(klvrap.diqdgv(20947));
			if (string.Concat(digits, klvrap.diqdgv(20911)).ToArray().Count() < klvraq.diqdgz(6))
			{
				return klvraq.diqdgz(1) != 0;
			}
		}
		return klvqyj.kgmryb(seed, licenseKey, date);
	}
}
