/*
 * Another link of the same seed chain: the seed is reduced, conditionally XORed and formatted, and
 * unless the length test returns early, the reduced seed goes on to klvqyl.jefenz.
 */
using System.Linq;
namespace AlleNo.Extensions;
internal static class klvqyk
{
	internal static bool ctdsqh(ulong seed, string licenseKey, System.DateTime date)
	{
		seed %= (ulong)(long)klvraq.diqdgz(668);
		if ((decimal)seed < new decimal(klvraq.diqdgz(13)))
		{
			if (seed % (ulong)(long)klvraq.diqdgz(30) < (ulong)(long)klvraq.diqdgz(370))
			{
				seed ^= (ulong)klvraq.diqdgz(669);
			}
			string digits = (seed % (ulong)(long)klvraq.diqdgz(670)).ToString(klvrap.diqdgv(20841));
			if (string.Concat(digits, klvrap.diqdgv(20855)).ToArray().Count() < klvraq.diqdgz(6))
			{
				return klvraq.diqdgz(1) != 0;
			}
		}
		return klvqyl.jefenz(seed, licenseKey, date);
	}
}
