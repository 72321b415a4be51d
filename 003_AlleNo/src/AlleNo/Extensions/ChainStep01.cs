#nullable enable
using System;
using System.Linq;
using IronXL.Converters;
using IronXL.Formatting;

namespace AlleNo.Extensions;

/// <summary>
/// One stage of the checking chain. Text and target are never read or changed here; they only
/// travel to the next stage.
/// </summary>
internal static class ChainStep01
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// The int is widened through long, so a negative result would become a very large ulong
		// divisor. A zero divisor throws DivideByZeroException.
		value %= (ulong)(long)epdfne.vyicga(290);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		int state = epdfne.vyicga(0);
		// The loop ends only when a case sets decided. Any state outside the listed cases resets
		// to the start value.
		while (!decided)
		{
			state ^= epdfne.vyicga(445);
			switch (state)
			{
			case 136:
				if (value % (ulong)(long)epdfne.vyicga(292) >= (ulong)(long)epdfne.vyicga(5))
				{
					decided = true;
				}
				else
				{
					state = 2;
				}
				break;
			case 137:
				if (value >= (ulong)(long)epdfne.vyicga(291))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = epdfne.vyicga(1);
				}
				break;
			case 138:
				state = 3;
				break;
			case 139:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfne.vyicga(0);
				break;
			}
		}
		// When forward was set, both the scrambling and the second loop are skipped.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(293);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(294);
			int step = epdfne.vyicga(37);
			while (!forward)
			{
				step ^= epdfne.vyicga(1099);
				switch (step)
				{
				case 141:
					hash = remainder.ToString(epdfnd.vyicfx(45730)).GetHashCode();
					step = epdfne.vyicga(32);
					break;
				case 142:
					step = 31;
					break;
				case 143:
					if ((hash.ToString() + epdfnd.vyicfx(45732)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = 1;
					}
					break;
				case 144:
					// Returning here ends the whole chain, so ChainStep02 and every later stage
					// never run.
					return;
				default:
					step = epdfne.vyicga(37);
					break;
				}
			}
		}
		// Because value was reduced above, the next stage always receives a value smaller than
		// this stage's divisor.
		ChainStep02.Run(value, text, target);
	}
}
