/*
 * Reduces the seed and, when it is below a bound, may XOR-mix it. It then steps through a state
 * machine that formats the remainder and tests the text length before calling SeedCheckD or
 * returning a fixed boolean. A seed at or above the bound goes to SeedCheckD at once.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckC
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(550);
			if ((decimal)seed < trjlba.toqqno(551))
			{
				if (seed % (ulong)(long)trjlba.toqqno(552) < (ulong)(long)trjlba.toqqno(553))
				{
					seed ^= (ulong)trjlba.toqqno(554);
				}
				ulong number = seed % (ulong)(long)trjlba.toqqno(555);
				int state = trjkok.bpprha(122);
				int step = -3;
				while (true)
				{
					// After the XOR, outer case -166 is the only one that dispatches on state;
					// case -168 resets both state and step to their starting values.
					step ^= trjlba.toqqno(1114);
					switch (step)
					{
					case -168:
						state = trjkok.bpprha(122);
						step = -3;
						continue;
					case -167:
						step = trjkok.bpprha(128);
						continue;
					case -166:
						switch (state)
						{
						case -170:
							if ((text + trjlaz.toqqnl(17282)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckD.Verify(seed, licenseKey, context);
							}
							state = -14;
							break;
						case -169:
							text = number.ToString(trjlaz.toqqnl(17329));
							state = trjkok.bpprha(113);
							break;
						case -168:
							state = -13;
							break;
						case -167:
							return trjlba.toqqno(0) != 0;
						default:
							step = -2;
							continue;
						}
						state ^= trjlba.toqqno(9);
						break;
					case -165:
						state ^= trjlba.toqqno(9);
						break;
					}
					step = trjkok.bpprha(122);
				}
			}
			return SeedCheckD.Verify(seed, licenseKey, context);
		}
	}
}
