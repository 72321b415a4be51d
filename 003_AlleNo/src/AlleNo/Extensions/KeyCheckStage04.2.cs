using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	/// <summary>
	/// key and context travel unchanged to the next stage, which receives value after this stage's
	/// modulus and XOR.
	/// </summary>
	internal static class KeyCheckStage04
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			value %= (ulong)((long)gpqfnm.wbdrwz(1015));
			if ((decimal)value < gpqfnm.wbdrwz(1016))
			{
				// For instance, with divisor 10 and bound 3, values ending in 0 to 2 are XORed.
				if (value % (ulong)((long)gpqfnm.wbdrwz(934)) < (ulong)((long)gpqfnm.wbdrwz(853)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1017);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1018));
				int state = IronXL.Range.ucnvql(119);
				int selector = 31;
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1097);
					switch (selector)
					{
					case 140:
						selector = 28;
						break;
					case 141:
						state = IronXL.Range.ucnvql(119);
						selector = 31;
						break;
					case 142:
						switch (state)
						{
						case -148:
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(3175)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage05.Check(value, key, context);
							}
							state = IronXL.WorkSheet.gvvdyv(102);
							scramble = true;
							break;
						case -147:
							text = remainder.ToString(gpqfnl.wbdrww(3162));
							state = -7;
							scramble = true;
							break;
						case -146:
							state = -5;
							scramble = true;
							break;
						case -145:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = gpqfnm.wbdrwz(1084);
							break;
						}
						break;
					case 143:
						scramble = true;
						break;
					default:
						selector = gpqfnm.wbdrwz(748);
						break;
					}
					if (scramble)
					{
						// Case labels are matched against state after this XOR, so changing either
						// the constant or a label reroutes the loop.
						state ^= gpqfnm.wbdrwz(1052);
						selector = gpqfnm.wbdrwz(748);
					}
				}
			}
			return KeyCheckStage05.Check(value, key, context);
		}
	}
}
