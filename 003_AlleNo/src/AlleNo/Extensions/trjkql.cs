/*
 * Bounds the value with a modulo, decides in a state loop whether to hand it over, pass it, or XOR
 * it, then runs a step loop that formats and hashes before forwarding to trjkqm.xahtrs. Text and
 * context are forwarded as received. Result is taken from that call unless the step loop returns
 * first.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkql
	{
		internal static bool fkvjgw(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			// A zero lookup here would throw DivideByZeroException. A negative one widens to a
			// large ulong, so the modulo then leaves most values unchanged.
			value %= (ulong)(long)trjlba.toqqno(236);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			int state = trjlba.toqqno(44);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(1115);
				switch (state)
				{
				case 162:
					state = 1;
					break;
				case 163:
					if (value % (ulong)(long)trjlba.toqqno(238) >= (ulong)(long)trjlba.toqqno(7))
					{
						proceed = true;
					}
					else
					{
						state = trjlba.toqqno(4);
					}
					break;
				case 164:
					if (value >= (ulong)(long)trjlba.toqqno(237))
					{
						handOver = true;
					}
					else
					{
						state = 0;
					}
					break;
				case 165:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjlba.toqqno(44);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(239);
				}
				// Remainder uses the same lookup index as the threshold in case 163, so both come
				// from trjlba.toqqno(7).
				ulong remainder = value % (ulong)(long)trjlba.toqqno(7);
				int step = TorteNo.Properties.Resources.kvvyiy(142);
				while (!handOver)
				{
					step ^= trjlba.toqqno(1114);
					switch (step)
					{
					case -166:
						if ((hash.ToString() + trjlaz.toqqnl(17994)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = -5;
						}
						break;
					case -165:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = -7;
						break;
					case -164:
						step = -6;
						break;
					case -163:
						result = string.Format(trjlaz.toqqnl(17987), value);
						step = -3;
						break;
					case -162:
						hash = remainder.ToString(trjlaz.toqqnl(18032)).GetHashCode();
						step = -4;
						break;
					case -161:
						// This returns without calling trjkqm. Result keeps the case -163 text if
						// that case ran, and null otherwise.
						return trjlba.toqqno(0) != 0;
					default:
						step = TorteNo.Properties.Resources.kvvyiy(142);
						break;
					}
				}
			}
			return trjkqm.xahtrs(value, text, context, out result);
		}
	}
}
