#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage eight. Text and target are forwarded as they are.
/// </summary>
internal static class ChainStep08
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// A zero divisor throws DivideByZeroException. A negative int divisor, once widened,
		// becomes a large ulong.
		value %= (ulong)(long)epdfne.vyicga(323);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// The state only changes through the XOR and the case assignments. An unlisted result
		// resets to this value.
		int state = epdfne.vyicga(1089);
		while (!decided)
		{
			state ^= epdfne.vyicga(1086);
			switch (state)
			{
			case 135:
				state = 251;
				break;
			case 136:
				if (value % (ulong)(long)epdfne.vyicga(325) >= (ulong)(long)epdfne.vyicga(20))
				{
					decided = true;
				}
				else
				{
					state = epdfne.vyicga(1090);
				}
				break;
			case 137:
				if (value >= (ulong)(long)epdfne.vyicga(324))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = 244;
				}
				break;
			case 138:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfne.vyicga(1089);
				break;
			}
		}
		// Forwarded values skip the scramble and the hash loop.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(326);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(327);
			int step = epdfng.vyichc(94);
			while (!forward)
			{
				step ^= epdfne.vyicga(1091);
				switch (step)
				{
				case -130:
					step = -7;
					break;
				case -129:
					hash = remainder.ToString(epdfnd.vyicfx(45559)).GetHashCode();
					step = -249;
					break;
				case -128:
					if ((hash.ToString() + epdfnd.vyicfx(45536)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = IronXL.Formatting.ConditionalFormattingRule.kmsyxt(133);
					}
					break;
				case -127:
					// This return stops the chain, so ChainStep09 never runs.
					return;
				default:
					step = epdfng.vyichc(94);
					break;
				}
			}
		}
		// value is already reduced here, and also XORed if the scramble case ran.
		ChainStep09.Run(value, text, target);
	}
}
