#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage twelve. Text and target are only forwarded.
/// </summary>
internal static class ChainStep12
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// A zero divisor throws DivideByZeroException. A negative int divisor becomes a large
		// ulong.
		value %= (ulong)(long)epdfne.vyicga(342);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// Only the cases that set decided can leave this loop. Any other state resets to this
		// value.
		int state = epdfjs.dcdsnn(102);
		while (!decided)
		{
			state ^= epdfne.vyicga(1102);
			switch (state)
			{
			case -137:
				if (value >= (ulong)(long)epdfne.vyicga(343))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = epdfng.vyichc(85);
				}
				break;
			case -136:
				if (value % (ulong)(long)epdfne.vyicga(344) >= (ulong)(long)epdfne.vyicga(16))
				{
					decided = true;
				}
				else
				{
					state = -14;
				}
				break;
			case -135:
				state = -15;
				break;
			case -134:
				scramble = true;
				decided = true;
				break;
			default:
				state = epdfjs.dcdsnn(102);
				break;
			}
		}
		// Forwarded values skip both the XOR and the hash loop.
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(345);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(346);
			int step = epdfne.vyicga(4);
			while (!forward)
			{
				step ^= epdfne.vyicga(1100);
				switch (step)
				{
				case 138:
					// This check reads hash, which is assigned in a different case.
					if ((hash.ToString() + epdfnd.vyicfx(45545)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = 0;
					}
					break;
				case 139:
					hash = remainder.ToString(epdfnd.vyicfx(45543)).GetHashCode();
					step = 7;
					break;
				case 140:
					step = epdfne.vyicga(1);
					break;
				case 141:
					// This return stops the chain, so ChainStep13 never runs.
					return;
				default:
					step = epdfne.vyicga(4);
					break;
				}
			}
		}
		ChainStep13.Run(value, text, target);
	}
}
