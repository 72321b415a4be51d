using AlleNo.Sheet;
using System;
using System.Linq;
using IronXL.Xml.Wordprocessing;

namespace AlleNo.Extensions
{
	internal static class fkgkww
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4075);
			int state = CT_TcMar.tsucrd(104);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(675);
				// Adding 172 maps the XORed state to a case, so -172 selects the remainder test
				// and -170 the forwarding test.
				switch (state + 172)
				{
				case 0:
					if (pointless_number % (ulong)fkgozg.fmodpn(4077) >= (ulong)fkgozg.fmodpn(8))
					{
						scrambled = true;
						break;
					}
					state = -27;
					break;
				case 1:
					state = -25;
					break;
				case 2:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4076))
					{
						return fkgkwx.Loop(pointless_number, key, product, out message);
					}
					state = -26;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4078);
					scrambled = true;
					break;
				default:
					state = CT_TcMar.tsucrd(104);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(4079);
			int token = CT_TcMar.tsucrd(104);
			while (true)
			{
				token ^= fkgozg.fmodpn(676);
				switch (token)
				{
				case -177:
					// If this case runs before case -176, hash still holds its initial 0.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517294)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkwx.Loop(pointless_number, key, product, out message);
					}
					token = -27;
					break;
				case -176:
					hash = reduced.ToString(fkgozf.fmodpk(517302)).GetHashCode();
					token = -5;
					break;
				case -175:
					message = string.Format(fkgozf.fmodpk(517304), pointless_number);
					token = -25;
					break;
				case -174:
					token = -26;
					break;
				case -173:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = -32;
					break;
				case -172:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = CT_TcMar.tsucrd(104);
					break;
				}
			}
		}
	}
}
