/*
 * Bounds the value and decides through a state loop whether to hand it on unchanged, pass it on
 * plainly, or XOR it. A step loop then formats the value and hashes its remainder. Value, text and
 * context are forwarded to trjkqh.phgbsg, which assigns result unless the early return in the step
 * loop fires.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqg
	{
		internal static bool qstlfw(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(211);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			int state = trjlba.toqqno(1057);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(552);
				switch (state)
				{
				case 159:
					state = trjlba.toqqno(6);
					break;
				case 160:
					// When value modulo this lookup reaches the threshold, the loop ends with
					// scramble still false, so the XOR below is skipped.
					if (value % (ulong)(long)trjlba.toqqno(213) >= (ulong)(long)trjlba.toqqno(45))
					{
						proceed = true;
					}
					else
					{
						state = 62;
					}
					break;
				case 161:
					if (value >= (ulong)(long)trjlba.toqqno(212))
					{
						handOver = true;
					}
					else
					{
						state = 60;
					}
					break;
				case 162:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjlba.toqqno(1057);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(214);
				}
				// Remainder is fixed here, after any XOR, and its only use is as input to the hash
				// in case 156.
				ulong remainder = value % (ulong)(long)trjlba.toqqno(215);
				int step = trjlba.toqqno(402);
				while (!handOver)
				{
					step ^= trjlba.toqqno(1108);
					switch (step)
					{
					case 153:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = trjlba.toqqno(553);
						break;
					case 154:
						result = string.Format(trjlaz.toqqnl(18322), value);
						step = 57;
						break;
					case 155:
						if ((hash.ToString() + trjlaz.toqqnl(18307)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = 58;
						}
						break;
					case 156:
						hash = remainder.ToString(trjlaz.toqqnl(18362)).GetHashCode();
						step = 59;
						break;
					case 157:
						step = 61;
						break;
					case 158:
						// Returns without calling trjkqh. Result then holds the text from case
						// 154, or stays null if that case never ran.
						return trjlba.toqqno(0) != 0;
					default:
						step = trjlba.toqqno(402);
						break;
					}
				}
			}
			return trjkqh.phgbsg(value, text, context, out result);
		}
	}
}
