/*
 * Reduces value, runs a routing loop to pick Forward, Scramble or Check, and for the latter two
 * hashes a formatted remainder and checks its length. value then continues to ExtensionCheckStep15
 * unless the returning case is reached.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep14
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(447);
			int state = jbqxkv.bewhjx.btadpw(35);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(503);
				switch (state)
				{
				case -68:
					// The remainder is compared with a threshold; failing it moves state on rather
					// than ending the loop.
					if (value % (ulong)(long)jbqxkp.btadoh(449) >= (ulong)(long)jbqxkp.btadoh(7))
					{
						route = Check;
					}
					else
					{
						state = -14;
					}
					break;
				case -67:
					state = -16;
					break;
				case -66:
					if (value >= (ulong)(long)jbqxkp.btadoh(448))
					{
						route = Forward;
					}
					else
					{
						state = -15;
					}
					break;
				case -65:
					route = Scramble;
					break;
				default:
					state = jbqxkv.bewhjx.btadpw(35);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					// Scramble is the only route that rewrites value, by XOR, before the remainder
					// is taken.
					value ^= (ulong)jbqxkp.btadoh(450);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(451);
				int step = jbqxkp.btadoh(30);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(14);
					switch (step)
					{
					case 64:
						step = jbqxkp.btadoh(4);
						break;
					case 65:
						// An invalid format string for ulong would throw FormatException here and
						// stop the run.
						hash = remainder.ToString(jbqxko.btadoe(16949)).GetHashCode();
						step = 4;
						break;
					case 66:
						if ((hash.ToString() + jbqxko.btadoe(16951)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = 5;
						}
						break;
					case 67:
						return;
					default:
						step = jbqxkp.btadoh(30);
						break;
					}
				}
			}
			ExtensionCheckStep15.Run(value, text, context);
		}
	}
}
