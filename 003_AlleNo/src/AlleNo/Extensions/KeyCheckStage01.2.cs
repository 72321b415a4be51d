using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronXL;

namespace AlleNo.Extensions
{
	/// <summary>
	/// One stage of the chain; key and context pass through unread, and the next stage gets the
	/// reduced value.
	/// </summary>
	internal static class KeyCheckStage01
	{
		internal static bool Check(ulong value, string key, gpqflm context)
		{
			string text = null;
			value %= (ulong)((long)gpqfnm.wbdrwz(1006));
			// Casting to decimal lets a ulong be compared with a signed int; a negative threshold
			// never lets the branch run.
			if ((decimal)value < gpqfnm.wbdrwz(47))
			{
				if (value % (ulong)((long)gpqfnm.wbdrwz(33)) < (ulong)((long)gpqfnm.wbdrwz(419)))
				{
					value ^= (ulong)gpqfnm.wbdrwz(1007);
				}
				ulong remainder = value % (ulong)((long)gpqfnm.wbdrwz(1008));
				int state = IronXL.Range.ucnvql(110);
				int selector = gpqfaq.vtueku(147);
				// Break only leaves the switch, so this loop ends solely through a return.
				while (true)
				{
					bool scramble = false;
					selector ^= gpqfnm.wbdrwz(1096);
					switch (selector)
					{
					case -139:
						state = IronXL.Range.ucnvql(110);
						selector = gpqfaq.vtueku(147);
						break;
					case -138:
						selector = -27;
						break;
					case -137:
						switch (state)
						{
						case -150:
							state = -8;
							scramble = true;
							break;
						case -149:
							text = remainder.ToString(gpqfnl.wbdrww(3241));
							state = -2;
							scramble = true;
							break;
						case -148:
							if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(text, gpqfnl.wbdrww(3243)))) >= gpqfnm.wbdrwz(6))
							{
								return KeyCheckStage02.Check(value, key, context);
							}
							state = IronXL.Range.ucnvql(98);
							scramble = true;
							break;
						case -147:
							return gpqfnm.wbdrwz(0) != 0;
						default:
							selector = -26;
							break;
						}
						break;
					case -136:
						scramble = true;
						break;
					default:
						selector = gpqfam.nvnvnj(118);
						break;
					}
					if (scramble)
					{
						state ^= gpqfnm.wbdrwz(1094);
						selector = gpqfam.nvnvnj(118);
					}
				}
			}
			return KeyCheckStage02.Check(value, key, context);
		}
	}
}
