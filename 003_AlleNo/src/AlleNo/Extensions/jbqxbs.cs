/*
 * Checks the seed against a table modulus and bound. If the seed is under the bound, it runs a
 * step/state dispatch loop that formats the remainder, tests the resulting text length, or returns
 * a table-derived boolean. In every other case the answer is delegated to jbqxbt.nadogf.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbs {
		internal static bool heaflf(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(487);
			if ((decimal)seed < new decimal(jbqxkp.btadoh(23))) {
				if (seed % (ulong)jbqxkp.btadoh(338) < (ulong)jbqxkp.btadoh(488)) {
					seed ^= (ulong)jbqxkp.btadoh(489);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(490);
				int state = jbqxkp.btadoh(1018);
				int step = -128;
				while (true) {
					// step is XORed once per pass before any branch is chosen, so each assigned
					// step value is transformed before it is compared.
					step ^= jbqxkp.btadoh(1000);
					if (step == -65) {
						step = -3;
					} else if (step == -64) {
						if (state == 70) {
							state = jbqxkp.btadoh(1009);
						} else if (state == 71) {
							if (string.Concat(text, jbqxko.btadoe(17157)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = 116;
						} else if (state == 72) {
							text = remainder.ToString(jbqxko.btadoe(17192));
							state = 122;
						} else if (state == 73) {
							return jbqxkp.btadoh(0) != 0;
						} else {
							step = jbqxjx.dxpmph(75);
							continue;
						}
						// This XOR runs after every handled state, so the value just assigned is
						// transformed before the next comparison rather than compared directly.
						state ^= jbqxkp.btadoh(1051);
						step = jbqxjx.dxpmph(61);
					} else if (step == -63) {
						state = jbqxkp.btadoh(1018);
						step = -128;
					} else if (step == -62) {
						state ^= jbqxkp.btadoh(1051);
						step = jbqxjx.dxpmph(61);
					} else {
						step = jbqxjx.dxpmph(61);
					}
				}
			}

			return jbqxbt.nadogf(seed, licenseKey, context);
		}
	}
}
