using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	internal static class KeyCheckStage05
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			// Leaves value between 0 and the modulus minus one; with modulus 1000, 123456 becomes
			// 456. A zero modulus throws DivideByZeroException.
			value %= (ulong)((long)gpqfnm.wbdrwz(1019));
			if ((decimal)value < gpqfnm.wbdrwz(990))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(743)) < (ulong)((long)gpqfnm.wbdrwz(991)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1020);
				}
				// Computed after the XOR, so reordering the two changes what gets formatted.
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1021));
				int state = IronXL.Range.ucnvql(114);
				int selector = gpqfnm.wbdrwz(8);
				while (true)
				{
					bool scramble = false;
					// Selector is XORed on every pass, so a value assigned in a case takes effect
					// only on the next iteration.
					selector ^= gpqfnm.wbdrwz(1097);
					switch (selector)
					{
					case 146:
						switch (state)
						{
						case -150:
							text = remainder.ToString(gpqfnl.wbdrww(3164));
							state = -32;
							scramble = true;
							break;
						case -149:
							state = gpqfam.nvnvnj(115);
							scramble = true;
							break;
						case -148:
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(3166)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage06.Check(value, key, context);
							}
							state = -31;
							scramble = true;
							break;
						case -147:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = 4;
							break;
						}
						break;
					case 147:
						selector = 3;
						break;
					case 148:
						state = IronXL.Range.ucnvql(114);
						selector = gpqfnm.wbdrwz(8);
						break;
					case 149:
						scramble = true;
						break;
					default:
						selector = gpqfnm.wbdrwz(5);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(423);
						selector = gpqfnm.wbdrwz(5);
					}
				}
			}
			return KeyCheckStage06.Check(value, key, context);
		}
	}
}
