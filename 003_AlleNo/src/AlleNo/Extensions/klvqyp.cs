/*
 * Adds the current millisecond to the seed and compares a combined string with a formatted seed;
 * the static ayovpb flag stays set once that matches, otherwise klvqyq.jmldoc checks the key
 * against the date.
 */
namespace AlleNo.Extensions;
internal static class klvqyp
{
	internal static bool ayovpb;

	internal static bool acsrbc(ulong seed, string licenseKey, System.DateTime date)
	{
		seed += (ulong)System.DateTime.Now.Millisecond;
		string combined = string.Concat(seed.ToString(), string.Format(klvrap.diqdgv(21176), licenseKey, seed.GetHashCode()));
		if (!ayovpb)
		{
			ayovpb = combined == seed.ToString(klvrap.diqdgv(21063));
		}
		if (ayovpb)
		{
			string text = string.Format(klvrap.diqdgv(21057), seed.GetHashCode());
			text.Substring(klvraq.diqdgz(1), text.Length - klvraq.diqdgz(0));
			return klvraq.diqdgz(0) != 0;
		}
		return klvqyq.jmldoc(licenseKey, date);
	}
}
