/*
 * Reduces value by a modulus and runs a switch loop until one of Forward, Scramble or Check is
 * chosen. For the last two it hashes a formatted remainder and tests the hash text's length before
 * handing value, text and context to ExtensionCheckStep10; its returning case ends the run
 * instead.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep09
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(423);
			int state = jbqxhf.pwtytw.bqxskk(67);
			int route = 0;
			while (route == 0)
			{
				// Each pass XORs state with this key before the switch, so assigning state in a
				// case only chooses the next case after that XOR.
				state ^= jbqxkp.btadoh(503);
				switch (state)
				{
				case -63:
					if (value >= (ulong)(long)jbqxkp.btadoh(424))
					{
						route = Forward;
					}
					else
					{
						state = jbqxjx.dxpmph(70);
					}
					break;
				case -62:
					if (value % (ulong)(long)jbqxkp.btadoh(425) >= (ulong)(long)jbqxkp.btadoh(7))
					{
						route = Check;
					}
					else
					{
						state = -119;
					}
					break;
				case -61:
					state = -114;
					break;
				case -60:
					route = Scramble;
					break;
				default:
					state = jbqxhf.pwtytw.bqxskk(67);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(426);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(427);
				int step = jbqxkp.btadoh(19);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(28);
					switch (step)
					{
					case 75:
						hash = remainder.ToString(jbqxko.btadoe(17347)).GetHashCode();
						step = 15;
						break;
					case 76:
						// ToArray().Count() counts the characters of the joined string, the same
						// as its Length, and passed is set once that count reaches the looked-up
						// minimum.
						if ((hash.ToString() + jbqxko.btadoe(17349)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = 13;
						}
						break;
					case 77:
						step = jbqxkp.btadoh(50);
						break;
					case 78:
						return;
					default:
						step = jbqxkp.btadoh(19);
						break;
					}
				}
			}
			// The value passed on carries both this step's modulus and, on Scramble, its XOR.
			ExtensionCheckStep10.Run(value, text, context);
		}
	}
}
