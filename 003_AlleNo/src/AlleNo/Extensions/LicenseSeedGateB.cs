using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Second step. It has the same shape as the first but uses its own moduli, masks and case labels.
/// </summary>
internal static class LicenseSeedGateB
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context)
	{
		string probe = default(string);
		// The result is kept below this step's modulus before the range test that gates the state
		// machine.
		seed %= (ulong)(long)vnhvdv.yspvfk(579);
		if ((decimal)seed < vnhvdv.yspvfk(47))
		{
			if (seed % (ulong)(long)vnhvdv.yspvfk(580) < (ulong)(long)vnhvdv.yspvfk(553))
			{
				seed ^= (ulong)vnhvdv.yspvfk(581);
			}
			ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(582);
			int step = vnhvdv.yspvfk(8);
			int state = -2;
			while (true)
			{
				// This mask differs from the first step's, so the case values here cannot be
				// copied across steps.
				state ^= vnhvdv.yspvfk(101);
				switch (state)
				{
				case -147:
					state = -29;
					continue;
				case -146:
					step = vnhvdv.yspvfk(8);
					state = -2;
					continue;
				case -145:
					switch (step)
					{
					case 143:
						probe = remainder.ToString(vnhvdu.yspvfh(5779));
						step = 27;
						break;
					case 144:
						step = 26;
						break;
					case 145:
						// A null probe is concatenated as empty, so the count reflects only the
						// suffix until the probe has been set.
						if (string.Concat(probe, vnhvdu.yspvfh(5777)).ToArray().Count() >= vnhvdv.yspvfk(6))
						{
							return LicenseSeedGateC.Check(seed, licenseKey, context);
						}
						step = vnhvdv.yspvfk(130);
						break;
					case 146:
						return vnhvdv.yspvfk(0) != 0;
					default:
						state = vnhvax.pqbjke(138);
						continue;
					}
					step ^= vnhvdv.yspvfk(781);
					state = vnhvax.pqbjke(142);
					continue;
				case -144:
					step ^= vnhvdv.yspvfk(781);
					state = vnhvax.pqbjke(142);
					continue;
				default:
					state = vnhvax.pqbjke(142);
					continue;
				}
			}
		}
		// A seed outside the tested range skips every branch and continues with the unchanged
		// reduced value.
		return LicenseSeedGateC.Check(seed, licenseKey, context);
	}
}
