using AlleNo.Sheet;
using System;
using System.Linq;
using IronXL.Xml.Wordprocessing;

namespace AlleNo.Extensions
{
	internal static class fkgkwp
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4042);
			int state = fkgozg.fmodpn(20);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(673);
				// Subtracting 176 from the XORed state selects the case, so 177 gives case 1, the
				// forwarding test. Anything outside the four cases restarts from the initial
				// state.
				switch (state - 176)
				{
				case 0:
					state = 6;
					break;
				case 1:
					if (pointless_number >= (ulong)fkgozg.fmodpn(3727))
					{
						return fkgkwq.Loop(pointless_number, key, product, out message);
					}
					state = 4;
					break;
				case 2:
					if (pointless_number % (ulong)fkgozg.fmodpn(4043) >= (ulong)fkgozg.fmodpn(8))
					{
						scrambled = true;
						break;
					}
					state = fkgozg.fmodpn(4);
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4044);
					scrambled = true;
					break;
				default:
					state = fkgozg.fmodpn(20);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(4045);
			int token = CT_TextScale.nmigbx(111);
			while (true)
			{
				token ^= fkgozg.fmodpn(680);
				switch (token)
				{
				case -182:
					hash = reduced.ToString(fkgozf.fmodpk(517622)).GetHashCode();
					token = -32;
					break;
				case -181:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = -30;
					break;
				case -180:
					message = string.Format(fkgozf.fmodpk(517624), pointless_number);
					token = -26;
					break;
				case -179:
					// The character count of the concatenated string is its length, so this
					// forwards when the hash text plus the suffix reaches the looked-up minimum.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517387)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkwq.Loop(pointless_number, key, product, out message);
					}
					token = -31;
					break;
				case -178:
					token = -29;
					break;
				case -177:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = CT_TextScale.nmigbx(111);
					break;
				}
			}
		}
	}
}
