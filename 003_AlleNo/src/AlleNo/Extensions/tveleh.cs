/*
 * Ninth link, handing off to tvelei.lstmjn. Seeds that pass the range test enter a branch/step
 * machine started from RangeAddress.kusdaz(78) and branch 4. Its inner cases format the remainder,
 * test the length of digits joined with a fixed string, advance step, or return a bool from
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
    internal static class tveleh
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool sfeole(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			seed %= (ulong)tvelid.vlqgvg(1030);
			if ((decimal)seed < tvelid.vlqgvg(1031)) {
				// A residue below the threshold triggers the XOR, which also alters the seed
				// handed to the next link.
				if (seed % (ulong)tvelid.vlqgvg(18) < (ulong)tvelid.vlqgvg(542)) 
				seed ^= (ulong)tvelid.vlqgvg(1032);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1033);
				int step = IronXL.RangeAddress.kusdaz(78);
				int branch = 4;
				
				for(;;) {
					branch ^= tvelid.vlqgvg(1081);
					switch (branch) {
						case 92:
						switch (step) {
							case -86:
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(7144)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tvelei.lstmjn(seed, key, context);
							step = -10;
							break;

							case -85:
							step = -16;
							break;

							case -84:
							digits = AlleNo.Extensions.tvelic.vlqgvd(7066);
							digits = remainder.ToString(digits);
							// Here the next step comes from mdywpx(79) rather than a literal, and
							// the shared XOR below then applies.
							step = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
							break;

							case -83:
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = 6;
							continue;
						}
						step ^= tvelid.vlqgvg(1081);
						break;

						case 93:
						step = IronXL.RangeAddress.kusdaz(78);
						branch = 4;
						continue;

						case 94:
						branch = 5;
						continue;

						case 95:
						step ^= tvelid.vlqgvg(1081);
						break;
					}
					// Outer cases that end in break reset branch from vlqgvg(30) before the next
					// XOR.
					branch = tvelid.vlqgvg(30);
				}
			}
			
			return AlleNo.Extensions.tvelei.lstmjn(seed, key, context);
        }

	}
}
