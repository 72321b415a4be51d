using AlleNo.Sheet;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class fkgkwu
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4065);
			int state = fkgozg.fmodpn(8);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(675);
				// state minus 180 after the XOR selects the case. Case 0 compares the number
				// against a looked-up bound before any remainder test.
				switch (state - 180)
				{
				case 0:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4066))
					{
						return fkgkwv.Loop(pointless_number, key, product, out message);
					}
					state = fkgozg.fmodpn(7);
					break;
				case 1:
					state = 7;
					break;
				case 2:
					if (pointless_number % (ulong)fkgozg.fmodpn(4067) >= (ulong)fkgozg.fmodpn(26))
					{
						scrambled = true;
						break;
					}
					state = 5;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4068);
					scrambled = true;
					break;
				default:
					state = fkgozg.fmodpn(8);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(4069);
			int token = fkgoyw.gvfngo(89);
			while (true)
			{
				token ^= fkgozg.fmodpn(686);
				switch (token)
				{
				case -174:
					token = -4;
					break;
				case -173:
					// The length of the hash text plus a decoded suffix depends on the hash's sign
					// and digit count, so whether this branch forwards varies with hash.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517496)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkwv.Loop(pointless_number, key, product, out message);
					}
					token = -6;
					break;
				case -172:
					message = string.Format(fkgozf.fmodpk(517248), pointless_number);
					token = -8;
					break;
				case -171:
					hash = reduced.ToString(fkgozf.fmodpk(517267)).GetHashCode();
					token = -3;
					break;
				case -170:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = -7;
					break;
				case -169:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = fkgoyw.gvfngo(89);
					break;
				}
			}
		}
	}
}
