/*
 * Repeats the seed-narrowing check with its own table entries. Only seeds under the bound enter
 * the dispatch loop, where text is built from the remainder and its length can trigger a break.
 * That loop may also return a table-derived boolean directly. Every other path returns whatever
 * jbqxbs.heaflf returns.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbr {
		internal static bool afadti(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(482);
			if ((decimal)seed < new decimal(jbqxkp.btadoh(483))) {
				if (seed % (ulong)jbqxkp.btadoh(11) < (ulong)jbqxkp.btadoh(484)) {
					seed ^= (ulong)jbqxkp.btadoh(485);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(486);
				int state = jbqxkp.btadoh(49);
				int step = jbqxkp.btadoh(39);
				while (true) {
					step ^= jbqxkp.btadoh(41);
					if (step == 61) {
						step = 118;
					} else if (step == 62) {
						state = jbqxkp.btadoh(49);
						step = jbqxkp.btadoh(39);
					} else if (step == 63) {
						// Under step 63, state chooses the work: format the remainder, test the
						// text length, or return. Other states redirect step and skip the state
						// XOR below.
						if (state == 77) {
							if (string.Concat(text, jbqxko.btadoe(17259)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = jbqxkp.btadoh(53);
						} else if (state == 78) {
							text = remainder.ToString(jbqxko.btadoe(17182));
							state = 15;
						} else if (state == 79) {
							state = 13;
						} else if (state == 80) {
							return jbqxkp.btadoh(0) != 0;
						} else {
							step = 117;
							continue;
						}
						state ^= jbqxkp.btadoh(1000);
						step = jbqxkp.btadoh(26);
					} else if (step == 64) {
						state ^= jbqxkp.btadoh(1000);
						step = jbqxkp.btadoh(26);
					} else {
						step = jbqxkp.btadoh(26);
					}
				}
			}

			// The seed passed on is the value after the modulus and any mask.
			return jbqxbs.heaflf(seed, licenseKey, context);
		}
	}
}
