/*
 * Sixth link, forwarding to tvelef.fyjgvr. The seed is reduced modulo a vlqgvg value, compared,
 * optionally XORed, and turned into a remainder. That remainder's formatted text feeds a length
 * check inside a state machine started from WorkSheet.odpxkg(51) and branch 3.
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
    internal static class tvelee
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool mdxylg(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			seed %= (ulong)tvelid.vlqgvg(1017);
			if ((decimal)seed < tvelid.vlqgvg(1018)) {
				if (seed % (ulong)tvelid.vlqgvg(1019) < (ulong)tvelid.vlqgvg(1020)) 
				seed ^= (ulong)tvelid.vlqgvg(1021);
				// remainder is computed once and read only when step reaches the formatting case.
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1022);
				int step = IronXL.WorkSheet.odpxkg(51);
				int branch = 3;
				
				for(;;) {
					branch ^= tvelid.vlqgvg(22);
					switch (branch) {
						case 88:
						step = IronXL.WorkSheet.odpxkg(51);
						branch = 3;
						continue;

						case 89:
						switch (step) {
							case -92:
							// If the formatting case has not run yet, a null digits counts as
							// empty in string.Concat.
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(6933)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tvelef.fyjgvr(seed, key, context);
							step = IronXL.WorkSheet.odpxkg(55);
							break;

							case -91:
							step = -4;
							break;

							case -90:
							digits = AlleNo.Extensions.tvelic.vlqgvd(6918);
							digits = remainder.ToString(digits);
							step = -3;
							break;

							case -89:
							// Comparing with zero turns the int into the method's bool result.
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = 0;
							continue;
						}
						step ^= tvelid.vlqgvg(1080);
						break;

						case 90:
						branch = tvelid.vlqgvg(5);
						continue;

						case 91:
						step ^= tvelid.vlqgvg(1080);
						break;
					}
					branch = tvelid.vlqgvg(1);
				}
			}
			
			return AlleNo.Extensions.tvelef.fyjgvr(seed, key, context);
			
        }	

	}
}
