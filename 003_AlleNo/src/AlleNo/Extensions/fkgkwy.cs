using AlleNo.Sheet;
using System;
using System.Linq;
using IronXL.Xml.Dml;

namespace AlleNo.Extensions
{
	internal static class fkgkwy
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4085);
			int state = CT_Camera.ifogww(76);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(700);
				// Adding 182 maps state to the case. -182 runs the remainder test and -180 the
				// bound test that can forward.
				switch (state + 182)
				{
				case 0:
					if (pointless_number % (ulong)fkgozg.fmodpn(4087) >= (ulong)fkgozg.fmodpn(26))
					{
						scrambled = true;
						break;
					}
					state = CT_Camera.ifogww(74);
					break;
				case 1:
					state = -8;
					break;
				case 2:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4086))
					{
						return fkgkwz.Loop(pointless_number, key, product, out message);
					}
					state = -7;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4088);
					scrambled = true;
					break;
				default:
					state = CT_Camera.ifogww(76);
					break;
				}
			}
			// The remainder taken here, not pointless_number itself, is what case -174 formats and
			// hashes.
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(2949);
			int token = fkgoyw.gvfngo(89);
			while (true)
			{
				token ^= fkgozg.fmodpn(501);
				switch (token)
				{
				case -175:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = -1;
					break;
				case -174:
					hash = reduced.ToString(fkgozf.fmodpk(517346)).GetHashCode();
					token = -6;
					break;
				case -173:
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517348)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkwz.Loop(pointless_number, key, product, out message);
					}
					token = -3;
					break;
				case -172:
					// message holds the formatted number only if this case is reached before the
					// method returns or forwards.
					message = string.Format(fkgozf.fmodpk(517357), pointless_number);
					token = -8;
					break;
				case -171:
					token = -4;
					break;
				case -170:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = fkgoyw.gvfngo(89);
					break;
				}
			}
		}
	}
}
