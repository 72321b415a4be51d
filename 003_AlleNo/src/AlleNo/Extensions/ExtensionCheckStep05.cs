/*
 * Reduces value and routes it through a switch loop to Forward, Scramble or Check, then passes it
 * to ExtensionCheckStep06. The Scramble and Check routes first run a loop that hashes a formatted
 * remainder. Here the length check is listed ahead of the hashing case, but the order actually
 * taken depends on the step values produced by the XOR, not on the listing.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep05
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(405);
			int state = jbqxkp.btadoh(987);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(549);
				switch (state)
				{
				case 76:
					state = jbqxkp.btadoh(580);
					break;
				case 77:
					if (value % (ulong)(long)jbqxkp.btadoh(407) >= (ulong)(long)jbqxkp.btadoh(34))
					{
						route = Check;
					}
					else
					{
						state = 113;
					}
					break;
				case 78:
					if (value >= (ulong)(long)jbqxkp.btadoh(406))
					{
						route = Forward;
					}
					else
					{
						state = 115;
					}
					break;
				case 79:
					route = Scramble;
					break;
				default:
					state = jbqxkp.btadoh(987);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(408);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(96);
				int step = jbqxju.kigwrq(56);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(64);
					switch (step)
					{
					case -66:
						step = -1;
						break;
					case -65:
						// hash starts at 0, so if this case runs before the hashing case it tests
						// "0" plus the suffix. A hash of -12345 would instead give six characters
						// before the suffix.
						if ((hash.ToString() + jbqxko.btadoe(16905)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = -128;
						}
						break;
					case -64:
						hash = remainder.ToString(jbqxko.btadoe(16896)).GetHashCode();
						step = jbqxkv.bewhjx.btadpw(31);
						break;
					case -63:
						return;
					default:
						step = jbqxju.kigwrq(56);
						break;
					}
				}
			}
			ExtensionCheckStep06.Run(value, text, context);
		}
	}
}
