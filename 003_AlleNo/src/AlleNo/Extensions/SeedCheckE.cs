/*
 * Reduces the seed; below a bound, it may XOR-mix it and formats the remainder into text inside a
 * state machine. That machine exits only to SeedCheckF or with a fixed boolean return. Seeds at or
 * above the bound pass straight to SeedCheckF.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckE
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(562);
			if ((decimal)seed < trjlba.toqqno(201))
			{
				if (seed % (ulong)(long)trjlba.toqqno(563) < (ulong)(long)trjlba.toqqno(482))
				{
					seed ^= (ulong)trjlba.toqqno(564);
				}
				ulong number = seed % (ulong)(long)trjlba.toqqno(565);
				int state = trjlba.toqqno(1);
				int step = -9;
				while (true)
				{
					step ^= trjlba.toqqno(1112);
					switch (step)
					{
					// Resets state and step together, so the machine replays from its entry point
					// instead of carrying on with an old state.
					case -168:
						state = trjlba.toqqno(1);
						step = -9;
						continue;
					case -167:
						step = -11;
						continue;
					case -166:
						switch (state)
						{
						case 167:
							state = 15;
							break;
						case 168:
							if ((text + trjlaz.toqqnl(17381)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckF.Verify(seed, licenseKey, context);
							}
							state = 2;
							break;
						case 169:
							text = number.ToString(trjlaz.toqqnl(16912));
							state = trjlba.toqqno(0);
							break;
						case 170:
							return trjlba.toqqno(0) != 0;
						default:
							step = TorteNo.Properties.Resources.kvvyiy(134);
							continue;
						}
						// Every state case that does not return is followed by this XOR.
						state ^= trjlba.toqqno(1113);
						break;
					case -165:
						state ^= trjlba.toqqno(1113);
						break;
					}
					step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(105);
				}
			}
			return SeedCheckF.Verify(seed, licenseKey, context);
		}
	}
}
