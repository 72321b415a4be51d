/*
 * Adds the current millisecond to the seed and builds a string from the seed, the key and the
 * seed's hash. It compares that string with a formatted seed, and a match sets a static flag.
 * While the flag is set, the method runs a state machine that can return a fixed boolean;
 * otherwise it hands the key and context to trjkxw.puvebm.
 */
using System;

namespace AlleNo.Extensions
{
	internal static class SeedCheckK
	{
		/// <summary>
		/// Static, so it is shared by every caller; this code only ever sets it to true, so one
		/// match changes every later call.
		/// </summary>
		internal static bool timeMatched;

		internal static bool Verify(ulong seed, string licenseKey, trjkze context)
		{
			string text = default(string);
			// The millisecond runs from 0 to 999, so one incoming seed can give different strings
			// on different calls.
			seed += (ulong)DateTime.Now.Millisecond;
			string text2 = seed.ToString() + string.Format(trjlaz.toqqnl(17170), (object)licenseKey, (object)seed.GetHashCode());
			if (!timeMatched)
			{
				timeMatched = text2 == seed.ToString(trjlaz.toqqnl(17214));
			}
			if (timeMatched)
			{
				int state = trjlba.toqqno(1);
				int step = 7;
				while (true)
				{
					step ^= trjlba.toqqno(1108);
					switch (step)
					{
					case 164:
						state = trjlba.toqqno(1);
						step = 7;
						continue;
					case 165:
						switch (state)
						{
						case 169:
							text = string.Format(trjlaz.toqqnl(17212), (object)seed.GetHashCode());
							state = 2;
							break;
						case 170:
							text.Substring(trjlba.toqqno(0), text.Length - trjlba.toqqno(1));
							state = trjlba.toqqno(7);
							break;
						case 171:
							state = 3;
							break;
						case 172:
							return trjlba.toqqno(1) != 0;
						default:
							step = trjlba.toqqno(7);
							continue;
						}
						state ^= trjlba.toqqno(1113);
						break;
					case 166:
						step = 6;
						continue;
					case 167:
						state ^= trjlba.toqqno(1113);
						break;
					}
					step = trjlba.toqqno(8);
				}
			}
			return trjkxw.puvebm(licenseKey, context);
		}
	}
}
