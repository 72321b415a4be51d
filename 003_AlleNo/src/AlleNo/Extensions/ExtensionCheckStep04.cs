/*
 * Narrows value by a modulus and uses a switch loop to choose Forward, Scramble or Check. On the
 * two non-Forward routes it runs a hash-length loop. value then goes on to ExtensionCheckStep05
 * unless that loop returns.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep04
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			// The int is cast to long and then to ulong, so a negative result sign-extends. For
			// example, -1 becomes 18446744073709551615, which leaves any value below it unchanged
			// by this modulus.
			value %= (ulong)(long)jbqxkp.btadoh(401);
			int state = jbqxkv.bewhjx.btadpw(36);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(498);
				switch (state)
				{
				case -62:
					if (value % (ulong)(long)jbqxkp.btadoh(394) >= (ulong)(long)jbqxkp.btadoh(5))
					{
						route = Check;
					}
					else
					{
						state = jbqxkv.bewhjx.btadpw(48);
					}
					break;
				case -61:
					if (value >= (ulong)(long)jbqxkp.btadoh(402))
					{
						route = Forward;
					}
					else
					{
						state = -3;
					}
					break;
				case -60:
					state = -5;
					break;
				case -59:
					route = Scramble;
					break;
				default:
					state = jbqxkv.bewhjx.btadpw(36);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					// Only the Scramble route changes value before the remainder is taken, and the
					// XORed value is also the one later passed to ExtensionCheckStep05.
					value ^= (ulong)jbqxkp.btadoh(403);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(404);
				int step = jbqxkv.bewhjx.btadpw(31);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(1075);
					switch (step)
					{
					case -70:
						hash = remainder.ToString(jbqxko.btadoe(16998)).GetHashCode();
						step = -1;
						break;
					case -69:
						if ((hash.ToString() + jbqxko.btadoe(16920)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = -7;
						}
						break;
					case -68:
						step = jbqxjx.dxpmph(68);
						break;
					case -67:
						return;
					default:
						step = jbqxkv.bewhjx.btadpw(31);
						break;
					}
				}
			}
			ExtensionCheckStep05.Run(value, text, context);
		}
	}
}
