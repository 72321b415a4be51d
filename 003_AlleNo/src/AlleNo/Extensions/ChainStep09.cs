#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage nine. Text and target are untouched and passed on.
/// </summary>
internal static class ChainStep09
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// Zero as the divisor throws. A negative int divisor becomes a very large ulong after the
		// long cast.
		value %= (ulong)(long)epdfne.vyicga(328);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		int state = epdfne.vyicga(0);
		// The loop exits only from cases that set decided. The default restarts the walk from the
		// start value.
		while (!decided)
		{
			state ^= epdfne.vyicga(1099);
			switch (state)
			{
			case 143:
				if (value % (ulong)(long)epdfne.vyicga(330) >= (ulong)(long)epdfne.vyicga(20))
				{
					decided = true;
				}
				else
				{
					state = 3;
				}
				break;
			case 144:
				state = epdfne.vyicga(1);
				break;
			case 145:
				if (value >= (ulong)(long)epdfne.vyicga(329))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = 30;
				}
				break;
			case 146:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfne.vyicga(0);
				break;
			}
		}
		// The second phase runs only when forward was never set.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(331);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(332);
			int step = epdfne.vyicga(652);
			while (!forward)
			{
				step ^= epdfne.vyicga(1099);
				switch (step)
				{
				case 141:
					// This check reads hash, which only the other case assigns, so that case must
					// run first.
					if ((hash.ToString() + epdfnd.vyicfx(45458)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = 1;
					}
					break;
				case 142:
					hash = remainder.ToString(epdfnd.vyicfx(45449)).GetHashCode();
					step = 28;
					break;
				case 143:
					step = epdfne.vyicga(32);
					break;
				case 144:
					// This return ends the chain before ChainStep10.
					return;
				default:
					step = epdfne.vyicga(652);
					break;
				}
			}
		}
		ChainStep10.Run(value, text, target);
	}
}
