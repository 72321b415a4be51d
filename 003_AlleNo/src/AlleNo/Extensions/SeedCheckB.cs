/*
 * Uses the same pattern as SeedCheckA with its own moduli, mask and bound. A seed below the bound
 * runs a state machine that may hand off to SeedCheckC or return a fixed boolean; any other seed
 * is passed to SeedCheckC directly.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckB
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(545);
			if ((decimal)seed < trjlba.toqqno(31))
			{
				if (seed % (ulong)(long)trjlba.toqqno(546) < (ulong)(long)trjlba.toqqno(547))
				{
					seed ^= (ulong)trjlba.toqqno(548);
				}
				ulong number = seed % (ulong)(long)trjlba.toqqno(549);
				int state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(105);
				int step = 15;
				// Exits only by return. Outer case 168 dispatches on state and then XORs state,
				// while unmatched state values move step on without touching state.
				while (true)
				{
					step ^= trjlba.toqqno(285);
					switch (step)
					{
					case 168:
						switch (state)
						{
						case -164:
							// text is null until the formatting case runs, and concatenating null
							// gives just the suffix.
							if ((text + trjlaz.toqqnl(17264)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckC.Verify(seed, licenseKey, context);
							}
							state = -12;
							break;
						case -163:
							text = number.ToString(trjlaz.toqqnl(17311));
							state = -9;
							break;
						case -162:
							state = -11;
							break;
						case -161:
							return trjlba.toqqno(0) != 0;
						default:
							step = 13;
							continue;
						}
						state ^= trjlba.toqqno(9);
						break;
					case 169:
						state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(105);
						step = 15;
						continue;
					case 170:
						step = 14;
						continue;
					case 171:
						state ^= trjlba.toqqno(9);
						break;
					}
					step = trjlba.toqqno(45);
				}
			}
			return SeedCheckC.Verify(seed, licenseKey, context);
		}
	}
}
