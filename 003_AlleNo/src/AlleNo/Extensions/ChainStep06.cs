#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage six. Its shape matches the earlier stages, but the case numbers and XOR mask differ.
/// </summary>
internal static class ChainStep06
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// A zero divisor throws. A negative divisor turns into a large ulong after widening.
		value %= (ulong)(long)epdfne.vyicga(313);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		int state = epdfne.vyicga(37);
		while (!decided)
		{
			state ^= epdfne.vyicga(478);
			switch (state)
			{
			case 139:
				state = epdfne.vyicga(36);
				break;
			case 140:
				if (value >= (ulong)(long)epdfne.vyicga(314))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = 29;
				}
				break;
			case 141:
				if (value % (ulong)(long)epdfne.vyicga(315) >= (ulong)(long)epdfne.vyicga(6))
				{
					decided = true;
				}
				else
				{
					state = 30;
				}
				break;
			case 142:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfne.vyicga(37);
				break;
			}
		}
		// Forwarded values skip both the XOR and the second loop.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(316);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(317);
			int step = epdfne.vyicga(36);
			while (!forward)
			{
				step ^= epdfne.vyicga(445);
				switch (step)
				{
				case 145:
					// The hash string is only produced by another case, so the order of the cases
					// matters.
					if ((hash.ToString() + epdfnd.vyicfx(45534)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = 29;
					}
					break;
				case 146:
					hash = remainder.ToString(epdfnd.vyicfx(45527)).GetHashCode();
					step = 24;
					break;
				case 147:
					step = epdfne.vyicga(35);
					break;
				case 148:
					// This return stops the chain and skips ChainStep07.
					return;
				default:
					step = epdfne.vyicga(36);
					break;
				}
			}
		}
		// Text and target are passed along unchanged.
		ChainStep07.Run(value, text, target);
	}
}
