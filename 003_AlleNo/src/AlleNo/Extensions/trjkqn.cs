/*
 * Reduces the value, uses a state loop to choose between handing it over, passing it, or XORing
 * it, then runs a step loop that formats the value and hashes its remainder. Finally value, text
 * and context are forwarded to trjkqo.mvajvp. Text and context are never read here, and the
 * forwarded call sets result unless the step loop returns early.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqn
	{
		internal static bool gvvwbq(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(245);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			int state = trjlba.toqqno(402);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(1105);
				switch (state)
				{
				case 155:
					// The modulus here comes from index 56, unlike the neighbouring bound lookups.
					// When the remainder reaches the threshold, proceed ends the loop without
					// scramble.
					if (value % (ulong)(long)trjlba.toqqno(56) >= (ulong)(long)trjlba.toqqno(7))
					{
						proceed = true;
					}
					else
					{
						state = trjlba.toqqno(502);
					}
					break;
				case 156:
					state = 61;
					break;
				case 157:
					if (value >= (ulong)(long)trjlba.toqqno(246))
					{
						handOver = true;
					}
					else
					{
						state = 58;
					}
					break;
				case 158:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjlba.toqqno(402);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(247);
				}
				// Remainder is taken after any XOR. A zero lookup would throw
				// DivideByZeroException.
				ulong remainder = value % (ulong)(long)trjlba.toqqno(248);
				int step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
				while (!handOver)
				{
					step ^= trjlba.toqqno(584);
					switch (step)
					{
					case -155:
						result = string.Format(trjlaz.toqqnl(18548), value);
						step = -3;
						break;
					case -154:
						if ((hash.ToString() + trjlaz.toqqnl(18533)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = -1;
						}
						break;
					case -153:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = -16;
						break;
					case -152:
						step = -14;
						break;
					case -151:
						hash = remainder.ToString(trjlaz.toqqnl(18588)).GetHashCode();
						// The step after hashing comes from trjkok.bpprha rather than a literal,
						// and is XORed with the key on the next pass.
						step = trjkok.bpprha(122);
						break;
					case -150:
						// An early exit that skips trjkqo. Result holds the case -155 text, or
						// null if that case never ran.
						return trjlba.toqqno(0) != 0;
					default:
						step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
						break;
					}
				}
			}
			return trjkqo.mvajvp(value, text, context, out result);
		}
	}
}
