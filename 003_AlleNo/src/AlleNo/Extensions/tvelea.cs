/*
 * Second link of the chain. The seed from tveldz is reduced again and may be XORed, and its
 * remainder drives a branch/step state machine. It exits either by calling tveleb.yvhjef with the
 * altered seed and the unchanged key and context, or by returning a bool built from vlqgvg(0).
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
    internal static class tvelea
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool idojqn(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			seed %= (ulong)tvelid.vlqgvg(999);
			if ((decimal)seed < tvelid.vlqgvg(1000)) {
				// The XOR applies only when the seed's residue is under the threshold. It also
				// changes the seed that is forwarded later.
				if (seed % (ulong)tvelid.vlqgvg(61) < (ulong)tvelid.vlqgvg(1001)) 
				seed ^= (ulong)tvelid.vlqgvg(1002);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1003);
				int step = tvelid.vlqgvg(30);
				int branch = 11;
				
				for(;;) {
					branch ^= tvelid.vlqgvg(492);
					switch (branch) {
						case 89:
						step = tvelid.vlqgvg(30);
						branch = 11;
						continue;

						case 90:
						branch = 13;
						continue;

						case 91:
						switch (step) {
							case 94:
							// ToArray followed by Concat rebuilds the same string, so Count is
							// just its length. A digits that is still null counts as empty.
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(6353)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tveleb.yvhjef(seed, key, context);
							step = 57;
							break;

							case 95:
							digits = AlleNo.Extensions.tvelic.vlqgvd(6338);
							digits = remainder.ToString(digits);
							step = tvelid.vlqgvg(4);
							break;

							case 96:
							step = 56;
							break;

							case 97:
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = 14;
							continue;
						}
						step ^= tvelid.vlqgvg(22);
						break;

						case 92:
						step ^= tvelid.vlqgvg(22);
						break;
					}
					branch = tvelid.vlqgvg(49);
				}
			}
			
			return AlleNo.Extensions.tveleb.yvhjef(seed, key, context);
			
        }	

	}
}
