/*
 * Follows the pattern of jbqxbk.ekbdam with its own table entries. It reduces the seed, then lets
 * a first loop choose between skipping ahead and XOR-masking. A second loop then either breaks,
 * which leads to the call to jbqxbm.hyfqnd, or returns, which stops the chain.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbl {
		internal static void vivihb(ulong seed, string licenseKey, jbqxis context) {
			int hash = default(int);
			seed %= (ulong)jbqxkp.btadoh(462);
			bool skipHash = false;
			bool applyMask = false;
			int step = jbqxhf.pwtytw.bqxskk(67);
			while (true) {
				step ^= jbqxkp.btadoh(503);
				if (step == -64) {
					step = -115;
				} else if (step == -63) {
					// When the reduced seed reaches this bound, the method jumps straight to the
					// jbqxbm call with the seed unmasked.
					if (seed >= (ulong)jbqxkp.btadoh(463)) {
						skipHash = true;
						break;
					}
					step = -113;
				} else if (step == -62) {
					if (seed % (ulong)jbqxkp.btadoh(464) >= (ulong)jbqxkp.btadoh(6)) {
						break;
					}
					step = jbqxhf.pwtytw.bqxskk(59);
				} else if (step == -61) {
					applyMask = true;
					break;
				} else {
					step = jbqxhf.pwtytw.bqxskk(67);
				}
			}

			if (!skipHash) {
				if (applyMask) {
					seed ^= (ulong)jbqxkp.btadoh(465);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(386);
				int state = jbqxku.btadpj(45);
				while (true) {
					state ^= jbqxkp.btadoh(14);
					if (state == -77) {
						hash = remainder.ToString(jbqxko.btadoe(17404)).GetHashCode();
						state = jbqxku.btadpj(38);
					} else if (state == -76) {
						if ((hash.ToString() + jbqxko.btadoe(17406)).ToArray().Count() >= jbqxkp.btadoh(6)) {
							break;
						}
						state = -16;
					} else if (state == -75) {
						state = -13;
					} else if (state == -74) {
						// Returning here ends the call without reaching jbqxbm, so no later method
						// in the chain runs.
						return;
					} else {
						state = jbqxku.btadpj(45);
					}
				}
			}

			jbqxbm.hyfqnd(seed, licenseKey, context);
		}
	}
}
