/*
 * Runs the value through a modulo, a state loop and a step loop, then forwards value, text and
 * context to trjkqe.llavhd. The state loop ends on either of two flags: proceed lets the value
 * continue, while handOver sends it straight to the next call. Along the way, scramble may also be
 * set to request an XOR before the step loop, which formats the value and hashes its remainder.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqd
	{
		internal static bool cybqxi(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(197);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			int state = trjkok.bpprha(115);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(541);
				switch (state)
				{
				// Passing this modulo test sets proceed without scramble, so the value leaves the
				// loop unchanged. Case -146 is the one path in this loop that sets scramble.
				case -149:
					if (value % (ulong)(long)trjlba.toqqno(199) >= (ulong)(long)trjlba.toqqno(5))
					{
						proceed = true;
					}
					else
					{
						state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(104);
					}
					break;
				case -148:
					state = -13;
					break;
				case -147:
					if (value >= (ulong)(long)trjlba.toqqno(198))
					{
						handOver = true;
					}
					else
					{
						state = -12;
					}
					break;
				case -146:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjkok.bpprha(115);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(200);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(201);
				int step = trjlba.toqqno(6);
				while (!handOver)
				{
					step ^= trjlba.toqqno(584);
					switch (step)
					{
					case 152:
						// If this check runs before case 153, hash is still 0. The string measured
						// is then "0" followed by the looked-up text.
						if ((hash.ToString() + trjlaz.toqqnl(18677)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = 0;
						}
						break;
					case 153:
						hash = remainder.ToString(trjlaz.toqqnl(18668)).GetHashCode();
						step = 2;
						break;
					case 154:
						result = string.Format(trjlaz.toqqnl(18666), value);
						step = 1;
						break;
					case 155:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = 7;
						break;
					case 156:
						step = 6;
						break;
					case 157:
						return trjlba.toqqno(0) != 0;
					default:
						step = trjlba.toqqno(6);
						break;
					}
				}
			}
			return trjkqe.llavhd(value, text, context, out result);
		}
	}
}
