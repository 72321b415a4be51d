/*
 * Bounds the value, lets a state loop end in a hand-over, a plain pass or a pass marked for XOR,
 * then runs a step loop that formats the value, hashes its remainder and checks a length. Value,
 * text and context are then forwarded to trjkqn.gvvwbq. The out result comes from that call unless
 * case -163 returns early.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqm
	{
		internal static bool xahtrs(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(240);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			// Initial and reset state come from the same lookup. A state that matches no case
			// restarts at it, and the loop runs until proceed or handOver is set.
			int state = trjlba.toqqno(38);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(1103);
				switch (state)
				{
				case 170:
					if (value % (ulong)(long)trjlba.toqqno(242) >= (ulong)(long)trjlba.toqqno(45))
					{
						proceed = true;
					}
					else
					{
						state = 15;
					}
					break;
				case 171:
					// At or above this bound the value is handed straight to trjkqn. There is no
					// XOR, formatting or hashing on that path.
					if (value >= (ulong)(long)trjlba.toqqno(241))
					{
						handOver = true;
					}
					else
					{
						state = 8;
					}
					break;
				case 172:
					state = 14;
					break;
				case 173:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjlba.toqqno(38);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(243);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(244);
				int step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(104);
				while (!handOver)
				{
					step ^= trjlba.toqqno(1111);
					switch (step)
					{
					case -168:
						if ((hash.ToString() + trjlaz.toqqnl(18020)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							// The retry step comes from NullableAttribute.bqgjow with a different
							// index than the loop's start. The next pass XORs it with the key.
							step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
						}
						break;
					case -167:
						result = string.Format(trjlaz.toqqnl(18079), value);
						step = -16;
						break;
					case -166:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = -9;
						break;
					case -165:
						hash = remainder.ToString(trjlaz.toqqnl(18063)).GetHashCode();
						step = -14;
						break;
					case -164:
						step = -10;
						break;
					case -163:
						return trjlba.toqqno(0) != 0;
					default:
						step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(104);
						break;
					}
				}
			}
			return trjkqn.gvvwbq(value, text, context, out result);
		}
	}
}
