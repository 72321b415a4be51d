using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	internal static class KeyCheckStage10
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			// Bounds value to below the modulus; with modulus 7, for example, 100 becomes 2.
			value %= (ulong)((long)gpqfnm.wbdrwz(1037));
			// A ulong and an int have no common comparison type, hence the decimal cast.
			if ((decimal)value < gpqfnm.wbdrwz(27))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(1038)) < (ulong)((long)gpqfnm.wbdrwz(768)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1039);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1040));
				int state = IronXL.WorkSheet.gvvdyv(101);
				// The path through the loop depends on value only at the length test.
				int selector = -25;
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1092);
					switch (selector)
					{
					case -150:
						state = IronXL.WorkSheet.gvvdyv(101);
						selector = -25;
						break;
					case -149:
						switch (state)
						{
						case -135:
							state = -15;
							scramble = true;
							break;
						case -134:
							// Until this runs, text is null and the length test counts only the
							// suffix.
							text = remainder.ToString(gpqfnl.wbdrww(31464));
							state = -13;
							scramble = true;
							break;
						case -133:
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(31466)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage11.Check(value, key, context);
							}
							state = IronXL.Range.ucnvql(109);
							scramble = true;
							break;
						case -132:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = -32;
							break;
						}
						break;
					case -148:
						selector = -26;
						break;
					case -147:
						scramble = true;
						break;
					default:
						selector = gpqfaq.vtueku(141);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(1089);
						selector = gpqfaq.vtueku(141);
					}
				}
			}
			return KeyCheckStage11.Check(value, key, context);
		}
	}
}
