using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Eighth and last keyed step. Continuing here means handing over to the final validator.
/// </summary>
internal static class LicenseKeyGate8
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context, out string message)
	{
		int hash = default(int);
		message = string.Empty;
		// Reducing the seed here bounds the values the final validator can receive.
		seed %= (ulong)(long)vnhvdv.yspvfk(619);
		int state = vnhvam.oniyub(90);
		bool scanning = true;
		while (scanning)
		{
			state ^= vnhvdv.yspvfk(96);
			switch (state)
			{
			case -142:
				// A seed above the bound goes to the final validator without an XOR or a message.
				if (seed >= (ulong)(long)vnhvdv.yspvfk(620))
				{
					return vnhuvl.ypfwdo(seed, licenseKey, context, out message);
				}
				state = -4;
				break;
			case -141:
				if (seed % (ulong)(long)vnhvdv.yspvfk(322) >= (ulong)(long)vnhvdv.yspvfk(4))
				{
					scanning = false;
				}
				else
				{
					state = vnhvab.lptpwz(135);
				}
				break;
			case -140:
				state = -5;
				break;
			case -139:
				// The XOR changes the seed before the message and the final hand-off.
				seed ^= (ulong)vnhvdv.yspvfk(621);
				scanning = false;
				break;
			default:
				state = vnhvam.oniyub(90);
				break;
			}
		}
		ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(622);
		int step = vnhvax.pqbjke(138);
		while (true)
		{
			step ^= vnhvdv.yspvfk(96);
			switch (step)
			{
			case -146:
				// The discarded Substring throws if the message is still empty.
				message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
				step = -4;
				break;
			case -145:
				hash = remainder.ToString(vnhvdu.yspvfh(5983)).GetHashCode();
				step = -2;
				break;
			case -144:
				step = -1;
				break;
			case -143:
				// Passing this check hands the seed, key, context and message on. Failing it
				// eventually returns false.
				if (string.Concat(hash.ToString(), vnhvdu.yspvfh(5981)).ToArray().Count() >= vnhvdv.yspvfk(6))
				{
					return vnhuvl.ypfwdo(seed, licenseKey, context, out message);
				}
				step = -3;
				break;
			case -142:
				message = string.Format(vnhvdu.yspvfh(5974), seed);
				step = -31;
				break;
			case -141:
				return vnhvdv.yspvfk(0) != 0;
			default:
				step = vnhvax.pqbjke(138);
				break;
			}
		}
	}
}
