using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Third keyed step. It uses the same pattern, and the order of the bound and remainder cases is
/// swapped.
/// </summary>
internal static class LicenseKeyGate3
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context, out string message)
	{
		int hash = default(int);
		message = string.Empty;
		// This step's modulus bounds every test that follows.
		seed %= (ulong)(long)vnhvdv.yspvfk(596);
		int state = vnhvdv.yspvfk(0);
		bool scanning = true;
		while (scanning)
		{
			state ^= vnhvdv.yspvfk(1098);
			switch (state)
			{
			case 139:
				// A seed at or above the bound goes straight to the fourth step.
				if (seed >= (ulong)(long)vnhvdv.yspvfk(597))
				{
					return LicenseKeyGate4.Check(seed, licenseKey, context, out message);
				}
				state = 7;
				break;
			case 140:
				// A high remainder leaves the scan without the XOR.
				if (seed % (ulong)(long)vnhvdv.yspvfk(15) >= (ulong)(long)vnhvdv.yspvfk(25))
				{
					scanning = false;
				}
				else
				{
					state = vnhvdv.yspvfk(8);
				}
				break;
			case 141:
				state = 6;
				break;
			case 142:
				// The XOR path changes the seed before the message is formatted.
				seed ^= (ulong)vnhvdv.yspvfk(598);
				scanning = false;
				break;
			default:
				state = vnhvdv.yspvfk(0);
				break;
			}
		}
		ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(599);
		int step = vnhvax.pqbjke(138);
		while (true)
		{
			step ^= vnhvdv.yspvfk(96);
			switch (step)
			{
			case -145:
				hash = remainder.ToString(vnhvdu.yspvfh(5914)).GetHashCode();
				step = -3;
				break;
			case -144:
				step = -1;
				break;
			case -143:
				// The message is set before the length check, so a caller that gets false still
				// receives it.
				message = string.Format(vnhvdu.yspvfh(5912), seed);
				step = -4;
				break;
			case -142:
				if (string.Concat(hash.ToString(), vnhvdu.yspvfh(5991)).ToArray().Count() >= vnhvdv.yspvfk(6))
				{
					return LicenseKeyGate4.Check(seed, licenseKey, context, out message);
				}
				step = vnhvab.lptpwz(124);
				break;
			case -141:
				// The Substring value is unused. This line fails only on an empty message.
				message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
				step = -5;
				break;
			case -140:
				return vnhvdv.yspvfk(0) != 0;
			default:
				step = vnhvax.pqbjke(138);
				break;
			}
		}
	}
}
