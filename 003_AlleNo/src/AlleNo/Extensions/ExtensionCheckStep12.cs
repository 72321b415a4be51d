/*
 * Reduces value, chooses a route in a switch loop and, for any route but Forward, hashes a
 * remainder of value and checks the hash text's length. It continues to ExtensionCheckStep13 with
 * the current value, or stops if the loop's returning case runs.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep12
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(438);
			int state = jbqxkp.btadoh(1077);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(498);
				switch (state)
				{
				case 70:
					// This case sets no route; it only sends state on to another case for the next
					// pass.
					state = jbqxkp.btadoh(1074);
					break;
				case 71:
					if (value % (ulong)(long)jbqxkp.btadoh(440) >= (ulong)(long)jbqxkp.btadoh(30))
					{
						route = Check;
					}
					else
					{
						state = 118;
					}
					break;
				case 72:
					if (value >= (ulong)(long)jbqxkp.btadoh(439))
					{
						route = Forward;
					}
					else
					{
						state = 120;
					}
					break;
				case 73:
					route = Scramble;
					break;
				default:
					state = jbqxkp.btadoh(1077);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(441);
				}
				// The remainder taken here is formatted and hashed below, while value itself is
				// what goes on to ExtensionCheckStep13.
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(168);
				int step = jbqxkp.btadoh(1079);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(64);
					switch (step)
					{
					case 61:
						hash = remainder.ToString(jbqxko.btadoe(16927)).GetHashCode();
						step = jbqxkp.btadoh(513);
						break;
					case 62:
						step = 127;
						break;
					case 63:
						if ((hash.ToString() + jbqxko.btadoe(16913)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = 1;
						}
						break;
					case 64:
						// Returning here ends the run, so ExtensionCheckStep13 and the later steps
						// are not called.
						return;
					default:
						step = jbqxkp.btadoh(1079);
						break;
					}
				}
			}
			ExtensionCheckStep13.Run(value, text, context);
		}
	}
}
