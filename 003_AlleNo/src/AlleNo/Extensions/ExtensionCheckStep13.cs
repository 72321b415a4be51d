/*
 * Reduces value by a modulus, settles Forward, Scramble or Check in a switch loop and, except on
 * Forward, runs a hash-length loop. It then calls ExtensionCheckStep14 with value, text and
 * context, unless that loop returns.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep13
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(442);
			int state = jbqxkp.btadoh(40);
			int route = 0;
			while (route == 0)
			{
				// The key XORed into state on each pass decides which case label the current state
				// maps to.
				state ^= jbqxkp.btadoh(553);
				switch (state)
				{
				case 63:
					if (value % (ulong)(long)jbqxkp.btadoh(444) >= (ulong)(long)jbqxkp.btadoh(39))
					{
						route = Check;
					}
					else
					{
						state = 10;
					}
					break;
				case 64:
					state = jbqxkp.btadoh(19);
					break;
				case 65:
					if (value >= (ulong)(long)jbqxkp.btadoh(443))
					{
						route = Forward;
					}
					else
					{
						state = 119;
					}
					break;
				case 66:
					route = Scramble;
					break;
				default:
					state = jbqxkp.btadoh(40);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(445);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(446);
				int step = jbqxkp.btadoh(8);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(28);
					switch (step)
					{
					case 68:
						step = 7;
						break;
					case 69:
						// hash is 0 until the hashing case has run, so if this check comes first
						// it measures "0" joined with the suffix.
						if ((hash.ToString() + jbqxko.btadoe(16898)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = 4;
						}
						break;
					case 70:
						hash = remainder.ToString(jbqxko.btadoe(16953)).GetHashCode();
						step = 6;
						break;
					case 71:
						return;
					default:
						step = jbqxkp.btadoh(8);
						break;
					}
				}
			}
			// On the Forward route this call is reached directly, with value changed only by the
			// modulus above.
			ExtensionCheckStep14.Run(value, text, context);
		}
	}
}
