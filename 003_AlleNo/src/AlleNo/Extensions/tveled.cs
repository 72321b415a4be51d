/*
 * Fifth link. It reduces and possibly XORs the seed, then runs the branch/step machine started
 * from tvekvf.hhxiko(58) and vlqgvg(34). It forwards to tvelee.mdxylg after a successful length
 * test or when the range test fails; otherwise it may return a bool from vlqgvg(0).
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
    internal static class tveled
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool jyhidl(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			seed %= (ulong)tvelid.vlqgvg(1012);
			if ((decimal)seed < tvelid.vlqgvg(59)) {
				// The residue test against vlqgvg(1013) decides whether the XOR with vlqgvg(1015)
				// is applied.
				if (seed % (ulong)tvelid.vlqgvg(1013) < (ulong)tvelid.vlqgvg(1014)) 
				seed ^= (ulong)tvelid.vlqgvg(1015);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1016);
				int step = tvekvf.hhxiko(58);
				int branch = tvelid.vlqgvg(34);
				
				for(;;) {
					branch ^= tvelid.vlqgvg(492);
					switch (branch) {
						case 90:
						switch (step) {
							case -91:
							digits = AlleNo.Extensions.tvelic.vlqgvd(6999);
							// remainder is formatted with the string loaded just before. Only the
							// length of the result is used below.
							digits = remainder.ToString(digits);
							step = -6;
							break;

							case -90:
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(6993)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tvelee.mdxylg(seed, key, context);
							step = -12;
							break;

							case -89:
							// Here step comes from WorkSheet.odpxkg rather than a literal, and the
							// shared XOR below then adjusts it.
							step = IronXL.WorkSheet.odpxkg(49);
							break;

							case -88:
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = 11;
							continue;
						}
						step ^= tvelid.vlqgvg(38);
						break;

						case 91:
						branch = 12;
						continue;

						case 92:
						step = tvekvf.hhxiko(58);
						branch = tvelid.vlqgvg(34);
						continue;

						case 93:
						step ^= tvelid.vlqgvg(38);
						break;
					}
					branch = tvelid.vlqgvg(33);
				}
			}
			
			return AlleNo.Extensions.tvelee.mdxylg(seed, key, context);
			
        }	

	}
}
