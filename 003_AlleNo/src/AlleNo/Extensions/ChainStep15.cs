#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// The last stage. If it does not return early, it hands value, text and target to a step outside
/// the chain.
/// </summary>
internal static class ChainStep15
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// A zero divisor throws DivideByZeroException. A negative divisor widens into a huge
		// ulong.
		value %= (ulong)(long)epdfne.vyicga(356);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// An unlisted state after the XOR falls to the default and resets to this start value.
		int state = IronXL.Converters.NamespaceDoc.xokyfq(95);
		while (!decided)
		{
			state ^= epdfne.vyicga(775);
			switch (state)
			{
			case -133:
				state = -15;
				break;
			case -132:
				if (value % (ulong)(long)epdfne.vyicga(358) >= (ulong)(long)epdfne.vyicga(16))
				{
					decided = true;
				}
				else
				{
					state = -12;
				}
				break;
			case -131:
				if (value >= (ulong)(long)epdfne.vyicga(357))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = -10;
				}
				break;
			case -130:
				scramble = true;
				decided = true;
				break;
			default:
				state = IronXL.Converters.NamespaceDoc.xokyfq(95);
				break;
			}
		}
		// The second phase runs only when forward stayed false.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(359);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(360);
			int step = epdfng.vyichc(85);
			while (!forward)
			{
				step ^= epdfne.vyicga(1091);
				switch (step)
				{
				case -139:
					step = IronXL.Converters.NamespaceDoc.xokyfq(90);
					break;
				case -138:
					if ((hash.ToString() + epdfnd.vyicfx(45501)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = -1;
					}
					break;
				case -137:
					hash = remainder.ToString(epdfnd.vyicfx(45492)).GetHashCode();
					step = -15;
					break;
				case -136:
					// Returning here means epdfco.stjktz is never called for this value.
					return;
				default:
					step = epdfng.vyichc(85);
					break;
				}
			}
		}
		// This is reached either when forward was set or when the hash loop set it. Text and
		// target arrive unchanged from ChainStep01.
		epdfco.stjktz(value, text, target);
	}
}
