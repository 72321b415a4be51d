#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage two of the chain. The text and the target are handed on to the next stage untouched.
/// </summary>
internal static class ChainStep02
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// A zero divisor throws DivideByZeroException. A negative int divisor, once widened
		// through long, becomes a very large ulong.
		value %= (ulong)(long)epdfne.vyicga(295);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		int state = epdfne.vyicga(16);
		// Only the cases that set decided can leave this loop. Any other state starts the walk
		// over.
		while (!decided)
		{
			state ^= epdfne.vyicga(1102);
			switch (state)
			{
			case 143:
				if (value >= (ulong)(long)epdfne.vyicga(296))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = 24;
				}
				break;
			case 144:
				if (value % (ulong)(long)epdfne.vyicga(29) >= (ulong)(long)epdfne.vyicga(18))
				{
					decided = true;
				}
				else
				{
					state = epdfne.vyicga(35);
				}
				break;
			case 145:
				state = 25;
				break;
			case 146:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfne.vyicga(16);
				break;
			}
		}
		if (!forward)
		{
			// The XOR is applied only when the scramble case ended the first loop, and it may
			// raise value again.
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(297);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(298);
			int step = epdfne.vyicga(21);
			while (!forward)
			{
				step ^= epdfne.vyicga(1091);
				switch (step)
				{
				case 140:
					hash = remainder.ToString(epdfnd.vyicfx(45635)).GetHashCode();
					step = 9;
					break;
				case 141:
					step = 10;
					break;
				case 142:
					if ((hash.ToString() + epdfnd.vyicfx(45639)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = 8;
					}
					break;
				case 143:
					// This return stops the chain early and skips ChainStep03.
					return;
				default:
					step = epdfne.vyicga(21);
					break;
				}
			}
		}
		ChainStep03.Run(value, text, target);
	}
}
