/*
 * Narrows the seed with its own table modulus and bound, possibly masks it, and runs a step/state
 * loop in range. That loop can return a table-derived boolean early. Otherwise the method passes
 * the seed on to jbqxca.ajxbht, whose result becomes this method's result.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbz {
		internal static bool mjhlvi(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(521);
			if ((decimal)seed < new decimal(jbqxkp.btadoh(33))) {
				if (seed % (ulong)jbqxkp.btadoh(522) < (ulong)jbqxkp.btadoh(523)) {
					seed ^= (ulong)jbqxkp.btadoh(524);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(525);
				int state = jbqxju.kigwrq(58);
				int step = jbqxkv.bewhjx.btadpw(42);
				while (true) {
					// Each pass XORs step first, so even the initial value from jbqxkv is compared
					// only after this transform.
					step ^= jbqxkp.btadoh(14);
					if (step == -70) {
						if (state == -62) {
							text = remainder.ToString(jbqxko.btadoe(17194));
							state = -128;
						} else if (state == -61) {
							state = -121;
						} else if (state == -60) {
							if (string.Concat(text, jbqxko.btadoe(17196)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = jbqxju.kigwrq(56);
						} else if (state == -59) {
							return jbqxkp.btadoh(0) != 0;
						} else {
							step = -3;
							continue;
						}
						state ^= jbqxkp.btadoh(1075);
						step = jbqxkv.bewhjx.btadpw(36);
					} else if (step == -69) {
						state = jbqxju.kigwrq(58);
						step = jbqxkv.bewhjx.btadpw(42);
					} else if (step == -68) {
						step = -6;
					} else if (step == -67) {
						state ^= jbqxkp.btadoh(1075);
						step = jbqxkv.bewhjx.btadpw(36);
					} else {
						step = jbqxkv.bewhjx.btadpw(36);
					}
				}
			}

			// Reached after a break or when the seed was not under the bound.
			return jbqxca.ajxbht(seed, licenseKey, context);
		}
	}
}
