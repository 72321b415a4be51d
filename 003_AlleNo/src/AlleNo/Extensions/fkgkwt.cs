using AlleNo.Sheet;
using System;
using System.Linq;
using IronXL.Xml.Dml;

namespace AlleNo.Extensions
{
	internal static class fkgkwt
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4060);
			int state = CT_Camera.ifogww(79);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(675);
				// Unlike most of the sibling classes, this one adds 175, so states near -175 are
				// expected. -174 selects case 1 and -173 selects case 2.
				switch (state + 175)
				{
				case 0:
					state = -29;
					break;
				case 1:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4061))
					{
						return fkgkwu.Loop(pointless_number, key, product, out message);
					}
					state = -31;
					break;
				case 2:
					if (pointless_number % (ulong)fkgozg.fmodpn(4062) >= (ulong)fkgozg.fmodpn(7))
					{
						scrambled = true;
						break;
					}
					state = -26;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4063);
					scrambled = true;
					break;
				default:
					state = CT_Camera.ifogww(79);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(4064);
			int token = fkgozg.fmodpn(1);
			while (true)
			{
				token ^= fkgozg.fmodpn(686);
				// The token cases are positive, 170 to 175, so the XORed token has to land in that
				// range. Any other value restarts from the looked-up seed.
				switch (token)
				{
				case 170:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517470)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkwu.Loop(pointless_number, key, product, out message);
					}
					token = fkgozg.fmodpn(4);
					break;
				case 171:
					message = string.Format(fkgozf.fmodpk(517479), pointless_number);
					token = 2;
					break;
				case 172:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = 1;
					break;
				case 173:
					token = 3;
					break;
				case 174:
					hash = reduced.ToString(fkgozf.fmodpk(517494)).GetHashCode();
					token = 4;
					break;
				case 175:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = fkgozg.fmodpn(1);
					break;
				}
			}
		}
	}
}
