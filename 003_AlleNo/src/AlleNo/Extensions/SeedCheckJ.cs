/*
 * Reduces the seed and, below a bound, may XOR-mix it and runs a state machine over the formatted
 * remainder. That machine either forwards to SeedCheckK or returns a fixed boolean. Seeds not
 * below the bound are forwarded to SeedCheckK at once.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckJ
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(583);
			if ((decimal)seed < trjlba.toqqno(42))
			{
				if (seed % (ulong)(long)trjlba.toqqno(584) < (ulong)(long)trjlba.toqqno(585))
				{
					seed ^= (ulong)trjlba.toqqno(586);
				}
				// number is below its divisor whenever the divisor is nonzero; a zero divisor
				// throws DivideByZeroException.
				ulong number = seed % (ulong)(long)trjlba.toqqno(587);
				int state = trjlba.toqqno(18);
				int step = -2;
				while (true)
				{
					step ^= trjlba.toqqno(541);
					switch (step)
					{
					case -162:
						switch (state)
						{
						case 170:
							state = 9;
							break;
						case 171:
							text = number.ToString(trjlaz.toqqnl(17612));
							state = 15;
							break;
						case 172:
							if ((text + trjlaz.toqqnl(17657)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckK.Verify(seed, licenseKey, context);
							}
							state = 14;
							break;
						case 173:
							return trjlba.toqqno(0) != 0;
						default:
							step = -64;
							continue;
						}
						state ^= trjlba.toqqno(1115);
						break;
					case -161:
						state = trjlba.toqqno(18);
						step = -2;
						continue;
					case -160:
						step = -1;
						continue;
					case -159:
						state ^= trjlba.toqqno(1115);
						break;
					}
					step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(151);
				}
			}
			return SeedCheckK.Verify(seed, licenseKey, context);
		}
	}
}
