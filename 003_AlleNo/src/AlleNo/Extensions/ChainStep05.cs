#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// Stage five. Text and target are only handed on, never read or changed.
/// </summary>
internal static class ChainStep05
{
	internal static void Run(ulong value, string? text, epdflf target)
	{
		int hash = 0;
		// A zero divisor throws. A negative int divisor is widened through long into a very large
		// ulong.
		value %= (ulong)(long)epdfne.vyicga(309);
		bool decided = false;
		bool forward = false;
		bool scramble = false;
		// The loop can exit only through a case that sets decided. Every other state falls back to
		// this start value.
		int state = IronXL.Converters.NamespaceDoc.xokyfq(88);
		while (!decided)
		{
			state ^= epdfne.vyicga(87);
			switch (state)
			{
			case -142:
				if (value % (ulong)(long)epdfne.vyicga(29) >= (ulong)(long)epdfne.vyicga(7))
				{
					decided = true;
				}
				else
				{
					state = -6;
				}
				break;
			case -141:
				state = -4;
				break;
			case -140:
				if (value >= (ulong)(long)epdfne.vyicga(310))
				{
					forward = true;
					decided = true;
				}
				else
				{
					state = -3;
				}
				break;
			case -139:
				scramble = true;
				decided = true;
				break;
			default:
				state = IronXL.Converters.NamespaceDoc.xokyfq(88);
				break;
			}
		}
		if (!forward)
		{
			if (scramble)
			{
				value ^= (ulong)epdfne.vyicga(311);
			}
			ulong remainder = value % (ulong)(long)epdfne.vyicga(312);
			int step = epdfng.vyichc(92);
			while (!forward)
			{
				step ^= epdfne.vyicga(1091);
				switch (step)
				{
				case -143:
					// hash is only assigned in another case, so this test depends on that case
					// having run first.
					if ((hash.ToString() + epdfnd.vyicfx(45620)).ToArray<char>().Count<char>() >= epdfne.vyicga(6))
					{
						forward = true;
					}
					else
					{
						step = -13;
					}
					break;
				case -142:
					step = -11;
					break;
				case -141:
					hash = remainder.ToString(epdfnd.vyicfx(45610)).GetHashCode();
					step = -10;
					break;
				case -140:
					// This return ends the chain before ChainStep06.
					return;
				default:
					step = epdfng.vyichc(92);
					break;
				}
			}
		}
		ChainStep06.Run(value, text, target);
	}
}
