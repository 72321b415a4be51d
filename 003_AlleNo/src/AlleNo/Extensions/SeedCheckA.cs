/*
 * Reduces the seed. When the result is below a bound, it may XOR-mix the seed, formats the
 * remainder, and runs a two-level state machine that either passes the seed to SeedCheckB or
 * returns a fixed boolean. Otherwise the reduced seed goes straight to SeedCheckB, so SeedCheckB
 * always sees the seed as changed here.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckA
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(540);
			// Comparing as decimal lets the unsigned seed meet a signed bound without wrapping; a
			// negative bound would keep this block from ever running.
			if ((decimal)seed < trjlba.toqqno(39))
			{
				if (seed % (ulong)(long)trjlba.toqqno(541) < (ulong)(long)trjlba.toqqno(542))
				{
					seed ^= (ulong)trjlba.toqqno(543);
				}
				ulong number = seed % (ulong)(long)trjlba.toqqno(544);
				int state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
				int step = 0;
				while (true)
				{
					step ^= trjlba.toqqno(512);
					switch (step)
					{
					case 162:
						switch (state)
						{
						case -170:
							state = -3;
							break;
						case -169:
							if ((text + trjlaz.toqqnl(17230)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckB.Verify(seed, licenseKey, context);
							}
							state = trjkok.bpprha(115);
							break;
						case -168:
							text = number.ToString(trjlaz.toqqnl(17275));
							state = -4;
							break;
						case -167:
							return trjlba.toqqno(0) != 0;
						default:
							step = trjlba.toqqno(1);
							continue;
						}
						state ^= trjlba.toqqno(9);
						break;
					case 163:
						step = 6;
						continue;
					case 164:
						state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
						step = 0;
						continue;
					case 165:
						state ^= trjlba.toqqno(9);
						break;
					}
					step = trjlba.toqqno(44);
				}
			}
			return SeedCheckB.Verify(seed, licenseKey, context);
		}
	}
}
