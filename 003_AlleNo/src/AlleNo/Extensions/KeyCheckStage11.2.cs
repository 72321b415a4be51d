using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Forwards to KeyCheckStage12 either when value is at or above the bound or when the formatted
	/// length passes.
	/// </summary>
	internal static class KeyCheckStage11
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			value %= (ulong)((long)gpqfnm.wbdrwz(1041));
			if ((decimal)value < gpqfnm.wbdrwz(1042))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(1043)) < (ulong)((long)gpqfnm.wbdrwz(1044)))
				{
					// Applied before the remainder is taken, so the remainder reflects the XORed
					// value.
					value ^= (ulong)gpqfnm.wbdrwz(1045);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1046));
				int state = gpqfnm.wbdrwz(1);
				int selector = gpqfnm.wbdrwz(7);
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1094);
					switch (selector)
					{
					case 147:
						switch (state)
						{
						case 145:
							state = gpqfnm.wbdrwz(6);
							scramble = true;
							break;
						case 146:
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(31453)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage12.Check(value, key, context);
							}
							state = 6;
							scramble = true;
							break;
						case 147:
							// Uses the current culture; a format that adds separators lengthens
							// text.
							text = remainder.ToString(gpqfnl.wbdrww(31408));
							state = 0;
							scramble = true;
							break;
						case 148:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = 7;
							break;
						}
						break;
					case 148:
						selector = 6;
						break;
					case 149:
						state = gpqfnm.wbdrwz(1);
						selector = gpqfnm.wbdrwz(7);
						break;
					case 150:
						scramble = true;
						break;
					default:
						selector = gpqfnm.wbdrwz(1);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(1094);
						selector = gpqfnm.wbdrwz(1);
					}
				}
			}
			return KeyCheckStage12.Check(value, key, context);
		}
	}
}
