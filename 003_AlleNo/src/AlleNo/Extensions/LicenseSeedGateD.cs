using System;

namespace AlleNo.Extensions;

/// <summary>
/// Last seed step before the final validator. It mixes in the current time and caches whether the
/// combined string matched.
/// </summary>
internal static class LicenseSeedGateD
{
	/// <summary>
	/// This value is static and shared across all calls, and it is never reset here. Once it is set
	/// to true, every later call takes the loop branch.
	/// </summary>
	internal static bool cachedMatch;

	internal static bool Check(ulong seed, string licenseKey, vnhvbw context)
	{
		string probe = default(string);
		// The current millisecond (0 to 999) is added, so the seed differs between calls. For
		// example, 1000 at millisecond 250 gives 1250.
		seed += (ulong)DateTime.Now.Millisecond;
		string combined = string.Concat(seed.ToString(), string.Format(vnhvdu.yspvfh(5833), licenseKey, seed.GetHashCode()));
		// The comparison runs only while there is no cached match, so a true result is never
		// recomputed.
		if ((!cachedMatch ? 1u : 0u) != 0)
		{
			cachedMatch = combined == seed.ToString(vnhvdu.yspvfh(5847));
		}
		if (cachedMatch)
		{
			int step = vnhvdv.yspvfk(4);
			int state = 31;
			while (true)
			{
				state ^= vnhvdv.yspvfk(101);
				switch (state)
				{
				case 142:
					switch (step)
					{
					case 145:
						step = 5;
						break;
					case 146:
						probe = string.Format(vnhvdu.yspvfh(5845), seed.GetHashCode());
						step = vnhvdv.yspvfk(17);
						break;
					case 147:
						// The Substring result is discarded. The call only throws when the probe
						// is empty, because a length of -1 is out of range.
						probe.Substring(vnhvdv.yspvfk(0), probe.Length - vnhvdv.yspvfk(1));
						step = 0;
						break;
					case 148:
						return vnhvdv.yspvfk(1) != 0;
					default:
						state = vnhvdv.yspvfk(489);
						continue;
					}
					step ^= vnhvdv.yspvfk(996);
					state = vnhvdv.yspvfk(0);
					continue;
				case 143:
					state = 1;
					continue;
				case 144:
					step = vnhvdv.yspvfk(4);
					state = 31;
					continue;
				case 145:
					step ^= vnhvdv.yspvfk(996);
					state = vnhvdv.yspvfk(0);
					continue;
				default:
					state = vnhvdv.yspvfk(0);
					continue;
				}
			}
		}
		// Without a cached match, the key and context go to the final validator.
		return vnhuzn.vqsaoz(licenseKey, context);
	}
}
