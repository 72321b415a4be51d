/*
 * Twelfth link, forwarding to tvelel.qkvojr, which adds the clock to the seed. This link reduces
 * the seed, may XOR it, and formats the remainder. It then runs a branch/step machine that
 * forwards after a length test or returns a bool from vlqgvg(0).
 */
using System;
using System.Web;
using System.Linq; 
using System.Runtime.CompilerServices;
using System.Security.AccessControl;

using IronXL;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    internal static class tvelek
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool fdisuk(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			seed %= (ulong)tvelid.vlqgvg(1043);
			// The decimal cast gives the ulong seed and the int bound a common type to compare in.
			if ((decimal)seed < tvelid.vlqgvg(1044)) {
				if (seed % (ulong)tvelid.vlqgvg(753) < (ulong)tvelid.vlqgvg(1045)) 
				seed ^= (ulong)tvelid.vlqgvg(1046);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1047);
				int step = tvelid.vlqgvg(50);
				int branch = 54;
				
				for(;;) {
					branch ^= tvelid.vlqgvg(492);
					switch (branch) {
						case 94:
						switch (step) {
							case 89:
							step = 12;
							break;

							case 90:
							// A null digits counts as empty, so before formatting has happened,
							// only the suffix's own length is tested.
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(6863)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tvelel.qkvojr(seed, key, context);
							step = 9;
							break;

							case 91:
							digits = AlleNo.Extensions.tvelic.vlqgvd(6904);
							digits = remainder.ToString(digits);
							step = tvelid.vlqgvg(48);
							break;

							case 92:
							// Converts the vlqgvg(0) result to bool by testing it against zero.
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = tvelid.vlqgvg(314);
							continue;
						}
						step ^= tvelid.vlqgvg(45);
						break;

						case 95:
						branch = 8;
						continue;

						case 96:
						step = tvelid.vlqgvg(50);
						branch = 54;
						continue;

						case 97:
						step ^= tvelid.vlqgvg(45);
						break;
					}
					branch = tvelid.vlqgvg(40);
				}
			}
			
			return AlleNo.Extensions.tvelel.qkvojr(seed, key, context);
        }

	}
}
