using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	internal static class KeyCheckStage07
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			value %= (ulong)((long)gpqfnm.wbdrwz(1025));
			// Only values below this bound enter the loop; others are forwarded after the modulus
			// alone.
			if ((decimal)value < gpqfnm.wbdrwz(1026))
			{
				// For example, with divisor 8 and bound 5, value 13 leaves 5 and is not XORed, but
				// 12 leaves 4 and is.
				if (value % (ulong)((long)gpqfnm.wbdrwz(1027)) < (ulong)((long)gpqfnm.wbdrwz(539)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1028);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1029));
				int state = gpqfnm.wbdrwz(111);
				int selector = IronXL.Range.ucnvql(100);
				// The loop exits only by a return: either this stage's own result or the next
				// stage's.
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1095);
					switch (selector)
					{
					case -142:
						switch (state)
						{
						case 150:
							state = 25;
							scramble = true;
							break;
						case 151:
							text = remainder.ToString(gpqfnl.wbdrww(3109));
							state = 23;
							scramble = true;
							break;
						case 152:
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(3111)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage08.Check(value, key, context);
							}
							state = 22;
							scramble = true;
							break;
						case 153:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = -3;
							break;
						}
						break;
					case -141:
						state = gpqfnm.wbdrwz(111);
						selector = IronXL.Range.ucnvql(100);
						break;
					case -140:
						selector = -6;
						break;
					case -139:
						scramble = true;
						break;
					default:
						selector = IronXL.WorkSheet.gvvdyv(96);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(1091);
						selector = IronXL.WorkSheet.gvvdyv(96);
					}
				}
			}
			return KeyCheckStage08.Check(value, key, context);
		}
	}
}
