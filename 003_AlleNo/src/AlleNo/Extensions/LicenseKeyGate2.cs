using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Second keyed step. It follows the same pattern with its own constants and a different state
/// mask.
/// </summary>
internal static class LicenseKeyGate2
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context, out string message)
	{
		int hash = default(int);
		message = string.Empty;
		// Reducing the seed here keeps the bound and remainder tests inside this step's range.
		seed %= (ulong)(long)vnhvdv.yspvfk(593);
		int state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(113);
		bool scanning = true;
		while (scanning)
		{
			// The state is masked on every pass, so the case labels match values after the XOR,
			// not the assigned ones.
			state ^= vnhvdv.yspvfk(96);
			switch (state)
			{
			case -142:
				if (seed % (ulong)(long)vnhvdv.yspvfk(542) >= (ulong)(long)vnhvdv.yspvfk(8))
				{
					scanning = false;
				}
				else
				{
					state = vnhvab.lptpwz(135);
				}
				break;
			case -141:
				state = -4;
				break;
			case -140:
				// A large enough seed continues at once, and the message stays empty for this
				// step.
				if (seed >= (ulong)(long)vnhvdv.yspvfk(594))
				{
					return LicenseKeyGate3.Check(seed, licenseKey, context, out message);
				}
				state = -3;
				break;
			case -139:
				// The XOR changes the seed that is used for the message and for any later
				// hand-off.
				seed ^= (ulong)vnhvdv.yspvfk(595);
				scanning = false;
				break;
			default:
				state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(113);
				break;
			}
		}
		ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(464);
		int step = vnhvax.pqbjke(144);
		while (true)
		{
			step ^= vnhvdv.yspvfk(1100);
			switch (step)
			{
			case -147:
				step = -32;
				break;
			case -146:
				// The discarded Substring throws if the message is empty when this case runs
				// before the format case.
				message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
				step = -1;
				break;
			case -145:
				// The per-process string hash makes the hash value nondeterministic across runs.
				hash = remainder.ToString(vnhvdu.yspvfh(5939)).GetHashCode();
				step = -3;
				break;
			case -144:
				// The continue check uses the digit count of the hash plus a suffix, so its
				// outcome depends on the hash's sign and length.
				if (string.Concat(hash.ToString(), vnhvdu.yspvfh(5937)).ToArray().Count() >= vnhvdv.yspvfk(6))
				{
					return LicenseKeyGate3.Check(seed, licenseKey, context, out message);
				}
				step = -4;
				break;
			case -143:
				message = string.Format(vnhvdu.yspvfh(5898), seed);
				step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(115);
				break;
			case -142:
				return vnhvdv.yspvfk(0) != 0;
			default:
				step = vnhvax.pqbjke(144);
				break;
			}
		}
	}
}
