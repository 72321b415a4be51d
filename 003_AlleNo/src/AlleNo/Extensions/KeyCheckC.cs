/*
 * Reduces the seed and uses one loop to settle whether to XOR-mix it. A second loop then formats
 * the seed into message and hashes the remainder. Rather than another KeyCheck class, it forwards
 * to trjktp.bbcfth, passing the reduced seed and the message as assigned so far, or it returns a
 * fixed boolean.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class KeyCheckC
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context, out string message)
		{
			int hash = default(int);
			message = string.Empty;
			seed %= (ulong)(long)trjlba.toqqno(596);
			bool? mixSeed = null;
			int step = trjkok.bpprha(121);
			while (mixSeed == null)
			{
				step ^= trjlba.toqqno(1115);
				switch (step)
				{
				case -165:
					if (seed % (ulong)(long)trjlba.toqqno(56) >= (ulong)(long)trjlba.toqqno(45))
					{
						mixSeed = false;
					}
					else
					{
						step = -3;
					}
					break;
				case -164:
					step = -1;
					break;
				case -163:
					if (seed >= (ulong)(long)trjlba.toqqno(597))
					{
						return trjktp.bbcfth(seed, licenseKey, context, out message);
					}
					step = TorteNo.Properties.Resources.kvvyiy(142);
					break;
				case -162:
					mixSeed = true;
					break;
				default:
					step = trjkok.bpprha(121);
					break;
				}
			}
			if (mixSeed == true)
			{
				seed ^= (ulong)trjlba.toqqno(598);
			}
			ulong number = seed % (ulong)(long)trjlba.toqqno(599);
			int state = trjlba.toqqno(0);
			// Only a return exits this loop. state is XORed before each dispatch and unmatched
			// values reset it to its starting value, so the order of the cases here is not the
			// order in which they run.
			while (true)
			{
				state ^= trjlba.toqqno(1114);
				switch (state)
				{
				case 163:
					state = 5;
					break;
				case 164:
					message = string.Format(trjlaz.toqqnl(17327), (object)seed);
					state = 1;
					break;
				case 165:
					if ((hash.ToString() + trjlaz.toqqnl(17372)).ToArray().Count() >= trjlba.toqqno(6))
					{
						return trjktp.bbcfth(seed, licenseKey, context, out message);
					}
					state = trjlba.toqqno(5);
					break;
				case 166:
					hash = number.ToString(trjlaz.toqqnl(17347)).GetHashCode();
					state = 3;
					break;
				case 167:
					message.Substring(trjlba.toqqno(0), message.Length - trjlba.toqqno(1));
					state = 14;
					break;
				case 168:
					return trjlba.toqqno(0) != 0;
				default:
					state = trjlba.toqqno(0);
					break;
				}
			}
		}
	}
}
