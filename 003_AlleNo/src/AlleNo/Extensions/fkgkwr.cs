using AlleNo.Sheet;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class fkgkwr
	{
		internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
		{
			message = null;
			int hash = 0;
			pointless_number = pointless_number % (ulong)fkgozg.fmodpn(4051);
			int state = fkgozg.fmodpn(34);
			bool scrambled = false;
			while (!scrambled)
			{
				state ^= fkgozg.fmodpn(542);
				// With the XOR mask applied, state minus 182 chooses the branch. Case 2 is the one
				// that can leave the method early by forwarding.
				switch (state - 182)
				{
				case 0:
					state = fkgozg.fmodpn(456);
					break;
				case 1:
					if (pointless_number % (ulong)fkgozg.fmodpn(4053) >= (ulong)fkgozg.fmodpn(32))
					{
						scrambled = true;
						break;
					}
					state = 17;
					break;
				case 2:
					if (pointless_number >= (ulong)fkgozg.fmodpn(4052))
					{
						return fkgkws.Loop(pointless_number, key, product, out message);
					}
					state = 31;
					break;
				case 3:
					pointless_number ^= (ulong)fkgozg.fmodpn(4054);
					scrambled = true;
					break;
				default:
					state = fkgozg.fmodpn(34);
					break;
				}
			}
			ulong reduced = pointless_number % (ulong)fkgozg.fmodpn(4055);
			int token = fkgmqm.arminl.xmyvsp(122);
			while (true)
			{
				token ^= fkgozg.fmodpn(673);
				switch (token)
				{
				case -171:
					// hash is still 0 if this case runs before case -168, since the token order
					// alone decides which case runs first.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(new string[]
					{
						hash.ToString(),
						fkgozf.fmodpk(517421)
					}))) >= fkgozg.fmodpn(6))
					{
						return fkgkws.Loop(pointless_number, key, product, out message);
					}
					token = -17;
					break;
				case -170:
					token = -32;
					break;
				case -169:
					message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
					token = fkgmqm.arminl.xmyvsp(118);
					break;
				case -168:
					hash = reduced.ToString(fkgozf.fmodpk(517426)).GetHashCode();
					token = -29;
					break;
				case -167:
					message = string.Format(fkgozf.fmodpk(517428), pointless_number);
					token = -31;
					break;
				case -166:
					return fkgozg.fmodpn(1) != 0;
				default:
					token = fkgmqm.arminl.xmyvsp(122);
					break;
				}
			}
		}
	}
}
