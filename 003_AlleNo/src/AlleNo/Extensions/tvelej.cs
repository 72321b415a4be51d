/*
 * Eleventh link, calling tvelek.fdisuk. The seed is reduced, compared against a bound, optionally
 * XORed and reduced to a remainder. A state machine started from tvekvf.hhxiko(59) and
 * vlqgvg(1044) then formats that remainder and tests its length, either forwarding or returning a
 * bool from vlqgvg(0).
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
    internal static class tvelej
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool kmikcx(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			// A zero modulus from vlqgvg would throw DivideByZeroException before any branching.
			seed %= (ulong)tvelid.vlqgvg(1039);
			if ((decimal)seed < tvelid.vlqgvg(498)) {
				if (seed % (ulong)tvelid.vlqgvg(1040) < (ulong)tvelid.vlqgvg(1019)) 
				seed ^= (ulong)tvelid.vlqgvg(1041);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1042);
				int step = tvekvf.hhxiko(59);
				int branch = tvelid.vlqgvg(1044);
				
				for(;;) {
					branch ^= tvelid.vlqgvg(22);
					switch (branch) {
						case 94:
						branch = 6;
						continue;

						case 95:
						switch (step) {
							case -90:
							// Count over the rebuilt string equals the length of digits plus the
							// fixed suffix.
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(6744)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tvelek.fdisuk(seed, key, context);
							step = tvekvf.hhxiko(63);
							break;

							case -89:
							digits = AlleNo.Extensions.tvelic.vlqgvd(6730);
							digits = remainder.ToString(digits);
							step = -3;
							break;

							case -88:
							step = -13;
							break;

							case -87:
							return tvelid.vlqgvg(0) != 0;

							default:
							// Step values that match no case send branch elsewhere without
							// touching step.
							branch = 56;
							continue;
						}
						step ^= tvelid.vlqgvg(1081);
						break;

						case 96:
						step = tvekvf.hhxiko(59);
						branch = tvelid.vlqgvg(1044);
						continue;

						case 97:
						step ^= tvelid.vlqgvg(1081);
						break;
					}
					// Shared reset for the outer cases that end with break.
					branch = tvelid.vlqgvg(30);
				}
			}
			
			return AlleNo.Extensions.tvelek.fdisuk(seed, key, context);
        }

	}
}
