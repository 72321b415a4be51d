/*
 * jlegwx reduces value by a modulus, settles a route among Forward, Scramble and Check in a switch
 * loop and, except on Forward, hashes a formatted remainder and tests its length. It then calls
 * ExtensionCheckStep02 with the current value, text and context, or returns early from the hash
 * loop and makes no further call.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
	internal static class jbqxav
	{
		internal static void jlegwx(ulong value, string text, jbqxis context)
		{
			const int Forward = 1;
			const int Scramble = 2;
			const int Check = 3;
			int hash = default(int);
			value %= (ulong)(long)jbqxkp.btadoh(387);
			int state = jbqxkp.btadoh(0);
			int route = 0;
			while (route == 0)
			{
				// state is XORed with the same key on every pass; a case that assigns state
				// reaches its target only through that XOR.
				state ^= jbqxkp.btadoh(542);
				switch (state)
				{
				case 74:
					if (value >= (ulong)(long)jbqxkp.btadoh(388))
					{
						route = Forward;
					}
					else
					{
						state = 6;
					}
					break;
				case 75:
					state = jbqxkp.btadoh(1);
					break;
				case 76:
					if (value % (ulong)(long)jbqxkp.btadoh(389) >= (ulong)(long)jbqxkp.btadoh(34))
					{
						route = Check;
					}
					else
					{
						state = 7;
					}
					break;
				case 77:
					route = Scramble;
					break;
				default:
					// Unmatched states restart from the initial value, so the loop ends only once
					// some case sets route.
					state = jbqxkp.btadoh(0);
					break;
				}
			}
			if (route != Forward)
			{
				if (route == Scramble)
				{
					value ^= (ulong)jbqxkp.btadoh(390);
				}
				ulong remainder = value % (ulong)(long)jbqxkp.btadoh(391);
				int step = jbqxkp.btadoh(39);
				bool passed = false;
				while (!passed)
				{
					step ^= jbqxkp.btadoh(14);
					switch (step)
					{
					case 75:
						step = 13;
						break;
					case 76:
						if ((hash.ToString() + jbqxko.btadoe(16976)).ToArray().Count() >= jbqxkp.btadoh(6))
						{
							passed = true;
						}
						else
						{
							step = 8;
						}
						break;
					case 77:
						hash = remainder.ToString(jbqxko.btadoe(16968)).GetHashCode();
						step = 10;
						break;
					case 78:
						return;
					default:
						step = jbqxkp.btadoh(39);
						break;
					}
				}
			}
			// ExtensionCheckStep02 receives value after this method's modulus and any Scramble
			// XOR.
			ExtensionCheckStep02.Run(value, text, context);
		}
	}
}
