using AlleNo.Sheet;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class fkgkwq
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4046);
			int state = fkgozg.fmodpn(6);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(758);
				// Here case 0 holds the forwarding test and case 1 the remainder test, which is a
				// different order from fkgkwo. After the XOR, state minus 182 picks among them.
				switch (state - 182)
				{
				case 0:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4047))
					{
						return fkgkwr.Loop(pointless_number, key, product, out message);
					}
					state = fkgozg.fmodpn(5);
					break;
				case 1:
					if (pointless_number % (ulong)fkgozg.fmodpn(4048) >= (ulong)fkgozg.fmodpn(22))
					{
						scrambled = true;
						break;
					}
					state = 12;
					break;
				case 2:
					state = 13;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4049);
					scrambled = true;
					break;
				default:
					state = fkgozg.fmodpn(6);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(4050);
			int token = IronXL.Xml.Dml.CT_Camera.ifogww(74);
			while (true)
			{
				token ^= fkgozg.fmodpn(667);
				switch (token)
				{
				case -174:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = -4;
					break;
				case -173:
					token = -8;
					break;
				case -172:
					// message is set here from a decoded format string and the number, after any
					// XOR from the first loop.
					message = string.Format(fkgozf.fmodpk(517392), pointless_number);
					token = fkgoyw.gvfngo(91);
					break;
				case -171:
					hash = reduced.ToString(fkgozf.fmodpk(517411)).GetHashCode();
					token = -3;
					break;
				case -170:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517413)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkwr.Loop(pointless_number, key, product, out message);
					}
					token = -1;
					break;
				case -169:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = IronXL.Xml.Dml.CT_Camera.ifogww(74);
					break;
				}
			}
		}
	}
}
