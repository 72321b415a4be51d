using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	internal static class KeyCheckStage02
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			// A negative modulus widens through long to a huge ulong: -5 becomes
			// 18446744073709551611, so smaller values pass unchanged. A zero modulus throws
			// DivideByZeroException.
			value %= (ulong)((long)gpqfnm.wbdrwz(1009));
			if ((decimal)value < gpqfnm.wbdrwz(819))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(141)) < (ulong)((long)gpqfnm.wbdrwz(561)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1010);
				}
				// Taken after the optional XOR, so moving it above that step changes the formatted
				// digits.
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1011));
				int state = gpqfnm.wbdrwz(40);
				int selector = 24;
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1099);
					switch (selector)
					{
					case 137:
						switch (state)
						{
						case 148:
							text = remainder.ToString(gpqfnl.wbdrww(3230));
							state = 17;
							scramble = true;
							break;
						case 149:
							state = gpqfnm.wbdrwz(39);
							scramble = true;
							break;
						case 150:
							// A null text concatenates as empty, so reaching this before
							// formatting counts only the suffix.
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(3200)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage03.Check(value, key, context);
							}
							state = 16;
							scramble = true;
							break;
						case 151:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = 30;
							break;
						}
						break;
					case 138:
						state = gpqfnm.wbdrwz(40);
						selector = 24;
						break;
					case 139:
						selector = 31;
						break;
					case 140:
						scramble = true;
						break;
					default:
						selector = gpqfnm.wbdrwz(1084);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(472);
						selector = gpqfnm.wbdrwz(1084);
					}
				}
			}
			return KeyCheckStage03.Check(value, key, context);
		}
	}
}
