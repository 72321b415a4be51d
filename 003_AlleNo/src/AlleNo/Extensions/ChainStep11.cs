#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage eleven. Text and target are passed along unchanged.
/// </summary>
internal static class ChainStep11
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// Widening goes int, then long, then ulong. A zero divisor throws, and a negative one
		// becomes huge.
		value %= (ulong)(long)epdfne.vyicga(337);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// An unlisted state after the XOR falls to the default and resets here.
		int state = epdeyt.vyleen(109);
		while (!decided)
		{
			state ^= epdfne.vyicga(1099);
			switch (state)
			{
			case -143:
				if (value >= (ulong)(long)epdfne.vyicga(338))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = epdeyt.vyleen(110);
				}
				break;
			case -142:
				state = -29;
				break;
			case -141:
				if (value % (ulong)(long)epdfne.vyicga(339) >= (ulong)(long)epdfne.vyicga(4))
				{
					decided = true;
				}
				else
				{
					state = -27;
				}
				break;
			case -140:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdeyt.vyleen(109);
				break;
			}
		}
		// This phase runs only when forward remained false.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(340);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(341);
			int step = epdfne.vyicga(33);
			while (!forward)
			{
				step ^= epdfne.vyicga(1099);
				switch (step)
				{
				case 137:
					hash = remainder.ToString(epdfnd.vyicfx(45566)).GetHashCode();
					step = 27;
					break;
				case 138:
					// hash is only set by the other case, so the order of the cases decides the
					// string length compared here.
					if ((hash.ToString() + epdfnd.vyicfx(45552)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = 29;
					}
					break;
				case 139:
					step = 26;
					break;
				case 140:
					// Returning here ends the chain before ChainStep12.
					return;
				default:
					step = epdfne.vyicga(33);
					break;
				}
			}
		}
		ChainStep12.Run(value, text, target);
	}
}
