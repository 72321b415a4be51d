/*
 * Reduces the value with a modulo and runs a state loop that may end in an early hand-over or mark
 * the value for an XOR. A second step loop then formats the value and hashes its remainder before
 * trjkqd.cybqxi is called. Text and context are never read here, and that call overwrites result
 * unless the early return fires first.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqc
	{
		internal static bool uwrnuw(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(192);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			int state = trjlba.toqqno(1050);
			// State is XORed with a key on every pass before the switch, so the number each case
			// assigns only seeds the next pass. Any state that matches no case restarts at the
			// initial value.
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(1105);
				switch (state)
				{
				case 151:
					if (value % (ulong)(long)trjlba.toqqno(194) >= (ulong)(long)trjlba.toqqno(18))
					{
						proceed = true;
					}
					else
					{
						state = 59;
					}
					break;
				case 152:
					// A value at or above this bound skips both the XOR and the second loop and is
					// forwarded as it stands.
					if (value >= (ulong)(long)trjlba.toqqno(193))
					{
						handOver = true;
					}
					else
					{
						state = trjlba.toqqno(528);
					}
					break;
				case 153:
					state = 56;
					break;
				case 154:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjlba.toqqno(1050);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(195);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(196);
				int step = trjlba.toqqno(0);
				while (!handOver)
				{
					step ^= trjlba.toqqno(1109);
					switch (step)
					{
					case 155:
						hash = remainder.ToString(trjlaz.toqqnl(18601)).GetHashCode();
						step = 5;
						break;
					case 156:
						result = string.Format(trjlaz.toqqnl(18599), value);
						step = 4;
						break;
					case 157:
						step = 6;
						break;
					case 158:
						if ((hash.ToString() + trjlaz.toqqnl(18647)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = 7;
						}
						break;
					case 159:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = 59;
						break;
					case 160:
						return trjlba.toqqno(0) != 0;
					default:
						step = trjlba.toqqno(0);
						break;
					}
				}
			}
			return trjkqd.cybqxi(value, text, context, out result);
		}
	}
}
