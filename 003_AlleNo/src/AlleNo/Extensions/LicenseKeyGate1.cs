using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// First keyed step. It reduces the seed, may XOR it, builds a message and a hash, then either
/// continues or returns false.
/// </summary>
internal static class LicenseKeyGate1
{
	internal static bool Check(ulong seed, string licenseKey, vnhvbw context, out string message)
	{
		int hash = default(int);
		message = string.Empty;
		// Every comparison below uses the reduced seed.
		seed %= (ulong)(long)vnhvdv.yspvfk(589);
		int state = vnhvdv.yspvfk(0);
		bool scanning = true;
		while (scanning)
		{
			state ^= vnhvdv.yspvfk(1098);
			switch (state)
			{
			case 138:
				// A remainder at or above the threshold leaves the scan with the seed unchanged. A
				// lower remainder moves on to the bound test.
				if (seed % (ulong)(long)vnhvdv.yspvfk(449) >= (ulong)(long)vnhvdv.yspvfk(25))
				{
					scanning = false;
				}
				else
				{
					state = 6;
				}
				break;
			case 139:
				// A seed at or above this bound goes to the next step immediately, skipping the
				// hash loop.
				if (seed >= (ulong)(long)vnhvdv.yspvfk(590))
				{
					return LicenseKeyGate2.Check(seed, licenseKey, context, out message);
				}
				state = 1;
				break;
			case 140:
				state = vnhvdv.yspvfk(17);
				break;
			case 141:
				// The XOR happens only on this path. The message and remainder below then use the
				// changed seed.
				seed ^= (ulong)vnhvdv.yspvfk(591);
				scanning = false;
				break;
			default:
				state = vnhvdv.yspvfk(0);
				break;
			}
		}
		ulong remainder = seed % (ulong)(long)vnhvdv.yspvfk(592);
		int step = vnhvdv.yspvfk(1035);
		while (true)
		{
			step ^= vnhvdv.yspvfk(781);
			switch (step)
			{
			case 147:
				// string.GetHashCode is randomized per process on .NET, so this hash changes
				// between runs.
				hash = remainder.ToString(vnhvdu.yspvfh(5933)).GetHashCode();
				step = 28;
				break;
			case 148:
				step = 30;
				break;
			case 149:
				// The message records the seed and is passed out through the out parameter even
				// when the method returns false.
				message = string.Format(vnhvdu.yspvfh(5931), seed);
				step = 29;
				break;
			case 150:
				if (string.Concat(hash.ToString(), vnhvdu.yspvfh(5946)).ToArray().Count() >= vnhvdv.yspvfk(6))
				{
					return LicenseKeyGate2.Check(seed, licenseKey, context, out message);
				}
				step = 31;
				break;
			case 151:
				// The Substring result is discarded. This line throws only if the message is
				// empty, and the entry point catches that.
				message.Substring(vnhvdv.yspvfk(0), message.Length - vnhvdv.yspvfk(1));
				step = vnhvdv.yspvfk(61);
				break;
			case 152:
				return vnhvdv.yspvfk(0) != 0;
			default:
				step = vnhvdv.yspvfk(1035);
				break;
			}
		}
	}
}
