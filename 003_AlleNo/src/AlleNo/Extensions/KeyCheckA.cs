/*
 * Reduces the seed passed in by LicenseKeyValidator, then runs two switch loops. Either loop can
 * hand the seed, key, context and message on to KeyCheckB, and the second can instead return a
 * fixed boolean. The first loop only decides whether the seed is XOR-mixed. The second loop hashes
 * the reduced number and tests how long the hash text is. The out message holds whatever was last
 * assigned, including the text built from the seed in the second loop.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class KeyCheckA
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context, out string message)
		{
			int hash = default(int);
			message = string.Empty;
			seed %= (ulong)(long)trjlba.toqqno(589);
			bool? mixSeed = null;
			int step = trjlba.toqqno(1);
			// Each pass XORs step before the switch, so the values the cases assign are not the
			// labels they reach. Only setting mixSeed, or returning through KeyCheckB, ends the
			// loop, and any unmatched value restarts from the first step.
			while (mixSeed == null)
			{
				step ^= trjlba.toqqno(512);
				switch (step)
				{
				case 164:
					if (seed >= (ulong)(long)trjlba.toqqno(590))
					{
						return KeyCheckB.Verify(seed, licenseKey, context, out message);
					}
					step = 3;
					break;
				case 165:
					step = 0;
					break;
				case 166:
					if (seed % (ulong)(long)trjlba.toqqno(446) >= (ulong)(long)trjlba.toqqno(45))
					{
						mixSeed = false;
					}
					else
					{
						step = 2;
					}
					break;
				case 167:
					mixSeed = true;
					break;
				default:
					step = trjlba.toqqno(1);
					break;
				}
			}
			if (mixSeed == true)
			{
				seed ^= (ulong)trjlba.toqqno(591);
			}
			ulong number = seed % (ulong)(long)trjlba.toqqno(592);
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
					message = string.Format(trjlaz.toqqnl(17185), (object)seed);
					state = 7;
					break;
				case 165:
					state = trjlba.toqqno(1);
					break;
				case 166:
					hash = number.ToString(trjlaz.toqqnl(17277)).GetHashCode();
					state = 3;
					break;
				case 167:
					if ((hash.ToString() + trjlaz.toqqnl(17273)).ToArray().Count() >= trjlba.toqqno(6))
					{
						return KeyCheckB.Verify(seed, licenseKey, context, out message);
					}
					state = 0;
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
