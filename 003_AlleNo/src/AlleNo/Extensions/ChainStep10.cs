#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage ten. Text and target flow through without change.
/// </summary>
internal static class ChainStep10
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// A zero divisor throws. A negative divisor, once widened, becomes a huge ulong.
		value %= (ulong)(long)epdfne.vyicga(333);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// The start state comes from one helper and the XOR mask from another. Both must line up
		// to reach a listed case.
		int state = epdfjs.dcdsnn(102);
		while (!decided)
		{
			state ^= epdfne.vyicga(1094);
			switch (state)
			{
			case -135:
				if (value % (ulong)(long)epdfne.vyicga(122) >= (ulong)(long)epdfne.vyicga(4))
				{
					decided = true;
				}
				else
				{
					state = -7;
				}
				break;
			case -134:
				if (value >= (ulong)(long)epdfne.vyicga(334))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = IronXL.Converters.NamespaceDoc.xokyfq(86);
				}
				break;
			case -133:
				state = -2;
				break;
			case -132:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfjs.dcdsnn(102);
				break;
			}
		}
		// The scramble and hash phase is skipped for forwarded values.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(335);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(336);
			int step = epdfne.vyicga(6);
			while (!forward)
			{
				step ^= epdfne.vyicga(775);
				switch (step)
				{
				case 136:
					if ((hash.ToString() + epdfnd.vyicfx(45444)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = 1;
					}
					break;
				case 137:
					hash = remainder.ToString(epdfnd.vyicfx(45499)).GetHashCode();
					step = 2;
					break;
				case 138:
					step = 0;
					break;
				case 139:
					// This return stops the chain before ChainStep11.
					return;
				default:
					step = epdfne.vyicga(6);
					break;
				}
			}
		}
		// value arrives here reduced, and XORed too if the scramble case ran.
		ChainStep11.Run(value, text, target);
	}
}
