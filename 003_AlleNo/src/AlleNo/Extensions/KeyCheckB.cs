/*
 * Follows KeyCheckA's scheme with its own constants. It reduces the seed, uses a first loop to
 * decide whether to XOR-mix it, then hashes the remainder in a second loop. Both loops can forward
 * to KeyCheckC with the seed as reduced here, and the second can instead return a fixed boolean.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class KeyCheckB
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context, out string message)
		{
			int hash = default(int);
			message = string.Empty;
			seed %= (ulong)(long)trjlba.toqqno(593);
			bool? mixSeed = null;
			int step = trjkok.bpprha(112);
			while (mixSeed == null)
			{
				step ^= trjlba.toqqno(1111);
				switch (step)
				{
				case -164:
					if (seed % (ulong)(long)trjlba.toqqno(542) >= (ulong)(long)trjlba.toqqno(8))
					{
						mixSeed = false;
					}
					else
					{
						step = -11;
					}
					break;
				case -163:
					if (seed >= (ulong)(long)trjlba.toqqno(594))
					{
						return KeyCheckC.Verify(seed, licenseKey, context, out message);
					}
					// When the seed is below the bound, step is reloaded from bqgjow and the loop
					// goes on toward the mix decision.
					step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(105);
					break;
				case -162:
					step = -12;
					break;
				case -161:
					mixSeed = true;
					break;
				default:
					step = trjkok.bpprha(112);
					break;
				}
			}
			if (mixSeed == true)
			{
				seed ^= (ulong)trjlba.toqqno(595);
			}
			ulong number = seed % (ulong)(long)trjlba.toqqno(461);
			int state = trjlba.toqqno(5);
			while (true)
			{
				state ^= trjlba.toqqno(285);
				switch (state)
				{
				case 163:
					message.Substring(trjlba.toqqno(0), message.Length - trjlba.toqqno(1));
					state = 12;
					break;
				case 164:
					message = string.Format(trjlaz.toqqnl(17309), (object)seed);
					state = 7;
					break;
				case 165:
					state = 1;
					break;
				case 166:
					hash = number.ToString(trjlaz.toqqnl(17293)).GetHashCode();
					state = 3;
					break;
				case 167:
					// Compares the number of characters in the hash text plus a suffix; for
					// example, a hash of -12345 with a two-character suffix counts 8.
					if ((hash.ToString() + trjlaz.toqqnl(17291)).ToArray().Count() >= trjlba.toqqno(6))
					{
						return KeyCheckC.Verify(seed, licenseKey, context, out message);
					}
					state = trjlba.toqqno(0);
					break;
				case 168:
					return trjlba.toqqno(0) != 0;
				default:
					state = trjlba.toqqno(5);
					break;
				}
			}
		}
	}
}
