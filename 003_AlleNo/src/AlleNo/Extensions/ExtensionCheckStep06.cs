/*
 * Applies one more modulus-and-route pass to value and continues with ExtensionCheckStep07. text
 * and context are handed on without being read here. The hash loop either sets passed and falls
 * through to that call, or returns and ends the run.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep06
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			// The reduced value is what every comparison below sees and what is passed on if no
			// XOR follows.
			value %= (ulong)(long)jbqxkp.btadoh(409);
			int state = jbqxkp.btadoh(33);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(503);
				switch (state)
				{
				case 64:
					if (value >= (ulong)(long)jbqxkp.btadoh(410))
					{
						route = Forward;
					}
					else
					{
						state = jbqxkp.btadoh(49);
					}
					break;
				case 65:
					if (value % (ulong)(long)jbqxkp.btadoh(411) >= (ulong)(long)jbqxkp.btadoh(39))
					{
						route = Check;
					}
					else
					{
						state = 14;
					}
					break;
				case 66:
					state = 15;
					break;
				case 67:
					route = Scramble;
					break;
				default:
					state = jbqxkp.btadoh(33);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					// The XOR is applied after the modulus, so the Scramble result is not bounded
					// by the modulus taken above.
					value ^= (ulong)jbqxkp.btadoh(412);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(413);
				int step = jbqxjx.dxpmph(75);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(14);
					switch (step)
					{
					case -61:
						if ((hash.ToString() + jbqxko.btadoe(16955)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = -128;
						}
						break;
					case -60:
						step = -126;
						break;
					case -59:
						// ToString with a format string throws FormatException if the format is
						// not valid for ulong. string.GetHashCode can also differ between
						// processes on runtimes that randomize string hashing, so hash is only
						// meaningful within one run.
						hash = remainder.ToString(jbqxko.btadoe(16947)).GetHashCode();
						step = -123;
						break;
					case -58:
						return;
					default:
						step = jbqxjx.dxpmph(75);
						break;
					}
				}
			}
			ExtensionCheckStep07.Run(value, text, context);
		}
	}
}
