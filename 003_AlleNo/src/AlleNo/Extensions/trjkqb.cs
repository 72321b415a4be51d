/*
 * Bounds the incoming value, walks a state loop that either hands the value straight over, lets it
 * pass, or marks it for an XOR, then walks a step loop that formats the value and hashes its
 * remainder. Finally it calls trjkqc.uwrnuw with value, text and context. Because result is an out
 * parameter there, that call replaces anything written to result here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqb
	{
		internal static bool fpbyiq(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			// The value is bounded first. A zero lookup would throw DivideByZeroException, and a
			// negative int becomes a very large ulong through the (ulong)(long) cast.
			value %= (ulong)(long)trjlba.toqqno(188);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			int state = trjlba.toqqno(34);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(1102);
				switch (state)
				{
				case 157:
					state = 8;
					break;
				case 158:
					if (value % (ulong)(long)trjlba.toqqno(190) >= (ulong)(long)trjlba.toqqno(44))
					{
						proceed = true;
					}
					else
					{
						state = 53;
					}
					break;
				case 159:
					if (value >= (ulong)(long)trjlba.toqqno(189))
					{
						handOver = true;
					}
					else
					{
						state = 11;
					}
					break;
				case 160:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjlba.toqqno(34);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(191);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(33);
				int step = trjlba.toqqno(553);
				while (!handOver)
				{
					step ^= trjlba.toqqno(1109);
					switch (step)
					{
					case 162:
						if ((hash.ToString() + trjlaz.toqqnl(18586)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = 63;
						}
						break;
					case 163:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = 60;
						break;
					case 164:
						result = string.Format(trjlaz.toqqnl(18581), value);
						step = 56;
						break;
					case 165:
						hash = remainder.ToString(trjlaz.toqqnl(18565)).GetHashCode();
						step = 57;
						break;
					case 166:
						step = trjlba.toqqno(1057);
						break;
					case 167:
						// This early exit skips trjkqc. Result is left as the text formatted in
						// case 164, or null if that case never ran.
						return trjlba.toqqno(0) != 0;
					default:
						step = trjlba.toqqno(553);
						break;
					}
				}
			}
			return trjkqc.uwrnuw(value, text, context, out result);
		}
	}
}
