using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Final stage of this chain; it hands on to gpqfkr.sjmpvl rather than to another
	/// KeyCheckStage.
	/// </summary>
	internal static class KeyCheckStage13
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			// A negative modulus sign-extends through long, leaving every smaller value unchanged;
			// a zero modulus throws.
			value %= (ulong)((long)gpqfnm.wbdrwz(1050));
			if ((decimal)value < gpqfnm.wbdrwz(828))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(1051)) < (ulong)((long)gpqfnm.wbdrwz(1052)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1053);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1054));
				int state = gpqfnm.wbdrwz(1063);
				int selector = -2;
				// The loop ends only by a return; break merely leaves the inner switch.
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(472);
					switch (selector)
					{
					case -138:
						switch (state)
						{
						case 149:
							text = remainder.ToString(gpqfnl.wbdrww(31398));
							state = 30;
							scramble = true;
							break;
						case 150:
							state = 31;
							scramble = true;
							break;
						case 151:
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(31400)))) >= gpqfnm.wbdrwz(6))
							{
								return gpqfkr.sjmpvl(value, key, context);
							}
							state = 17;
							scramble = true;
							break;
						case 152:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = -1;
							break;
						}
						break;
					case -137:
						selector = -16;
						break;
					case -136:
						state = gpqfnm.wbdrwz(1063);
						selector = -2;
						break;
					case -135:
						scramble = true;
						break;
					default:
						selector = System.Runtime.CompilerServices.ah.kcvwam(123);
						break;
					}
					if (scramble)
					{
						// State labels are compared after this XOR, so the constant and the labels
						// must change together.
						state ^= gpqfnm.wbdrwz(1098);
						selector = System.Runtime.CompilerServices.ah.kcvwam(123);
					}
				}
			}
			return gpqfkr.sjmpvl(value, key, context);
		}
	}
}
