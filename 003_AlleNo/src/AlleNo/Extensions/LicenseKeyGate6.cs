using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Sixth keyed step. It continues to the seventh.
/// </summary>
internal static class LicenseKeyGate6
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context, out string message)
	{
		int hash = default(int);
		message = string.Empty;
		// Reducing the seed first bounds all the tests in this step.
		seed %= (ulong)(long)vnhvdv.yspvfk(609);
		int state = vnhvdv.yspvfk(489);
		bool scanning = true;
		while (scanning)
		{
			// The state is XOR-ed before each switch, so the initial value is never matched
			// directly.
			state ^= vnhvdv.yspvfk(1097);
			switch (state)
			{
			case 142:
				state = 31;
				break;
			case 143:
				// A seed above the bound exits early to the next step.
				if (seed >= (ulong)(long)vnhvdv.yspvfk(610))
				{
					return LicenseKeyGate7.Check(seed, licenseKey, context, out message);
				}
				state = vnhvdv.yspvfk(1);
				break;
			case 144:
				if (seed % (ulong)(long)vnhvdv.yspvfk(611) >= (ulong)(long)vnhvdv.yspvfk(7))
				{
					scanning = false;
				}
				else
				{
					state = 0;
				}
				break;
			case 145:
				// The XOR is applied only when the remainder is low. The message then shows the
				// changed seed.
				seed ^= (ulong)vnhvdv.yspvfk(612);
				scanning = false;
				break;
			default:
				state = vnhvdv.yspvfk(489);
				break;
			}
		}
		ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(613);
		int step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(113);
		while (true)
		{
			step ^= vnhvdv.yspvfk(101);
			switch (step)
			{
			case -140:
				// The length check depends on the hash text, which varies per process because
				// strings are hashed with a randomized seed.
				if (string.Concat(hash.ToString(), vnhvdu.yspvfh(6389)).ToArray().Count() >= vnhvdv.yspvfk(6))
				{
					return LicenseKeyGate7.Check(seed, licenseKey, context, out message);
				}
				step = -7;
				break;
			case -139:
				hash = remainder.ToString(vnhvdu.yspvfh(6350)).GetHashCode();
				step = -6;
				break;
			case -138:
				step = -8;
				break;
			case -137:
				message = string.Format(vnhvdu.yspvfh(6346), seed);
				step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(110);
				break;
			case -136:
				// The discarded Substring throws on an empty message.
				message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
				step = -9;
				break;
			case -135:
				return vnhvdv.yspvfk(0) != 0;
			default:
				step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(113);
				break;
			}
		}
	}
}
