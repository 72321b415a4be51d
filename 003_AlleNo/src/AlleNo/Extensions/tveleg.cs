/*
 * Eighth link, forwarding to tveleh.sfeole with the altered seed. The method reduces the seed, may
 * XOR it, derives a remainder and steps through a state machine. Its exits are the forward after a
 * length test or a bool from vlqgvg(0).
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
    internal static class tveleg
	{
				
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool kskpcp(ulong seed, string key, tvelgg context)
        {
			string digits = default;
			seed %= (ulong)tvelid.vlqgvg(1027);
			if ((decimal)seed < tvelid.vlqgvg(881)) {
				// The residue is taken against a different modulus than the first reduction, so
				// whether the XOR happens depends on both.
				if (seed % (ulong)tvelid.vlqgvg(492) < (ulong)tvelid.vlqgvg(1001)) 
				seed ^= (ulong)tvelid.vlqgvg(1028);
				ulong remainder = seed % (ulong)tvelid.vlqgvg(1029);
				int step = tvelid.vlqgvg(4);
				int branch = -7;
				
				for(;;) {
					// On each pass, branch is XORed with vlqgvg(38) before the switch, and step is
					// XORed with vlqgvg(27) after inner actions.
					branch ^= tvelid.vlqgvg(38);
					switch (branch) {
						case -94:
						branch = -2;
						continue;

						case -93:
						switch (step) {
							case 90:
							step = 0;
							break;

							case 91:
							if(System.Linq.Enumerable.Count((string.Concat(System.Linq.Enumerable.ToArray(string.Concat(digits, AlleNo.Extensions.tvelic.vlqgvd(7110)))))) >= tvelid.vlqgvg(6))
								return AlleNo.Extensions.tveleh.sfeole(seed, key, context);
							step = 7;
							break;

							case 92:
							digits = AlleNo.Extensions.tvelic.vlqgvd(7155);
							// digits holds the formatted remainder only after this case runs.
							digits = remainder.ToString(digits);
							step = 1;
							break;

							case 93:
							return tvelid.vlqgvg(0) != 0;

							default:
							branch = -8;
							continue;
						}
						step ^= tvelid.vlqgvg(27);
						break;

						case -92:
						step = tvelid.vlqgvg(4);
						branch = -7;
						continue;

						case -91:
						step ^= tvelid.vlqgvg(27);
						break;
					}
					branch = IronXL.WorkSheet.odpxkg(51);
				}
			}
			
			return AlleNo.Extensions.tveleh.sfeole(seed, key, context);
        }

	}
}
