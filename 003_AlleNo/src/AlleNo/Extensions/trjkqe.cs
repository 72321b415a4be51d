/*
 * Bounds the value with a modulo, then runs a state loop that chooses between an early hand-over,
 * a plain pass and an XOR. A step loop that formats and hashes follows, and everything ends with a
 * call to trjkqf.xpfkfl. Text and context pass through untouched, and result is whatever that call
 * assigns unless the step loop returns first.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqe
	{
		internal static bool llavhd(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(202);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			int state = trjlba.toqqno(5);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(584);
				switch (state)
				{
				case 151:
					state = 13;
					break;
				case 152:
					if (value >= (ulong)(long)trjlba.toqqno(203))
					{
						handOver = true;
					}
					else
					{
						state = trjlba.toqqno(6);
					}
					break;
				case 153:
					if (value % (ulong)(long)trjlba.toqqno(204) >= (ulong)(long)trjlba.toqqno(34))
					{
						proceed = true;
					}
					else
					{
						state = 0;
					}
					break;
				case 154:
					scramble = true;
					proceed = true;
					break;
				default:
					state = trjlba.toqqno(5);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					// In an unchecked context, (ulong) on an int sign-extends. A negative lookup
					// therefore flips the upper 32 bits of the value as well as the lower ones.
					value ^= (ulong)trjlba.toqqno(205);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(206);
				int step = trjlba.toqqno(44);
				while (!handOver)
				{
					step ^= trjlba.toqqno(1109);
					switch (step)
					{
					case 153:
						step = 2;
						break;
					case 154:
						result = string.Format(trjlaz.toqqnl(18176), value);
						step = 6;
						break;
					case 155:
						if ((hash.ToString() + trjlaz.toqqnl(18225)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = 1;
						}
						break;
					case 156:
						hash = remainder.ToString(trjlaz.toqqnl(18216)).GetHashCode();
						step = 0;
						break;
					case 157:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = trjlba.toqqno(8);
						break;
					case 158:
						return trjlba.toqqno(0) != 0;
					default:
						step = trjlba.toqqno(44);
						break;
					}
				}
			}
			// The second loop can only leave its while by setting handOver. This forwarding line
			// is therefore reached after a hand-over at either the range check or the length
			// check.
			return trjkqf.xpfkfl(value, text, context, out result);
		}
	}
}
