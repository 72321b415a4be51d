/*
 * Returns a boolean for a number by passing it through two switch-driven state loops, and forwards
 * the call to fkgkwp.Loop when one of the checks holds. The first loop reduces the number and may
 * XOR it. The second loop hashes a further reduced copy and fills message before it returns. key
 * and product are never read here, only passed on.
 */
using AlleNo.Sheet;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class fkgkwo
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4038);
			int state = fkgozg.fmodpn(390);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(673);
				// The XORed state minus 170 picks the case, so a state that becomes 171 runs case
				// 1. Values outside 0 to 3 reset state and the loop runs again.
				switch (state - 170)
				{
				case 0:
					state = 28;
					break;
				case 1:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4039))
					{
						return fkgkwp.Loop(pointless_number, key, product, out message);
					}
					state = 26;
					break;
				case 2:
					if (pointless_number % (ulong)fkgozg.fmodpn(4040) >= (ulong)fkgozg.fmodpn(5))
					{
						scrambled = true;
						break;
					}
					state = 27;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4041);
					scrambled = true;
					break;
				default:
					state = fkgozg.fmodpn(390);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(400);
			int token = fkgoyw.gvfngo(89);
			while (true)
			{
				token ^= fkgozg.fmodpn(673);
				switch (token)
				{
				case -179:
					// The hash of the formatted reduced value feeds the length test in case -176.
					// String hash codes can differ between processes on .NET Core and later.
					hash = reduced.ToString(fkgozf.fmodpk(517599)).GetHashCode();
					token = fkgmqm.arminl.xmyvsp(108);
					break;
				case -178:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = -28;
					break;
				case -177:
					message = string.Format(fkgozf.fmodpk(517601), pointless_number);
					token = -8;
					break;
				case -176:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517617)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkwp.Loop(pointless_number, key, product, out message);
					}
					token = -7;
					break;
				case -175:
					token = -25;
					break;
				case -174:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = fkgoyw.gvfngo(89);
					break;
				}
			}
		}
	}
}
