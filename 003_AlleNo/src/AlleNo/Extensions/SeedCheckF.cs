/*
 * Applies the chain's reduce, optional XOR-mix and remainder steps with its own constants. A state
 * machine then formats the remainder and checks the length of that text plus a suffix. Passing
 * that check, or a seed not below the bound, leads to SeedCheckG; otherwise a fixed boolean can be
 * returned.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckF
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(566);
			if ((decimal)seed < trjlba.toqqno(201))
			{
				if (seed % (ulong)(long)trjlba.toqqno(567) < (ulong)(long)trjlba.toqqno(448))
				{
					seed ^= (ulong)trjlba.toqqno(568);
				}
				ulong number = seed % (ulong)(long)trjlba.toqqno(569);
				int state = trjlba.toqqno(34);
				int step = -3;
				while (true)
				{
					step ^= trjlba.toqqno(1103);
					switch (step)
					{
					case -164:
						state = trjlba.toqqno(34);
						step = -3;
						continue;
					case -163:
						step = trjkok.bpprha(128);
						continue;
					case -162:
						switch (state)
						{
						case 171:
							text = number.ToString(trjlaz.toqqnl(16957));
							state = 12;
							break;
						case 172:
							state = trjlba.toqqno(33);
							break;
						case 173:
							// The length test counts characters; for example, a four-character
							// remainder plus a three-character suffix gives 7.
							if ((text + trjlaz.toqqnl(16946)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckG.Verify(seed, licenseKey, context);
							}
							state = 15;
							break;
						case 174:
							return trjlba.toqqno(0) != 0;
						default:
							step = -2;
							continue;
						}
						state ^= trjlba.toqqno(1105);
						break;
					case -161:
						state ^= trjlba.toqqno(1105);
						break;
					}
					step = trjkok.bpprha(122);
				}
			}
			return SeedCheckG.Verify(seed, licenseKey, context);
		}
	}
}
