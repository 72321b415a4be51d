/*
 * Same shape as the preceding links: only seeds under a looked-up bound reach the XOR and length
 * test, and every seed that does not return early is passed to klvqyo.hpoxcm.
 */
using System.Linq;
namespace AlleNo.Extensions;
internal static class klvqyn
{
	internal static bool wnfoml(ulong seed, string licenseKey, System.DateTime date)
	{
		seed %= (ulong)(long)klvraq.diqdgz(681);
		if ((decimal)seed < new decimal(klvraq.diqdgz(682)))
		{
			if (seed % (ulong)(long)klvraq.diqdgz(234) < (ulong)(long)klvraq.diqdgz(10))
			{
				seed ^= (ulong)klvraq.diqdgz(683);
			}
			string digits = (seed % (ulong)(long)klvraq.diqdgz(684)).ToString(klvrap.diqdgv(21242));
			if (string.Concat(digits, klvrap.diqdgv(21186)).ToArray().Count() < klvraq.diqdgz(6))
			{
				return klvraq.diqdgz(1) != 0;
			}
		}
		return klvqyo.hpoxcm(seed, licenseKey, date);
	}
}
