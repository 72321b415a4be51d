using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	internal static class KeyCheckStage12
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			value %= (ulong)((long)gpqfnm.wbdrwz(1047));
			// Outside this bound the loop is skipped, and value, already reduced, goes straight to
			// KeyCheckStage13.
			if ((decimal)value < gpqfnm.wbdrwz(977))
			{
				// For example, with divisor 4 and bound 2, 9 leaves 1 and is XORed, while 10
				// leaves 2 and is not.
				if (value % (ulong)((long)gpqfnm.wbdrwz(96)) < (ulong)((long)gpqfnm.wbdrwz(215)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1048);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1049));
				int state = gpqfnm.wbdrwz(23);
				int selector = -29;
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1091);
					switch (selector)
					{
					case -151:
						switch (state)
						{
						case 146:
							// A null text is concatenated as empty, so the order of states decides
							// whether digits are counted.
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(31410)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage13.Check(value, key, context);
							}
							state = 6;
							scramble = true;
							break;
						case 147:
							state = 0;
							scramble = true;
							break;
						case 148:
							text = remainder.ToString(gpqfnl.wbdrww(31396));
							state = 1;
							scramble = true;
							break;
						case 149:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = -28;
							break;
						}
						break;
					case -150:
						selector = gpqfam.nvnvnj(120);
						break;
					case -149:
						state = gpqfnm.wbdrwz(23);
						selector = -29;
						break;
					case -148:
						scramble = true;
						break;
					default:
						selector = IronXL.Range.ucnvql(114);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(1096);
						selector = IronXL.Range.ucnvql(114);
					}
				}
			}
			return KeyCheckStage13.Check(value, key, context);
		}
	}
}
