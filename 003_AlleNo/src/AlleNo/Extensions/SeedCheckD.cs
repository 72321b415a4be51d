/*
 * Reduces the seed and may XOR-mix it when a remainder falls below a threshold. It then runs a
 * state machine over the formatted remainder before passing the seed to SeedCheckE or returning a
 * fixed boolean. Seeds not below the bound skip the machine and reach SeedCheckE directly.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckD
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(556);
			if ((decimal)seed < trjlba.toqqno(557))
			{
				// For example, if the modulus were 10 and the threshold 3, seed 42 leaves 2 and is
				// mixed, while seed 47 leaves 7 and is not.
				if (seed % (ulong)(long)trjlba.toqqno(558) < (ulong)(long)trjlba.toqqno(559))
				{
					seed ^= (ulong)trjlba.toqqno(560);
				}
				ulong number = seed % (ulong)(long)trjlba.toqqno(561);
				int state = trjlba.toqqno(1);
				int step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(162);
				while (true)
				{
					step ^= trjlba.toqqno(1114);
					switch (step)
					{
					case -163:
						state = trjlba.toqqno(1);
						step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(162);
						continue;
					case -162:
						step = -8;
						continue;
					case -161:
						switch (state)
						{
						case 164:
							if ((text + trjlaz.toqqnl(17364)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckE.Verify(seed, licenseKey, context);
							}
							state = 0;
							break;
						case 165:
							state = 2;
							break;
						case 166:
							text = number.ToString(trjlaz.toqqnl(17345));
							state = 3;
							break;
						case 167:
							return trjlba.toqqno(0) != 0;
						default:
							step = -5;
							continue;
						}
						state ^= trjlba.toqqno(824);
						break;
					case -160:
						state ^= trjlba.toqqno(824);
						break;
					}
					step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
				}
			}
			return SeedCheckE.Verify(seed, licenseKey, context);
		}
	}
}
