using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Third step. It hands on to the step that adds the time and hash test.
/// </summary>
internal static class LicenseSeedGateC
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context)
	{
		string probe = default(string);
		// Reducing the seed first keeps the bound test and the remainder within this step's
		// modulus.
		seed %= (ulong)(long)vnhvdv.yspvfk(583);
		if ((decimal)seed < vnhvdv.yspvfk(58))
		{
			if (seed % (ulong)(long)vnhvdv.yspvfk(584) < (ulong)(long)vnhvdv.yspvfk(585))
			{
				seed ^= (ulong)vnhvdv.yspvfk(586);
			}
			ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(587);
			int step = vnhvdv.yspvfk(5);
			int state = vnhvdv.yspvfk(483);
			while (true)
			{
				// The starting state comes from the constant table and is XOR-ed before the first
				// switch. Changing either one alters the entry case.
				state ^= vnhvdv.yspvfk(1101);
				switch (state)
				{
				case 139:
					state = 24;
					continue;
				case 140:
					step = vnhvdv.yspvfk(5);
					state = vnhvdv.yspvfk(483);
					continue;
				case 141:
					switch (step)
					{
					case 144:
						step = vnhvdv.yspvfk(0);
						break;
					case 145:
						// Passing the length test continues the chain. Failing it moves the step
						// on toward the false-returning exit.
						if (string.Concat(probe, vnhvdu.yspvfh(5886)).ToArray().Count() >= vnhvdv.yspvfk(6))
						{
							return LicenseSeedGateD.Check(seed, licenseKey, context);
						}
						step = 3;
						break;
					case 146:
						probe = remainder.ToString(vnhvdu.yspvfh(5835));
						step = 1;
						break;
					case 147:
						return vnhvdv.yspvfk(0) != 0;
					default:
						state = 31;
						continue;
					}
					step ^= vnhvdv.yspvfk(484);
					state = vnhvdv.yspvfk(489);
					continue;
				case 142:
					step ^= vnhvdv.yspvfk(484);
					state = vnhvdv.yspvfk(489);
					continue;
				default:
					state = vnhvdv.yspvfk(489);
					continue;
				}
			}
		}
		// When the range test fails, the seed is passed on without the XOR.
		return LicenseSeedGateD.Check(seed, licenseKey, context);
	}
}
