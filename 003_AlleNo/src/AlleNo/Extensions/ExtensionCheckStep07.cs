/*
 * Reduces value, chooses one of three routes in a switch loop, and on Scramble or Check runs a
 * hash-length loop. It then calls ExtensionCheckStep08 with the resulting value, unless the hash
 * loop's returning case is reached first.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep07
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(414);
			int state = jbqxkp.btadoh(1079);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(1000);
				switch (state)
				{
				case 62:
					// Forward is taken when the reduced value reaches this threshold. That route
					// skips both the XOR and the hash loop.
					if (value >= (ulong)(long)jbqxkp.btadoh(415))
					{
						route = Forward;
					}
					else
					{
						state = 2;
					}
					break;
				case 63:
					state = 125;
					break;
				case 64:
					if (value % (ulong)(long)jbqxkp.btadoh(416) >= (ulong)(long)jbqxkp.btadoh(6))
					{
						route = Check;
					}
					else
					{
						state = 3;
					}
					break;
				case 65:
					route = Scramble;
					break;
				default:
					state = jbqxkp.btadoh(1079);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					// XOR flips the bits of value that are set in the key; for example, 5 ^ 3 is
					// 6.
					value ^= (ulong)jbqxkp.btadoh(417);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(418);
				int step = jbqxhf.pwtytw.bqxskk(72);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(14);
					switch (step)
					{
					case -64:
						if ((hash.ToString() + jbqxko.btadoe(16942)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = -123;
						}
						break;
					case -63:
						step = -121;
						break;
					case -62:
						hash = remainder.ToString(jbqxko.btadoe(16933)).GetHashCode();
						step = -122;
						break;
					case -61:
						// Returning here skips ExtensionCheckStep08 and everything it would call
						// after it.
						return;
					default:
						step = jbqxhf.pwtytw.bqxskk(72);
						break;
					}
				}
			}
			ExtensionCheckStep08.Run(value, text, context);
		}
	}
}
