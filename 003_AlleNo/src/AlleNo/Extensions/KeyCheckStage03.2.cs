using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Each stage takes the value already reduced, and possibly XORed, by the one before it.
	/// </summary>
	internal static class KeyCheckStage03
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			value %= (ulong)((long)gpqfnm.wbdrwz(1012));
			if ((decimal)value < gpqfnm.wbdrwz(32))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(503)) < (ulong)((long)gpqfnm.wbdrwz(174)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1013);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1014));
				int state = gpqfnm.wbdrwz(0);
				int selector = 23;
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(472);
					switch (selector)
					{
					case 141:
						selector = gpqfnm.wbdrwz(25);
						break;
					case 142:
						switch (state)
						{
						case 139:
							state = gpqfnm.wbdrwz(4);
							scramble = true;
							break;
						case 140:
							// Counting the array's chars equals the string's Length; the threshold
							// is inclusive.
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(3187)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage04.Check(value, key, context);
							}
							state = 3;
							scramble = true;
							break;
						case 141:
							// ulong.ToString with a format uses the current culture, so the
							// resulting length may vary with culture.
							text = remainder.ToString(gpqfnl.wbdrww(3173));
							state = 1;
							scramble = true;
							break;
						case 142:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = 8;
							break;
						}
						break;
					case 143:
						state = gpqfnm.wbdrwz(0);
						selector = 23;
						break;
					case 144:
						scramble = true;
						break;
					default:
						selector = gpqfnm.wbdrwz(29);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(890);
						selector = gpqfnm.wbdrwz(29);
					}
				}
			}
			return KeyCheckStage04.Check(value, key, context);
		}
	}
}
