/*
 * Last link shown. It shifts the seed by the current millisecond and builds a fingerprint from the
 * seed, the key and the seed's hash. It compares that fingerprint with a formatted seed and caches
 * the result in abwhid. When the flag is set, a state machine builds a marker and returns a bool
 * from vlqgvg(1); otherwise tvelem.mewqwm receives key and context.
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
    internal static class tvelel
	{
		/// <summary>
		/// Static flag shared by all calls. In this method it is assigned only while it is still
		/// false.
		/// </summary>
		internal static bool abwhid;		
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool qkvojr(ulong seed, string key, tvelgg context)
        {
			string marker = default;
			// Millisecond adds 0 to 999, so repeated calls with the same seed give different
			// fingerprints.
			seed += (ulong)System.DateTime.Now.Millisecond;
			string fingerprint = string.Concat(seed.ToString(), string.Format(AlleNo.Extensions.tvelic.vlqgvd(6799), key, seed.GetHashCode()));
			if((AlleNo.Extensions.tvelel.abwhid ? 1 : 0) == 0) 
			AlleNo.Extensions.tvelel.abwhid = fingerprint == seed.ToString(AlleNo.Extensions.tvelic.vlqgvd(6841));
			if(AlleNo.Extensions.tvelel.abwhid)
			{
				int step = tvelid.vlqgvg(48);
				int branch = tvelid.vlqgvg(48);
				
				for(;;)
				{
					branch ^= tvelid.vlqgvg(492);
					switch (branch) 
					{					
						case 85:
						step = tvelid.vlqgvg(48);
						branch = tvelid.vlqgvg(48);
						continue;

						case 86:
						branch = 1;
						continue;

						case 87:
						switch (step)
						{
							case 88:
							marker = string.Format(AlleNo.Extensions.tvelic.vlqgvd(6843), seed.GetHashCode());
							step = tvelid.vlqgvg(50);
							break;

							case 89:
							marker.Substring(tvelid.vlqgvg(0), marker.Length - tvelid.vlqgvg(1));
							step = 12;
							break;

							case 90:
							step = 13;
							break;

							case 91:
							return tvelid.vlqgvg(1) != 0;

							default:
							branch = 2;
							continue;
						}
						step ^= tvelid.vlqgvg(492);
						break;

						case 88:
						step ^= tvelid.vlqgvg(492);
						break;
					}
					branch = tvelid.vlqgvg(0);
				}
			}
			
			// The seed is not passed on to tvelem.mewqwm.
			return AlleNo.Extensions.tvelem.mewqwm(key, context);
        }
	}
}
