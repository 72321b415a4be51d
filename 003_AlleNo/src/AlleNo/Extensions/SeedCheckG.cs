/*
 * Reduces the seed. Below the bound, it may XOR-mix the seed and computes a remainder, and a state
 * machine formats that remainder and tests its length before calling SeedCheckH or returning a
 * fixed boolean. At or above the bound, the reduced seed goes to SeedCheckH without the mix.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckG
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(570);
			if ((decimal)seed < trjlba.toqqno(16))
			{
				if (seed % (ulong)(long)trjlba.toqqno(571) < (ulong)(long)trjlba.toqqno(14))
				{
					seed ^= (ulong)trjlba.toqqno(572);
				}
				ulong number = seed % (ulong)(long)trjlba.toqqno(573);
				int state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
				int step = 2;
				// Only a return leaves this loop. Outer case 164 handles state, 162 restarts from
				// the entry values, and unmatched step values fall through to the reload after the
				// switch.
				while (true)
				{
					step ^= trjlba.toqqno(824);
					switch (step)
					{
					case 162:
						state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
						step = 2;
						continue;
					case 163:
						step = 4;
						continue;
					case 164:
						switch (state)
						{
						case -168:
							if ((text + trjlaz.toqqnl(16969)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckH.Verify(seed, licenseKey, context);
							}
							state = -8;
							break;
						case -167:
							state = -6;
							break;
						case -166:
							text = number.ToString(trjlaz.toqqnl(17010));
							state = -5;
							break;
						case -165:
							return trjlba.toqqno(0) != 0;
						default:
							step = 5;
							continue;
						}
						state ^= trjlba.toqqno(1115);
						break;
					case 165:
						state ^= trjlba.toqqno(1115);
						break;
					}
					step = trjlba.toqqno(6);
				}
			}
			return SeedCheckH.Verify(seed, licenseKey, context);
		}
	}
}
