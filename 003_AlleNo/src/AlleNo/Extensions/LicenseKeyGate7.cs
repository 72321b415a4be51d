using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Seventh keyed step. It hands on to the eighth.
/// </summary>
internal static class LicenseKeyGate7
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context, out string message)
	{
		int hash = default(int);
		message = string.Empty;
		// The modulus limits the seed for this step's range and remainder tests.
		seed %= (ulong)(long)vnhvdv.yspvfk(614);
		int state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
		bool scanning = true;
		while (scanning)
		{
			// Case labels are post-XOR values, so changing the mask or the initial state redirects
			// the flow.
			state ^= vnhvdv.yspvfk(101);
			switch (state)
			{
			case -142:
				// A large seed passes on immediately, leaving the message empty.
				if (seed >= (ulong)(long)vnhvdv.yspvfk(615))
				{
					return LicenseKeyGate8.Check(seed, licenseKey, context, out message);
				}
				state = -6;
				break;
			case -141:
				state = vnhvam.oniyub(90);
				break;
			case -140:
				if (seed % (ulong)(long)vnhvdv.yspvfk(616) >= (ulong)(long)vnhvdv.yspvfk(5))
				{
					scanning = false;
				}
				else
				{
					state = -5;
				}
				break;
			case -139:
				// The XOR changes the seed used for the message, for the remainder and for the
				// next step.
				seed ^= (ulong)vnhvdv.yspvfk(617);
				scanning = false;
				break;
			default:
				state = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
				break;
			}
		}
		ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(618);
		int step = vnhvab.lptpwz(135);
		while (true)
		{
			step ^= vnhvdv.yspvfk(1100);
			switch (step)
			{
			case -138:
				message = string.Format(vnhvdu.yspvfh(6438), seed);
				step = -9;
				break;
			case -137:
				hash = remainder.ToString(vnhvdu.yspvfh(6452)).GetHashCode();
				step = -11;
				break;
			case -136:
				// A successful length check continues the chain with the current message.
				if (string.Concat(hash.ToString(), vnhvdu.yspvfh(6015)).ToArray().Count() >= vnhvdv.yspvfk(6))
				{
					return LicenseKeyGate8.Check(seed, licenseKey, context, out message);
				}
				step = -5;
				break;
			case -135:
				step = -12;
				break;
			case -134:
				// The Substring result is dropped. This line throws only when the message is
				// empty.
				message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
				step = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(110);
				break;
			case -133:
				return vnhvdv.yspvfk(0) != 0;
			default:
				step = vnhvab.lptpwz(135);
				break;
			}
		}
	}
}
