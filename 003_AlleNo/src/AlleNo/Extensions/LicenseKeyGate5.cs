using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Fifth keyed step. It hands on to the sixth.
/// </summary>
internal static class LicenseKeyGate5
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context, out string message)
	{
		int hash = default(int);
		message = string.Empty;
		// The modulus keeps the seed inside this step's test range.
		seed %= (ulong)(long)vnhvdv.yspvfk(605);
		int state = vnhvdv.yspvfk(658);
		bool scanning = true;
		while (scanning)
		{
			// This mask differs from the previous steps. Each step's labels pair with its own
			// mask.
			state ^= vnhvdv.yspvfk(1097);
			switch (state)
			{
			case 141:
				if (seed % (ulong)(long)vnhvdv.yspvfk(607) >= (ulong)(long)vnhvdv.yspvfk(5))
				{
					scanning = false;
				}
				else
				{
					state = 1;
				}
				break;
			case 142:
				// Meeting the bound passes the seed on without an XOR.
				if (seed >= (ulong)(long)vnhvdv.yspvfk(606))
				{
					return LicenseKeyGate6.Check(seed, licenseKey, context, out message);
				}
				state = 28;
				break;
			case 143:
				state = vnhvdv.yspvfk(489);
				break;
			case 144:
				// This XOR path is the only place the seed changes before the remainder is taken.
				seed ^= (ulong)vnhvdv.yspvfk(608);
				scanning = false;
				break;
			default:
				state = vnhvdv.yspvfk(658);
				break;
			}
		}
		ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(329);
		int step = vnhvdv.yspvfk(0);
		while (true)
		{
			step ^= vnhvdv.yspvfk(96);
			switch (step)
			{
			case 139:
				// Until the hash case runs, the hash keeps its default of zero, so the length
				// check uses that.
				if (string.Concat(hash.ToString(), vnhvdu.yspvfh(6053)).ToArray().Count() >= vnhvdv.yspvfk(6))
				{
					return LicenseKeyGate6.Check(seed, licenseKey, context, out message);
				}
				step = 2;
				break;
			case 140:
				step = 3;
				break;
			case 141:
				message = string.Format(vnhvdu.yspvfh(6022), seed);
				step = 1;
				break;
			case 142:
				// The Substring result is unused. It throws only if the message is empty.
				message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
				step = 31;
				break;
			case 143:
				hash = remainder.ToString(vnhvdu.yspvfh(6035)).GetHashCode();
				step = vnhvdv.yspvfk(7);
				break;
			case 144:
				return vnhvdv.yspvfk(0) != 0;
			default:
				step = vnhvdv.yspvfk(0);
				break;
			}
		}
	}
}
