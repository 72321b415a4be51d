using AlleNo.Sheet;
using System;
using System.Linq;
using IronXL.Xml.Dml;

namespace AlleNo.Extensions
{
	internal static class fkgkws
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4056);
			int state = fkgozg.fmodpn(7);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(675);
				// Case 0 here is the remainder test. A state of 180 after the XOR selects it, and
				// 182 selects the forwarding test.
				switch (state - 180)
				{
				case 0:
					if (pointless_number % (ulong)fkgozg.fmodpn(501) >= (ulong)fkgozg.fmodpn(26))
					{
						scrambled = true;
						break;
					}
					state = fkgozg.fmodpn(4);
					break;
				case 1:
					state = 7;
					break;
				case 2:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4057))
					{
						return fkgkwt.Loop(pointless_number, key, product, out message);
					}
					state = 6;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4058);
					scrambled = true;
					break;
				default:
					state = fkgozg.fmodpn(7);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(4059);
			int token = CT_Camera.ifogww(88);
			while (true)
			{
				token ^= fkgozg.fmodpn(668);
				switch (token)
				{
				case -168:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517447)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkwt.Loop(pointless_number, key, product, out message);
					}
					token = -19;
					break;
				case -167:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = -20;
					break;
				case -166:
					// Formatting reduced with a decoded format string and hashing the text turns
					// the number into the int whose digits feed the length test.
					hash = reduced.ToString(fkgozf.fmodpk(517452)).GetHashCode();
					token = -23;
					break;
				case -165:
					token = -22;
					break;
				case -164:
					message = string.Format(fkgozf.fmodpk(517454), pointless_number);
					token = fkgoyw.gvfngo(85);
					break;
				case -163:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = CT_Camera.ifogww(88);
					break;
				}
			}
		}
	}
}
