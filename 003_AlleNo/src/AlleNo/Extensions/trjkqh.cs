/*
 * Bounds the value, lets a state loop set handOver, proceed or scramble, and, unless handed over,
 * XORs the value when scrambled. A step loop then formats the value and hashes its remainder.
 * Value, text and context are forwarded to trjkqi.wlydqy; text and context are never read here,
 * and the forwarded call sets result.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqh
	{
		internal static bool phgbsg(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(216);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			// The state seed comes from TorteNo.Properties.Resources.kvvyiy, and the default case
			// reloads it. Since the key is XORed in before each switch, a reload does not repeat a
			// case by itself.
			int state = TorteNo.Properties.Resources.kvvyiy(120);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(552);
				switch (state)
				{
				case -154:
					if (value >= (ulong)(long)trjlba.toqqno(217))
					{
						handOver = true;
					}
					else
					{
						state = -5;
					}
					break;
				case -153:
					if (value % (ulong)(long)trjlba.toqqno(218) >= (ulong)(long)trjlba.toqqno(7))
					{
						proceed = true;
					}
					else
					{
						state = -11;
					}
					break;
				case -152:
					state = TorteNo.Properties.Resources.kvvyiy(134);
					break;
				case -151:
					scramble = true;
					proceed = true;
					break;
				default:
					state = TorteNo.Properties.Resources.kvvyiy(120);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					// The XOR key comes from a lookup. A negative key sign-extends into all 64
					// bits of value.
					value ^= (ulong)trjlba.toqqno(219);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(220);
				int step = trjkok.bpprha(102);
				while (!handOver)
				{
					step ^= trjlba.toqqno(1109);
					switch (step)
					{
					case -151:
						if ((hash.ToString() + trjlaz.toqqnl(18353)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = -10;
						}
						break;
					case -150:
						step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(104);
						break;
					case -149:
						hash = remainder.ToString(trjlaz.toqqnl(18344)).GetHashCode();
						step = -14;
						break;
					case -148:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = -11;
						break;
					case -147:
						result = string.Format(trjlaz.toqqnl(18340), value);
						step = -9;
						break;
					case -146:
						// An early exit from the step loop that never reaches trjkqi. Result keeps
						// the text written in case -147, or null.
						return trjlba.toqqno(0) != 0;
					default:
						step = trjkok.bpprha(102);
						break;
					}
				}
			}
			return trjkqi.wlydqy(value, text, context, out result);
		}
	}
}
