using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Fourth keyed step. The pattern is the same, but the hash loop starts from a different masked
/// entry.
/// </summary>
internal static class LicenseKeyGate4
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context, out string message)
	{
		int hash = default(int);
		message = string.Empty;
		// Reduction here defines the range for the bound and remainder tests.
		seed %= (ulong)(long)vnhvdv.yspvfk(600);
		int state = vnhvam.oniyub(90);
		bool scanning = true;
		while (scanning)
		{
			// XOR masking means the case labels are encoded values. Reordering them breaks the
			// walk.
			state ^= vnhvdv.yspvfk(1098);
			switch (state)
			{
			case -140:
				state = -1;
				break;
			case -139:
				if (seed % (ulong)(long)vnhvdv.yspvfk(602) >= (ulong)(long)vnhvdv.yspvfk(7))
				{
					scanning = false;
				}
				else
				{
					state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
				}
				break;
			case -138:
				// A seed at or above the bound skips the message and hash work and continues.
				if (seed >= (ulong)(long)vnhvdv.yspvfk(601))
				{
					return LicenseKeyGate5.Check(seed, licenseKey, context, out message);
				}
				state = -2;
				break;
			case -137:
				// The seed is XOR-ed only when the remainder test sends the scan here.
				seed ^= (ulong)vnhvdv.yspvfk(603);
				scanning = false;
				break;
			default:
				state = vnhvam.oniyub(90);
				break;
			}
		}
		ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(604);
		int step = vnhvab.lptpwz(135);
		while (true)
		{
			step ^= vnhvdv.yspvfk(1098);
			switch (step)
			{
			case -145:
				// If this case is reached before the hash case, the hash is still zero, so the
				// check tests the default's digits.
				if (string.Concat(hash.ToString(), vnhvdu.yspvfh(6009)).ToArray().Count() >= vnhvdv.yspvfk(6))
				{
					return LicenseKeyGate5.Check(seed, licenseKey, context, out message);
				}
				step = -8;
				break;
			case -144:
				step = -5;
				break;
			case -143:
				hash = remainder.ToString(vnhvdu.yspvfh(6002)).GetHashCode();
				step = -28;
				break;
			case -142:
				// The discarded Substring throws on an empty message, and the entry point wraps
				// that error.
				message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
				step = vnhvam.oniyub(91);
				break;
			case -141:
				message = string.Format(vnhvdu.yspvfh(6000), seed);
				step = -7;
				break;
			case -140:
				return vnhvdv.yspvfk(0) != 0;
			default:
				step = vnhvab.lptpwz(135);
				break;
			}
		}
	}
}
