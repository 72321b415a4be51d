using AlleNo.Sheet;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class fkgkwx
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4080);
			int state = IronXL.Xml.Dml.CT_Camera.ifogww(77);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(700);
				// State plus 178 after the XOR gives the case. -178 tests the bound and may
				// forward, and -176 tests the remainder.
				switch (state + 178)
				{
				case 0:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4081))
					{
						return fkgkwy.Loop(pointless_number, key, product, out message);
					}
					state = IronXL.Xml.Dml.CT_Camera.ifogww(81);
					break;
				case 1:
					state = -4;
					break;
				case 2:
					if (pointless_number % (ulong)fkgozg.fmodpn(4082) >= (ulong)fkgozg.fmodpn(20))
					{
						scrambled = true;
						break;
					}
					state = -30;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4083);
					scrambled = true;
					break;
				default:
					state = IronXL.Xml.Dml.CT_Camera.ifogww(77);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(4084);
			int token = fkgmqm.arminl.xmyvsp(117);
			while (true)
			{
				token ^= fkgozg.fmodpn(675);
				switch (token)
				{
				case -170:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = -23;
					break;
				case -169:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517323)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkwy.Loop(pointless_number, key, product, out message);
					}
					token = -21;
					break;
				case -168:
					// The hash comes from the reduced value's formatted text, so equal reduced
					// values give the same hash within one process.
					hash = reduced.ToString(fkgozf.fmodpk(517328)).GetHashCode();
					token = -27;
					break;
				case -167:
					message = string.Format(fkgozf.fmodpk(517330), pointless_number);
					token = -28;
					break;
				case -166:
					token = fkgoyw.gvfngo(85);
					break;
				case -165:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = fkgmqm.arminl.xmyvsp(117);
					break;
				}
			}
		}
	}
}
