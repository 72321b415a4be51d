/*
 * Third link. It repeats the reduce, compare and optional XOR pattern with its own vlqgvg indices,
 * and starts branch from RangeAddress.kusdaz(78). Passing the length check, or failing the range
 * test, leads to tvelec.hubccg. The inner step sequence can instead return a bool from vlqgvg(0).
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
    internal static class tveleb
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool yvhjef(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			seed %= (ulong)tvelid.vlqgvg(1004);
			// Seeds at or above this bound bypass the state machine and go straight to the final
			// call.
			if ((decimal)seed < tvelid.vlqgvg(547)) {
				if (seed % (ulong)tvelid.vlqgvg(995) < (ulong)tvelid.vlqgvg(51)) 
				seed ^= (ulong)tvelid.vlqgvg(1005);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1006);
				int step = tvelid.vlqgvg(40);
				int branch = IronXL.RangeAddress.kusdaz(78);
				
				for(;;) {
					branch ^= tvelid.vlqgvg(1082);
					switch (branch) {
						case -89:
						step = tvelid.vlqgvg(40);
						branch = IronXL.RangeAddress.kusdaz(78);
						continue;

						case -88:
						branch = -11;
						continue;

						case -87:
						switch (step) {
							case 85:
							// digits briefly holds a format string, then the remainder formatted
							// with it. After that, only its length matters.
							digits = AlleNo.Extensions.tvelic.vlqgvd(6395);
							digits = remainder.ToString(digits);
							step = tvelid.vlqgvg(34);
							break;

							case 86:
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(6373)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tvelec.hubccg(seed, key, context);
							step = 4;
							break;

							case 87:
							step = 11;
							break;

							case 88:
							return tvelid.vlqgvg(0) != 0;

							default:
							// Step values that match no case redirect branch and leave step
							// untouched.
							branch = -6;
							continue;
						}
						step ^= tvelid.vlqgvg(38);
						break;

						case -86:
						step ^= tvelid.vlqgvg(38);
						break;
					}
					branch = tvekvf.hhxiko(62);
				}
			}
			
			return AlleNo.Extensions.tvelec.hubccg(seed, key, context);
			
        }	

	}
}
