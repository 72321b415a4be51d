#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage thirteen. Text and target flow through untouched.
/// </summary>
internal static class ChainStep13
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// A zero divisor throws. A negative divisor widens into a very large ulong.
		value %= (ulong)(long)epdfne.vyicga(347);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// The start state and the XOR mask come from different helpers, so changing one alone can
		// trap the loop in its default case.
		int state = epdeyt.vyleen(124);
		while (!decided)
		{
			state ^= epdfne.vyicga(1100);
			switch (state)
			{
			case -144:
				if (value >= (ulong)(long)epdfne.vyicga(348))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = -4;
				}
				break;
			case -143:
				if (value % (ulong)(long)epdfne.vyicga(349) >= (ulong)(long)epdfne.vyicga(20))
				{
					decided = true;
				}
				else
				{
					state = -2;
				}
				break;
			case -142:
				state = -1;
				break;
			case -141:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdeyt.vyleen(124);
				break;
			}
		}
		// The second phase is entered only when forward was not set.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(350);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(351);
			// The cases below only work with the start value and mask together. An unlisted result
			// resets step.
			int step = epdfjs.dcdsnn(89);
			while (!forward)
			{
				step ^= epdfne.vyicga(1100);
				switch (step)
				{
				case -138:
					step = -5;
					break;
				case -137:
					if ((hash.ToString() + epdfnd.vyicfx(45465)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = -12;
					}
					break;
				case -136:
					hash = remainder.ToString(epdfnd.vyicfx(45456)).GetHashCode();
					step = epdfng.vyichc(91);
					break;
				case -135:
					// Returning here ends the chain before ChainStep14.
					return;
				default:
					step = epdfjs.dcdsnn(89);
					break;
				}
			}
		}
		ChainStep14.Run(value, text, target);
	}
}
