/*
 * Tenth link, forwarding to tvelej.kmikcx. Like the other links, it reduces the seed, optionally
 * XORs it, formats a remainder and runs a state machine. One outer case resets both step and
 * branch to their starting values.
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
    internal static class tvelei
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool lstmjn(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			seed %= (ulong)tvelid.vlqgvg(1034);
			// Seeds at or above the vlqgvg(16) bound skip straight to the final forward.
			if ((decimal)seed < tvelid.vlqgvg(16)) {
				if (seed % (ulong)tvelid.vlqgvg(1035) < (ulong)tvelid.vlqgvg(1036)) 
				seed ^= (ulong)tvelid.vlqgvg(1037);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1038);
				int step = tvelid.vlqgvg(49);
				int branch = IronXL.RangeAddress.kusdaz(83);
				
				for(;;) {
					branch ^= tvelid.vlqgvg(1082);
					switch (branch) {
						case -91:
						step = tvelid.vlqgvg(49);
						branch = IronXL.RangeAddress.kusdaz(83);
						continue;

						case -90:
						branch = -5;
						continue;

						case -89:
						switch (step) {
							case 88:
							step = tvelid.vlqgvg(33);
							break;

							case 89:
							digits = AlleNo.Extensions.tvelic.vlqgvd(7088);
							// Formats remainder with the format string just loaded into digits.
							digits = remainder.ToString(digits);
							step = 15;
							break;

							case 90:
							// Passing the length threshold forwards the reduced seed; otherwise
							// step advances to the next state.
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(7090)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tvelej.kmikcx(seed, key, context);
							step = 14;
							break;

							case 91:
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = -8;
							continue;
						}
						step ^= tvelid.vlqgvg(45);
						break;

						case -88:
						step ^= tvelid.vlqgvg(45);
						break;
					}
					branch = IronXL.WorkSheet.odpxkg(56);
				}
			}
			
			return AlleNo.Extensions.tvelej.kmikcx(seed, key, context);
        }

	}
}
