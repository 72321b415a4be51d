#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage four. It keeps the same shape as the earlier stages: reduce, decide, optionally scramble,
/// then forward or return.
/// </summary>
internal static class ChainStep04
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// Zero as the divisor throws DivideByZeroException. A negative int becomes a large ulong
		// after widening.
		value %= (ulong)(long)epdfne.vyicga(304);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// The start state and the XOR mask are read from different helpers. Changing either one
		// alone can leave the loop spinning through its default case.
		int state = epdfjs.dcdsnn(96);
		while (!decided)
		{
			state ^= epdfne.vyicga(1102);
			switch (state)
			{
			case -138:
				if (value >= (ulong)(long)epdfne.vyicga(305))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = -16;
				}
				break;
			case -137:
				state = -1;
				break;
			case -136:
				if (value % (ulong)(long)epdfne.vyicga(306) >= (ulong)(long)epdfne.vyicga(18))
				{
					decided = true;
				}
				else
				{
					state = -15;
				}
				break;
			case -135:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfjs.dcdsnn(96);
				break;
			}
		}
		// The scramble and hash phase is skipped entirely when forward was set.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(307);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(308);
			int step = epdfne.vyicga(0);
			while (!forward)
			{
				step ^= epdfne.vyicga(1100);
				switch (step)
				{
				case 140:
					step = 1;
					break;
				case 141:
					hash = remainder.ToString(epdfnd.vyicfx(45584)).GetHashCode();
					step = 3;
					break;
				case 142:
					if ((hash.ToString() + epdfnd.vyicfx(45586)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = epdfne.vyicga(5);
					}
					break;
				case 143:
					// Returning here ends the chain, so ChainStep05 never runs.
					return;
				default:
					step = epdfne.vyicga(0);
					break;
				}
			}
		}
		ChainStep05.Run(value, text, target);
	}
}
