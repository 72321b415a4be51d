/*
 * The seed is reduced and maybe XORed, the formatted remainder's length may end the call, and
 * otherwise klvqyp.acsrbc receives the reduced seed together with the key and date.
 */
using System.Linq;
namespace AlleNo.Extensions;
internal static class klvqyo
{
	internal static bool hpoxcm(ulong seed, string licenseKey, System.DateTime date)
	{
		seed %= (ulong)(long)klvraq.diqdgz(685);
		if ((decimal)seed < new decimal(klvraq.diqdgz(603)))
		{
			if (seed % (ulong)(long)klvraq.diqdgz(92) < (ulong)(long)klvraq.diqdgz(686))
			{
				seed ^= (ulong)klvraq.diqdgz(687);
			}
			string digits = (seed % (ulong)(long)klvraq.diqdgz(688)).ToString(klvrap.diqdgv(21213));
			if (string.Concat(digits, klvrap.diqdgv(21215)).ToArray().Count() < klvraq.diqdgz(6))
			{
				return klvraq.diqdgz(1) != 0;
			}
		}
		return klvqyp.acsrbc(seed, licenseKey, date);
	}
}
