/*
 * Reduces the seed and, below a bound, may XOR-mix it and runs a state machine that formats the
 * remainder before forwarding to SeedCheckJ or returning a fixed boolean. Other seeds reach
 * SeedCheckJ directly.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckI
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(579);
			if ((decimal)seed < trjlba.toqqno(39))
			{
				if (seed % (ulong)(long)trjlba.toqqno(580) < (ulong)(long)trjlba.toqqno(552))
				{
					seed ^= (ulong)trjlba.toqqno(581);
				}
				ulong number = seed % (ulong)(long)trjlba.toqqno(582);
				// These are the entry values for state and step; outer case 164 restores both, so
				// every restart begins from them.
				int state = trjkyb.ppjtqp(165);
				int step = 7;
				while (true)
				{
					step ^= trjlba.toqqno(1108);
					switch (step)
					{
					case 164:
						state = trjkyb.ppjtqp(165);
						step = 7;
						continue;
					case 165:
						switch (state)
						{
						case -159:
							text = number.ToString(trjlaz.toqqnl(17573));
							state = -63;
							break;
						case -158:
							if ((text + trjlaz.toqqnl(17571)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckJ.Verify(seed, licenseKey, context);
							}
							state = System.Runtime.CompilerServices.NullableAttribute.bqgjox(157);
							break;
						case -157:
							state = -64;
							break;
						case -156:
							return trjlba.toqqno(0) != 0;
						default:
							step = 4;
							continue;
						}
						// Each state case that does not return ends here, changing state by XOR
						// before the next outer pass.
						state ^= trjlba.toqqno(1115);
						break;
					case 166:
						step = trjlba.toqqno(4);
						continue;
					case 167:
						state ^= trjlba.toqqno(1115);
						break;
					}
					step = trjlba.toqqno(8);
				}
			}
			return SeedCheckJ.Verify(seed, licenseKey, context);
		}
	}
}
