#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage three. Its start state comes from a different helper than its XOR mask, so both must
/// change together.
/// </summary>
internal static class ChainStep03
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// The cast goes int, then long, then ulong. A negative divisor would therefore become
		// huge, and a zero divisor throws.
		value %= (ulong)(long)epdfne.vyicga(299);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// The XOR in the loop must turn this start value into one of the listed cases, or the loop
		// resets forever.
		int state = IronXL.Converters.NamespaceDoc.xokyfq(93);
		while (!decided)
		{
			state ^= epdfne.vyicga(1094);
			switch (state)
			{
			case -134:
				state = -1;
				break;
			case -133:
				if (value % (ulong)(long)epdfne.vyicga(301) >= (ulong)(long)epdfne.vyicga(8))
				{
					decided = true;
				}
				else
				{
					state = epdfng.vyichc(94);
				}
				break;
			case -132:
				if (value >= (ulong)(long)epdfne.vyicga(300))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = -2;
				}
				break;
			case -131:
				scramble = true;
				decided = true;
				break;
			default:
				state = IronXL.Converters.NamespaceDoc.xokyfq(93);
				break;
			}
		}
		// The second phase runs only when the first loop ended without setting forward.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(302);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(303);
			int step = epdfne.vyicga(19);
			while (!forward)
			{
				step ^= epdfne.vyicga(1094);
				switch (step)
				{
				case 139:
					step = 14;
					break;
				case 140:
					hash = remainder.ToString(epdfnd.vyicfx(45694)).GetHashCode();
					step = 8;
					break;
				case 141:
					if ((hash.ToString() + epdfnd.vyicfx(45680)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = epdfne.vyicga(21);
					}
					break;
				case 142:
					// This return ends the chain without calling ChainStep04.
					return;
				default:
					step = epdfne.vyicga(19);
					break;
				}
			}
		}
		// Text and target pass through unchanged.
		ChainStep04.Run(value, text, target);
	}
}
