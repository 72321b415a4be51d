/*
 * Reduces value, picks a route in a switch loop and, for Scramble or Check, runs a hash-length
 * loop. It then calls jbqxbk.ekbdam with value, text and context instead of another numbered step.
 * If the hash loop returns, that call is skipped.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep15
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(452);
			int state = jbqxkp.btadoh(30);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(13);
				switch (state)
				{
				case 70:
					state = 6;
					break;
				case 71:
					// Forward goes straight to jbqxbk.ekbdam with the reduced value, without the
					// XOR or the hash loop.
					if (value >= (ulong)(long)jbqxkp.btadoh(453))
					{
						route = Forward;
					}
					else
					{
						state = 8;
					}
					break;
				case 72:
					if (value % (ulong)(long)jbqxkp.btadoh(454) >= (ulong)(long)jbqxkp.btadoh(40))
					{
						route = Check;
					}
					else
					{
						state = jbqxkp.btadoh(40);
					}
					break;
				case 73:
					route = Scramble;
					break;
				default:
					state = jbqxkp.btadoh(30);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(455);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(456);
				int step = jbqxkp.btadoh(48);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(547);
					switch (step)
					{
					case 69:
						if ((hash.ToString() + jbqxko.btadoe(16935)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							// A failed length test sends step elsewhere, and the loop runs until
							// passed is set or the returning case is hit.
							step = jbqxkp.btadoh(1);
						}
						break;
					case 70:
						hash = remainder.ToString(jbqxko.btadoe(17374)).GetHashCode();
						step = 12;
						break;
					case 71:
						step = 14;
						break;
					case 72:
						return;
					default:
						step = jbqxkp.btadoh(48);
						break;
					}
				}
			}
			// value here has gone through this step's modulus and, on Scramble, its XOR; text and
			// context are unchanged.
			jbqxbk.ekbdam(value, text, context);
		}
	}
}
