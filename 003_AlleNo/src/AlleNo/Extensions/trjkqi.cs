/*
 * Bounds the value, then a state loop either hands it over, lets it proceed, or marks it for an
 * XOR. When not handed over, a step loop formats the possibly XORed value and hashes its
 * remainder. Finally value, text and context go to trjkqj.chyqfy, whose out result replaces the
 * local one.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqi
	{
		internal static bool wlydqy(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(221);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			// Both the starting state here and the default reset come from trjkyb.ppjtqp. Every
			// pass XORs a key into that state before the switch.
			int state = trjkyb.ppjtqp(170);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(1111);
				switch (state)
				{
				case -161:
					if (value % (ulong)(long)trjlba.toqqno(223) >= (ulong)(long)trjlba.toqqno(18))
					{
						proceed = true;
					}
					else
					{
						state = -56;
					}
					break;
				case -160:
					if (value >= (ulong)(long)trjlba.toqqno(222))
					{
						handOver = true;
					}
					else
					{
						state = trjkok.bpprha(118);
					}
					break;
				case -159:
					state = -53;
					break;
				case -158:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjkyb.ppjtqp(170);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					// The XOR is applied only when case -158 set scramble. The proceed and
					// hand-over paths leave value as the modulo produced it.
					value ^= (ulong)trjlba.toqqno(224);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(225);
				int step = trjkyb.ppjtqp(159);
				while (!handOver)
				{
					step ^= trjlba.toqqno(1103);
					switch (step)
					{
					case -149:
						step = -55;
						break;
					case -148:
						if ((hash.ToString() + trjlaz.toqqnl(18380)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = -49;
						}
						break;
					case -147:
						// Formats the value after any XOR. This text survives only if the early
						// return at case -144 ends the method, because otherwise trjkqj assigns
						// result.
						result = string.Format(trjlaz.toqqnl(18373), value);
						step = -52;
						break;
					case -146:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = trjkyb.ppjtqp(163);
						break;
					case -145:
						hash = remainder.ToString(trjlaz.toqqnl(18418)).GetHashCode();
						step = -50;
						break;
					case -144:
						return trjlba.toqqno(0) != 0;
					default:
						step = trjkyb.ppjtqp(159);
						break;
					}
				}
			}
			return trjkqj.chyqfy(value, text, context, out result);
		}
	}
}
