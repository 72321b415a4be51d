/*
 * Seventh link, leading to tveleg.kskpcp. It follows the same pattern: modulo, range test,
 * optional XOR, remainder, then a state machine. In that machine branch picks an outer case, and
 * step picks the inner action: formatting, length testing, moving on, or returning a bool from
 * vlqgvg(0).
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
    internal static class tvelef
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool fyjgvr(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			seed %= (ulong)tvelid.vlqgvg(1023);
			if ((decimal)seed < tvelid.vlqgvg(512)) {
				if (seed % (ulong)tvelid.vlqgvg(1024) < (ulong)tvelid.vlqgvg(502)) 
				seed ^= (ulong)tvelid.vlqgvg(1025);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1026);
				int step = tvekvf.hhxiko(61);
				// branch is XORed before the first switch reads it; -15 on its own matches no case
				// label.
				int branch = -15;
				
				for(;;) {
					branch ^= tvelid.vlqgvg(22);
					switch (branch) {
						case -90:
						switch (step) {
							case -88:
							digits = AlleNo.Extensions.tvelic.vlqgvd(6975);
							digits = remainder.ToString(digits);
							step = -12;
							break;

							case -87:
							step = -9;
							break;

							case -86:
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(6969)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tveleg.kskpcp(seed, key, context);
							// The next step comes from RangeAddress.kusdaz(83), and the XOR after
							// the inner switch then adjusts it.
							step = IronXL.RangeAddress.kusdaz(83);
							break;

							case -85:
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = IronXL.RangeAddress.kusdaz(85);
							continue;
						}
						step ^= tvelid.vlqgvg(37);
						break;

						case -89:
						branch = -1;
						continue;

						case -88:
						step = tvekvf.hhxiko(61);
						branch = -15;
						continue;

						case -87:
						step ^= tvelid.vlqgvg(37);
						break;
					}
					branch = IronXL.WorkSheet.odpxkg(55);
				}
			}
			
			// The loop has no exit other than return, so this line is reached only when the range
			// test fails.
			return AlleNo.Extensions.tveleg.kskpcp(seed, key, context);
			
        }	

	}
}
