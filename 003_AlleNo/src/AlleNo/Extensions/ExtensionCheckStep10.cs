/*
 * Takes value through a modulus, a three-way routing loop and, unless Forward is chosen, a
 * hash-length loop. It then forwards value, text and context to ExtensionCheckStep11, or returns
 * without doing so if the hash loop reaches its returning case.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep10
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(428);
			int state = jbqxhf.pwtytw.bqxskk(66);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(547);
				switch (state)
				{
				case -67:
					// Check is chosen when the remainder meets the threshold. Otherwise the loop
					// keeps going toward the Forward test or the Scramble case.
					if (value % (ulong)(long)jbqxkp.btadoh(430) >= (ulong)(long)jbqxkp.btadoh(39))
					{
						route = Check;
					}
					else
					{
						state = -119;
					}
					break;
				case -66:
					state = -9;
					break;
				case -65:
					if (value >= (ulong)(long)jbqxkp.btadoh(429))
					{
						route = Forward;
					}
					else
					{
						state = jbqxku.btadpj(43);
					}
					break;
				case -64:
					route = Scramble;
					break;
				default:
					state = jbqxhf.pwtytw.bqxskk(66);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(431);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(432);
				int step = jbqxju.kigwrq(64);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(549);
					switch (step)
					{
					// This case does no work of its own; it only moves step so that a later pass
					// reaches another case.
					case -73:
						step = jbqxhf.pwtytw.bqxskk(76);
						break;
					case -72:
						if ((hash.ToString() + jbqxko.btadoe(17397)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = -124;
						}
						break;
					case -71:
						// Hashing the formatted remainder stores the result in hash, which the
						// length check reads on a later pass.
						hash = remainder.ToString(jbqxko.btadoe(17388)).GetHashCode();
						step = -122;
						break;
					case -70:
						return;
					default:
						step = jbqxju.kigwrq(64);
						break;
					}
				}
			}
			ExtensionCheckStep11.Run(value, text, context);
		}
	}
}
