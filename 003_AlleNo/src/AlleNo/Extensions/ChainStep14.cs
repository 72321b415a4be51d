#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage fourteen. Text and target are passed on unchanged.
/// </summary>
internal static class ChainStep14
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// A zero divisor throws. A negative int divisor becomes a huge ulong after the long cast.
		value %= (ulong)(long)epdfne.vyicga(352);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		int state = epdfne.vyicga(37);
		// The loop exits only from cases that set decided. Every other state restarts from here.
		while (!decided)
		{
			state ^= epdfne.vyicga(92);
			switch (state)
			{
			case 144:
				state = 30;
				break;
			case 145:
				if (value % (ulong)(long)epdfne.vyicga(354) >= (ulong)(long)epdfne.vyicga(4))
				{
					decided = true;
				}
				else
				{
					state = 29;
				}
				break;
			case 146:
				if (value >= (ulong)(long)epdfne.vyicga(353))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = 31;
				}
				break;
			case 147:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfne.vyicga(37);
				break;
			}
		}
		// Forwarded values skip the scramble and the hash phase.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(355);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(111);
			int step = epdfng.vyichc(94);
			while (!forward)
			{
				step ^= epdfne.vyicga(87);
				switch (step)
				{
				case -139:
					step = epdfng.vyichc(91);
					break;
				case -138:
					// hash comes only from the other case, so this length test depends on the
					// order the cases run in.
					if ((hash.ToString() + epdfnd.vyicfx(45451)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = -9;
					}
					break;
				case -137:
					hash = remainder.ToString(epdfnd.vyicfx(45442)).GetHashCode();
					step = -7;
					break;
				case -136:
					// This return stops the chain before ChainStep15.
					return;
				default:
					step = epdfng.vyichc(94);
					break;
				}
			}
		}
		ChainStep15.Run(value, text, target);
	}
}
