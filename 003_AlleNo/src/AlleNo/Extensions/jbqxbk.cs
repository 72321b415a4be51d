/*
 * Reduces the seed by a table modulus, runs two dispatch loops driven by XOR, and then passes the
 * seed, key and context on to jbqxbl.vivihb. The first loop picks one of three outcomes: skip the
 * second loop, XOR-mask the seed first, or do neither. The second loop can end the whole chain by
 * returning before the hand-off.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbk {
		internal static void ekbdam(ulong seed, string licenseKey, jbqxis context) {
			int hash = default(int);
			seed %= (ulong)jbqxkp.btadoh(457);
			bool skipHash = false;
			bool applyMask = false;
			int step = jbqxhf.pwtytw.bqxskk(65);
			while (true) {
				// Each pass XORs step with one table value and branches on the result. Any
				// unmatched result restarts from the initial value, so the loop is left only
				// through a break.
				step ^= jbqxkp.btadoh(549);
				if (step == -75) {
					if (seed % (ulong)jbqxkp.btadoh(459) >= (ulong)jbqxkp.btadoh(7)) {
						break;
					}
					step = -122;
				} else if (step == -74) {
					if (seed >= (ulong)jbqxkp.btadoh(458)) {
						skipHash = true;
						break;
					}
					step = -117;
				} else if (step == -73) {
					step = jbqxhf.pwtytw.bqxskk(76);
				} else if (step == -72) {
					applyMask = true;
					break;
				} else {
					step = jbqxhf.pwtytw.bqxskk(65);
				}
			}

			if (!skipHash) {
				if (applyMask) {
					seed ^= (ulong)jbqxkp.btadoh(460);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(461);
				int state = jbqxkp.btadoh(700);
				while (true) {
					state ^= jbqxkp.btadoh(549);
					if (state == 68) {
						state = jbqxkp.btadoh(961);
					} else if (state == 69) {
						if ((hash.ToString() + jbqxko.btadoe(17354)).ToArray().Count() >= jbqxkp.btadoh(6)) {
							break;
						}
						state = 121;
					} else if (state == 70) {
						hash = remainder.ToString(jbqxko.btadoe(17345)).GetHashCode();
						state = 123;
					} else if (state == 71) {
						return;
					} else {
						state = jbqxkp.btadoh(700);
					}
				}
			}

			jbqxbl.vivihb(seed, licenseKey, context);
		}
	}
}
