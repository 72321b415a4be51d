/*
 * Bounds the value, runs a state loop that may hand it over early or mark it for an XOR, and then
 * a step loop that formats and hashes. Afterwards value, text and context are passed to
 * trjkqk.ixtqxr. Text and context are only forwarded. Result is set by that call, except when case
 * 173 returns first.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class trjkqj
	{
		internal static bool chyqfy(ulong value, string text, trjkze context, out string result)
		{
			int hash = default;
			result = null;
			value %= (ulong)(long)trjlba.toqqno(226);
			bool scramble = false;
			bool proceed = false;
			bool handOver = false;
			// The state seed and its reset come from NullableAttribute.bqgjow. Case -161 instead
			// loads a value from bqgjox, so the walk can reach states not produced by the seed.
			int state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
			while (!proceed && !handOver)
			{
				state ^= trjlba.toqqno(1114);
				switch (state)
				{
				case -163:
					if (value >= (ulong)(long)trjlba.toqqno(227))
					{
						handOver = true;
					}
					else
					{
						state = -7;
					}
					break;
				case -162:
					state = -8;
					break;
				case -161:
					if (value % (ulong)(long)trjlba.toqqno(228) >= (ulong)(long)trjlba.toqqno(45))
					{
						proceed = true;
					}
					else
					{
						// The state is set from bqgjox rather than a literal. The next pass still
						// XORs it with the same key.
						state = System.Runtime.CompilerServices.NullableAttribute.bqgjox(162);
					}
					break;
				case -160:
					scramble = true;
					proceed = true;
					break;
				default:
					state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
					break;
				}
			}
			if (!handOver)
			{
				if (scramble)
				{
					value ^= (ulong)trjlba.toqqno(229);
				}
				ulong remainder = value % (ulong)(long)trjlba.toqqno(230);
				int step = trjlba.toqqno(45);
				while (!handOver)
				{
					step ^= trjlba.toqqno(1108);
					switch (step)
					{
					case 168:
						result.Substring(trjlba.toqqno(0), result.Length - trjlba.toqqno(1));
						step = 13;
						break;
					case 169:
						if ((hash.ToString() + trjlaz.toqqnl(18400)).ToArray().Count() >= trjlba.toqqno(6))
						{
							handOver = true;
						}
						else
						{
							step = 10;
						}
						break;
					case 170:
						result = string.Format(trjlaz.toqqnl(17947), value);
						step = 8;
						break;
					case 171:
						step = 11;
						break;
					case 172:
						// Hashes the remainder's formatted text. The resulting int is then
						// measured as a string in case 169, and hash stays 0 if case 169 runs
						// first.
						hash = remainder.ToString(trjlaz.toqqnl(17928)).GetHashCode();
						step = trjlba.toqqno(38);
						break;
					case 173:
						return trjlba.toqqno(0) != 0;
					default:
						step = trjlba.toqqno(45);
						break;
					}
				}
			}
			return trjkqk.ixtqxr(value, text, context, out result);
		}
	}
}
