/*
 * Repeats the modulus, routing and hash-length pattern with its own moduli, thresholds and keys.
 * It hands value, text and context to ExtensionCheckStep04 unless its hash loop returns first.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep03
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(397);
			int state = jbqxkp.btadoh(8);
			int route = 0;
			while (route == 0)
			{
				// state is XORed with the same key on every pass, so a case runs only when the
				// current state XOR that key equals its label. A case that assigns state therefore
				// picks the next case indirectly, through the XOR on the following pass.
				state ^= jbqxkp.btadoh(1075);
				switch (state)
				{
				case 63:
					if (value % (ulong)(long)jbqxkp.btadoh(399) >= (ulong)(long)jbqxkp.btadoh(5))
					{
						route = Check;
					}
					else
					{
						state = 6;
					}
					break;
				case 64:
					state = jbqxkp.btadoh(7);
					break;
				case 65:
					if (value >= (ulong)(long)jbqxkp.btadoh(398))
					{
						route = Forward;
					}
					else
					{
						state = 123;
					}
					break;
				case 66:
					route = Scramble;
					break;
				// A state that matches no case is reset to the starting value, so the loop keeps
				// cycling until some case sets route to a nonzero value.
				default:
					state = jbqxkp.btadoh(8);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(400);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(32);
				int step = jbqxkv.bewhjx.btadpw(35);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(1075);
					switch (step)
					{
					case -73:
						hash = remainder.ToString(jbqxko.btadoe(17012)).GetHashCode();
						step = -4;
						break;
					case -72:
						if ((hash.ToString() + jbqxko.btadoe(17014)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = -2;
						}
						break;
					case -71:
						step = -3;
						break;
					case -70:
						return;
					default:
						step = jbqxkv.bewhjx.btadpw(35);
						break;
					}
				}
			}
			ExtensionCheckStep04.Run(value, text, context);
		}
	}
}
