using AlleNo.Sheet;
using System;
using System.Linq;
using IronXL.Xml.Dml;

namespace AlleNo.Extensions
{
	internal static class fkgkwv
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4070);
			int state = fkgozg.fmodpn(6);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(680);
				// The state is XORed with the looked-up mask and then 174 is subtracted. A result
				// of 174 selects the forwarding test and 175 the remainder test.
				switch (state - 174)
				{
				case 0:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4071))
					{
						return fkgkww.Loop(pointless_number, key, product, out message);
					}
					state = 2;
					break;
				case 1:
					if (pointless_number % (ulong)fkgozg.fmodpn(4072) >= (ulong)fkgozg.fmodpn(26))
					{
						scrambled = true;
						break;
					}
					state = fkgozg.fmodpn(394);
					break;
				case 2:
					state = 29;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4073);
					scrambled = true;
					break;
				default:
					state = fkgozg.fmodpn(6);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(4074);
			int token = CT_Camera.ifogww(74);
			while (true)
			{
				token ^= fkgozg.fmodpn(709);
				switch (token)
				{
				case -176:
					message = string.Format(fkgozf.fmodpk(517269), pointless_number);
					token = -8;
					break;
				case -175:
					token = -5;
					break;
				case -174:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = -1;
					break;
				case -173:
					// When the length check fails, the next token comes from another lookup rather
					// than from a literal.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517284)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkww.Loop(pointless_number, key, product, out message);
					}
					token = CT_Camera.ifogww(70);
					break;
				case -172:
					hash = reduced.ToString(fkgozf.fmodpk(517292)).GetHashCode();
					token = -7;
					break;
				case -171:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = CT_Camera.ifogww(74);
					break;
				}
			}
		}
	}
}
