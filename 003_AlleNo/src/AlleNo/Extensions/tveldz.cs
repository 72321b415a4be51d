/*
 * Reduces the seed modulo a value from tvelid.vlqgvg. If the result is in range, a state machine
 * runs before seed, key and context go on to tvelea.idojqn; out-of-range seeds are forwarded at
 * once. The machine either forwards after a length test on formatted digits or returns a bool
 * built from vlqgvg(0).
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
    internal static class tveldz
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool npkvke(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			// If vlqgvg returns zero here, the modulo throws DivideByZeroException.
			seed %= (ulong)tvelid.vlqgvg(994);
			// The decimal cast gives the ulong seed and the int from vlqgvg a common type to
			// compare in.
			if ((decimal)seed < tvelid.vlqgvg(995)) {
				if (seed % (ulong)tvelid.vlqgvg(996) < (ulong)tvelid.vlqgvg(514)) 
				seed ^= (ulong)tvelid.vlqgvg(997);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(998);
				int step = tvekvf.hhxiko(62);
				int branch = 59;
				
				for(;;) {
					// Cases that end in continue skip the branch reassignment at the loop's end.
					// Those that end in break reach it.
					branch ^= tvelid.vlqgvg(27);
					switch (branch) {
						case 94:
						branch = 4;
						continue;

						case 95:
						switch (step) {
							case -88:
							step = -11;
							break;

							case -87:
							digits = AlleNo.Extensions.tvelic.vlqgvd(6159);
							digits = remainder.ToString(digits);
							step = -9;
							break;

							case -86:
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(6153)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tvelea.idojqn(seed, key, context);
							step = -10;
							break;

							case -85:
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = tvelid.vlqgvg(21);
							continue;
						}
						step ^= tvelid.vlqgvg(1082);
						break;

						case 96:
						step = tvekvf.hhxiko(62);
						branch = 59;
						continue;

						case 97:
						step ^= tvelid.vlqgvg(1082);
						break;
					}
					branch = tvelid.vlqgvg(8);
				}
			}
			
			return AlleNo.Extensions.tvelea.idojqn(seed, key, context);
			
        }	

	}
}
