/*
 * Reduces value by a modulus, then runs a switch loop that settles on one of three routes:
 * Forward, Scramble or Check. Forward goes straight on. Scramble XORs value with a key and Check
 * leaves it as it is, and both then run a second loop that hashes a remainder of value and tests
 * how long its text form is. Passing that test, or taking Forward, calls ExtensionCheckStep03 with
 * the current value; the loop's returning case stops the run in this step.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class ExtensionCheckStep02
	{
		internal static void Run(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			// Every later comparison in this step uses the reduced value, and a modulus of zero
			// would throw DivideByZeroException here, before any routing happens.
			value %= (ulong)(long)jbqxkp.btadoh(392);
			int state = jbqxku.btadpj(45);
			int route = 0;
			while (route == 0)
			{
				state ^= jbqxkp.btadoh(553);
				switch (state)
				{
				case -69:
					if (value % (ulong)(long)jbqxkp.btadoh(394) >= (ulong)(long)jbqxkp.btadoh(39))
					{
						route = Check;
					}
					else
					{
						state = -10;
					}
					break;
				case -68:
					state = -12;
					break;
				case -67:
					if (value >= (ulong)(long)jbqxkp.btadoh(393))
					{
						route = Forward;
					}
					else
					{
						state = jbqxkv.bewhjx.btadpw(35);
					}
					break;
				case -66:
					route = Scramble;
					break;
				default:
					state = jbqxku.btadpj(45);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(395);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(396);
				int step = jbqxjx.dxpmph(75);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(64);
					switch (step)
					{
					case -62:
						hash = remainder.ToString(jbqxko.btadoe(16962)).GetHashCode();
						step = jbqxjx.dxpmph(74);
						break;
					case -61:
						step = -126;
						break;
					case -60:
						if ((hash.ToString() + jbqxko.btadoe(16964)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = -124;
						}
						break;
					case -59:
						// Returning here means ExtensionCheckStep03 is never called on this path.
						return;
					default:
						step = jbqxjx.dxpmph(75);
						break;
					}
				}
			}
			ExtensionCheckStep03.Run(value, text, context);
		}
	}
}
