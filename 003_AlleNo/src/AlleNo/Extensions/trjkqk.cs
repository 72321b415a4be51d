/*
 * Reduces the value, runs a state loop that picks hand-over, plain pass or XOR, and, if not handed
 * over, a step loop that formats the value and hashes its remainder. It then calls trjkql.fkvjgw
 * with value, text and context. That call assigns result, so the text formatted here only survives
 * an early return.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqk
	{
		internal static bool ixtqxr(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(231);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			// State starts from a trjlba lookup and is XORed with another on each pass. A case's
			// assigned number is therefore a seed for the next pass, not the next case itself.
			int state = trjlba.toqqno(8);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(824);
				switch (state)
				{
				case 161:
					state = 6;
					break;
				case 162:
					if (value >= (ulong)(long)trjlba.toqqno(232))
					{
						handOver = true;
					}
					else
					{
						state = trjlba.toqqno(7);
					}
					break;
				case 163:
					if (value % (ulong)(long)trjlba.toqqno(233) >= (ulong)(long)trjlba.toqqno(45))
					{
						proceed = true;
					}
					else
					{
						state = 3;
					}
					break;
				case 164:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjlba.toqqno(8);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(234);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(235);
				// The step loop starts and resets from NullableAttribute.bqgjox. Case -156 jumps
				// using trjkoq.rmoago, so three lookup sources feed this loop.
				int step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(157);
				while (!handOver)
				{
					step ^= trjlba.toqqno(824);
					switch (step)
					{
					case -160:
						hash = remainder.ToString(trjlaz.toqqnl(17983)).GetHashCode();
						step = -60;
						break;
					case -159:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = -62;
						break;
					case -158:
						result = string.Format(trjlaz.toqqnl(17981), value);
						step = -58;
						break;
					case -157:
						if ((hash.ToString() + trjlaz.toqqnl(17957)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = -59;
						}
						break;
					case -156:
						step = trjkoq.rmoago(164);
						break;
					case -155:
						return trjlba.toqqno(0) != 0;
					default:
						step = System.Runtime.CompilerServices.NullableAttribute.bqgjox(157);
						break;
					}
				}
			}
			// Reached only with handOver set, from either the range check or the length check.
			// Value at this point may already be XORed.
			return trjkql.fkvjgw(value, text, context, out result);
		}
	}
}
