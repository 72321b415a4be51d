/*
 * Bounds the value and lets a state loop choose between handing it over, passing it on, or XORing
 * it. A step loop then formats the value, hashes its remainder and either hands over or returns
 * early. On hand-over, value, text and context go to trjkqg.qstlfw, whose out result replaces
 * anything formatted here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqf
	{
		internal static bool xpfkfl(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(207);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			// The initial state comes from trjkok.bpprha, and the default case restores it. Any
			// state that matches no case therefore restarts the walk.
			int state = trjkok.bpprha(102);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(1102);
				switch (state)
				{
				case -156:
					state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(104);
					break;
				case -155:
					if (value >= (ulong)(long)trjlba.toqqno(208))
					{
						handOver = true;
					}
					else
					{
						state = -13;
					}
					break;
				case -154:
					if (value % (ulong)(long)trjlba.toqqno(209) >= (ulong)(long)trjlba.toqqno(44))
					{
						proceed = true;
					}
					else
					{
						state = -14;
					}
					break;
				case -153:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjkok.bpprha(102);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(200);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(210);
				int step = trjkok.bpprha(122);
				while (!handOver)
				{
					step ^= trjlba.toqqno(657);
					switch (step)
					{
					case -152:
						step = -2;
						break;
					case -151:
						// This measures the decimal text of hash plus a looked-up string and
						// compares it with a looked-up threshold. An int prints as 1 to 11
						// characters; for example, 123 prints as 3.
						if ((hash.ToString() + trjlaz.toqqnl(18252)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = TorteNo.Properties.Resources.kvvyiy(120);
						}
						break;
					case -150:
						hash = remainder.ToString(trjlaz.toqqnl(18244)).GetHashCode();
						step = -1;
						break;
					case -149:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = -5;
						break;
					case -148:
						result = string.Format(trjlaz.toqqnl(18242), value);
						step = -3;
						break;
					case -147:
						return trjlba.toqqno(0) != 0;
					default:
						step = trjkok.bpprha(122);
						break;
					}
				}
			}
			return trjkqg.qstlfw(value, text, context, out result);
		}
	}
}
