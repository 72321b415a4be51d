/*
 * Fourth link, calling tveled.jyhidl. The seed is brought into range, may be XORed, and its
 * remainder is formatted. The length of that text joined with a fixed string decides whether to
 * forward; other step states lead to a bool from vlqgvg(0).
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
    internal static class tvelec
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool hubccg(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			// Each link reduces the seed again by its own modulus, so the forwarded seed changes
			// from link to link.
			seed %= (ulong)tvelid.vlqgvg(1007);
			if ((decimal)seed < tvelid.vlqgvg(124)) {
				if (seed % (ulong)tvelid.vlqgvg(1008) < (ulong)tvelid.vlqgvg(1009)) 
				seed ^= (ulong)tvelid.vlqgvg(1010);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1011);
				int step = tvelid.vlqgvg(8);
				int branch = tvelid.vlqgvg(21);
				
				for(;;) {
					// A value assigned to branch before continue is XORed again here before the
					// switch reads it.
					branch ^= tvelid.vlqgvg(1081);
					switch (branch) {
						case 94:
						switch (step) {
							case 90:
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(6285)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tveled.jyhidl(seed, key, context);
							step = 3;
							break;

							case 91:
							digits = AlleNo.Extensions.tvelic.vlqgvd(6334);
							digits = remainder.ToString(digits);
							step = 4;
							break;

							case 92:
							step = 2;
							break;

							case 93:
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = 59;
							continue;
						}
						// This XOR runs after each inner action that ends in break, so step
						// advances before the next pass.
						step ^= tvelid.vlqgvg(37);
						break;

						case 95:
						branch = 4;
						continue;

						case 96:
						step = tvelid.vlqgvg(8);
						branch = tvelid.vlqgvg(21);
						continue;

						case 97:
						step ^= tvelid.vlqgvg(37);
						break;
					}
					branch = tvelid.vlqgvg(8);
				}
			}
			
			return AlleNo.Extensions.tveled.jyhidl(seed, key, context);
			
        }	

	}
}
