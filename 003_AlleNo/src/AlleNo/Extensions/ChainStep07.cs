#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage seven. The text and target pass straight through to the next stage.
/// </summary>
internal static class ChainStep07
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// Widening goes int, then long, then ulong. A negative divisor becomes huge, and zero
		// throws.
		value %= (ulong)(long)epdfne.vyicga(318);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// The start state is XORed with a mask each pass. The result must hit a listed case, or
		// the default resets it.
		int state = epdfne.vyicga(5);
		while (!decided)
		{
			state ^= epdfne.vyicga(1096);
			switch (state)
			{
			case 127:
				if (value % (ulong)(long)epdfne.vyicga(320) >= (ulong)(long)epdfne.vyicga(6))
				{
					decided = true;
				}
				else
				{
					state = epdfne.vyicga(1);
				}
				break;
			case 128:
				state = 3;
				break;
			case 129:
				if (value >= (ulong)(long)epdfne.vyicga(319))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = 252;
				}
				break;
			case 130:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfne.vyicga(5);
				break;
			}
		}
		// This phase is entered only when forward stayed false.
		if (!forward)
		{
			if (scramble)
			{
				// Scrambling can produce a value larger than this stage's divisor. Only the next
				// stage reduces it again.
				value ^= (ulong)epdfne.vyicga(321);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(322);
			int step = IronXL.Converters.NamespaceDoc.xokyfq(93);
			while (!forward)
			{
				step ^= epdfne.vyicga(1096);
				switch (step)
				{
				case -135:
					step = -6;
					break;
				case -134:
					hash = remainder.ToString(epdfnd.vyicfx(45508)).GetHashCode();
					step = epdfng.vyichc(94);
					break;
				case -133:
					if ((hash.ToString() + epdfnd.vyicfx(45510)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = -1;
					}
					break;
				case -132:
					// Returning here ends the chain before ChainStep08.
					return;
				default:
					step = IronXL.Converters.NamespaceDoc.xokyfq(93);
					break;
				}
			}
		}
		ChainStep08.Run(value, text, target);
	}
}
