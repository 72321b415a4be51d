/*
 * Adds the current millisecond (0 to 999) to the seed and sets the static xcwnqc flag from a
 * string comparison. While that flag is true, the method returns instead of calling jbqxgy.bgyryb.
 */
using System;

namespace AlleNo.Extensions {
	internal static class jbqxbn {
		internal static bool xcwnqc;
		internal static void acduai(ulong seed, string licenseKey, jbqxis context) {
			seed += (ulong)DateTime.Now.Millisecond;
			string composed = seed.ToString() + jbqxko.btadoe(17289) + licenseKey + jbqxko.btadoe(17293);
			if (!xcwnqc) {
				xcwnqc = composed == seed.ToString(jbqxko.btadoe(17286));
			}

			if (xcwnqc) {
				return ;
			}

			jbqxgy.bgyryb(licenseKey, context); 
		}
	}
}
