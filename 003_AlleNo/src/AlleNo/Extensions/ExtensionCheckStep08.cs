/*
 * Reduces value, settles a route in a switch loop, and for Scramble or Check hashes a remainder of
 * value and checks the length of the hash text. The possibly XORed value is then given to
 * ExtensionCheckStep09, unless the loop returns.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep08
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(419);
			int state = jbqxkp.btadoh(8);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(1075);
				switch (state)
				{
				case 65:
					if (value >= (ulong)(long)jbqxkp.btadoh(420))
					{
						route = Forward;
					}
					else
					{
						state = 7;
					}
					break;
				case 66:
					state = 6;
					break;
				case 67:
					// The Check route depends on the remainder of the reduced value by a second
					// number. For instance, a value of 20 with a divisor of 7 gives 6, which is
					// then compared with the threshold.
					if (value % (ulong)(long)jbqxkp.btadoh(13) >= (ulong)(long)jbqxkp.btadoh(34))
					{
						route = Check;
					}
					else
					{
						state = 0;
					}
					break;
				case 68:
					route = Scramble;
					break;
				default:
					state = jbqxkp.btadoh(8);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(421);
				}
				// remainder, not value itself, is what gets formatted and hashed below, while
				// value keeps any XOR for the next step.
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(422);
				int step = jbqxkp.btadoh(39);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(547);
					switch (step)
					{
					case 64:
						if ((hash.ToString() + jbqxko.btadoe(17360)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = jbqxkp.btadoh(34);
						}
						break;
					case 65:
						step = 8;
						break;
					case 66:
						hash = remainder.ToString(jbqxko.btadoe(17352)).GetHashCode();
						step = 9;
						break;
					case 67:
						return;
					default:
						step = jbqxkp.btadoh(39);
						break;
					}
				}
			}
			ExtensionCheckStep09.Run(value, text, context);
		}
	}
}
