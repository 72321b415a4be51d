/*
 * Follows the same reduce, optional mix and remainder pattern as the stages before it, with its
 * own constants. Its state machine ends either in SeedCheckI with the updated seed or in a fixed
 * boolean return. A seed at or above the bound is passed to SeedCheckI directly.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class SeedCheckH
	{
		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			seed %= (ulong)(long)trjlba.toqqno(574);
			// The decimal comparison keeps a negative bound from turning into a huge unsigned one.
			if ((decimal)seed < trjlba.toqqno(546))
			{
				if (seed % (ulong)(long)trjlba.toqqno(575) < (ulong)(long)trjlba.toqqno(576))
				{
					seed ^= (ulong)trjlba.toqqno(577);
				}
				ulong number = seed % (ulong)(long)trjlba.toqqno(578);
				int state = trjlba.toqqno(37);
				int step = trjlba.toqqno(1020);
				while (true)
				{
					step ^= trjlba.toqqno(541);
					switch (step)
					{
					case 170:
						step = 53;
						continue;
					case 171:
						state = trjlba.toqqno(37);
						step = trjlba.toqqno(1020);
						continue;
					case 172:
						switch (state)
						{
						case 172:
							state = 10;
							break;
						case 173:
							// text stays null until this case runs, and null plus a suffix is just
							// the suffix.
							text = number.ToString(trjlaz.toqqnl(17592));
							state = trjlba.toqqno(18);
							break;
						case 174:
							if ((text + trjlaz.toqqnl(17590)).ToArray().Count() >= trjlba.toqqno(6))
							{
								return SeedCheckI.Verify(seed, licenseKey, context);
							}
							state = 9;
							break;
						case 175:
							return trjlba.toqqno(0) != 0;
						default:
							step = 52;
							continue;
						}
						state ^= trjlba.toqqno(1114);
						break;
					case 173:
						state ^= trjlba.toqqno(1114);
						break;
					}
					step = trjlba.toqqno(15);
				}
			}
			return SeedCheckI.Verify(seed, licenseKey, context);
		}
	}
}
