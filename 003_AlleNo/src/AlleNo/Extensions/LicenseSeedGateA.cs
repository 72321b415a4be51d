using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// First step of a chain of seed checks. Each step reduces the seed, runs a few modular tests, and
/// then either passes the seed, key and context to the next step or returns the result of its own
/// branch.
/// </summary>
internal static class LicenseSeedGateA
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context)
	{
		string probe = default(string);
		// The seed is reduced before any test, so every later comparison and remainder works on a
		// value below this modulus.
		seed %= (ulong)(long)vnhvdv.yspvfk(574);
		// When the reduced seed is not below this bound, the state machine is skipped and the key
		// goes straight to the next step.
		if ((decimal)seed < vnhvdv.yspvfk(547))
		{
			// The XOR is applied only when the seed's remainder falls under the threshold. It
			// changes the seed that is passed on, not just a local copy.
			if (seed % (ulong)(long)vnhvdv.yspvfk(575) < (ulong)(long)vnhvdv.yspvfk(576))
			{
				seed ^= (ulong)vnhvdv.yspvfk(577);
			}
			ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(578);
			int step = vnhvam.oniyub(108);
			int state = -32;
			// The state is XOR-ed on every pass, so the case labels are the masked values, not the
			// raw assignments. Reordering the cases or changing a mask changes which branch runs.
			while (true)
			{
				state ^= vnhvdv.yspvfk(96);
				switch (state)
				{
				case -148:
					step = vnhvam.oniyub(108);
					state = -32;
					continue;
				case -147:
					state = vnhvax.pqbjke(144);
					continue;
				case -146:
					switch (step)
					{
					case -138:
						// The length test runs on the probe with a suffix appended. A probe that
						// is still null is treated as empty by string.Concat, so reaching this
						// step before the probe is set does not throw.
						if (string.Concat(probe, vnhvdu.yspvfh(5768)).ToArray().Count() >= vnhvdv.yspvfk(6))
						{
							return LicenseSeedGateB.Check(seed, licenseKey, context);
						}
						step = -10;
						break;
					case -137:
						step = -8;
						break;
					case -136:
						probe = remainder.ToString(vnhvdu.yspvfh(5781));
						step = vnhvam.oniyub(96);
						break;
					case -135:
						// This exit returns a bool from the shared constant source instead of
						// handing the key on.
						return vnhvdv.yspvfk(0) != 0;
					default:
						state = -29;
						continue;
					}
					step ^= vnhvdv.yspvfk(96);
					state = vnhvax.pqbjke(142);
					continue;
				case -145:
					step ^= vnhvdv.yspvfk(96);
					state = vnhvax.pqbjke(142);
					continue;
				default:
					state = vnhvax.pqbjke(142);
					continue;
				}
			}
		}
		// This is the same hand-off as the one inside the loop. The seed passed on carries any XOR
		// applied above.
		return LicenseSeedGateB.Check(seed, licenseKey, context);
	}
}
