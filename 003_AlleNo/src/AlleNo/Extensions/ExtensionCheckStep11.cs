/*
 * Reduces value and routes it to Forward, Scramble or Check in a switch loop. On Scramble or Check
 * it runs a loop that formats and hashes a remainder, then compares the hash text's length with a
 * minimum. value then goes to ExtensionCheckStep12, unless that loop returns.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep11
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			// This modulus runs before routing, so each threshold test below sees a value less
			// than the modulus.
			value %= (ulong)(long)jbqxkp.btadoh(433);
			int state = jbqxkv.bewhjx.btadpw(31);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(498);
				switch (state)
				{
				case -64:
					if (value % (ulong)(long)jbqxkp.btadoh(435) >= (ulong)(long)jbqxkp.btadoh(6))
					{
						route = Check;
					}
					else
					{
						state = -4;
					}
					break;
				case -63:
					if (value >= (ulong)(long)jbqxkp.btadoh(434))
					{
						route = Forward;
					}
					else
					{
						state = jbqxju.kigwrq(60);
					}
					break;
				case -62:
					state = -3;
					break;
				case -61:
					route = Scramble;
					break;
				default:
					state = jbqxkv.bewhjx.btadpw(31);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(436);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(437);
				int step = jbqxju.kigwrq(60);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(28);
					switch (step)
					{
					case -70:
						if ((hash.ToString() + jbqxko.btadoe(17005)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							// When the length test fails, step is reassigned and the loop goes on.
							// Another case is then taken, which may be the returning one.
							step = jbqxkv.bewhjx.btadpw(31);
						}
						break;
					case -69:
						step = -8;
						break;
					case -68:
						hash = remainder.ToString(jbqxko.btadoe(16996)).GetHashCode();
						step = -7;
						break;
					case -67:
						return;
					default:
						step = jbqxju.kigwrq(60);
						break;
					}
				}
			}
			// text and context reach ExtensionCheckStep12 exactly as this step received them.
			ExtensionCheckStep12.Run(value, text, context);
		}
	}
}
