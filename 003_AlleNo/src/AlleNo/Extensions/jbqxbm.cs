/*
 * Reduces the seed modulo its own table entry and runs a selector loop that either skips ahead,
 * masks the seed, or continues plainly. A second XOR-dispatched loop then breaks to call
 * jbqxbn.acduai or returns and stops there.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbm {
		internal static void hyfqnd(ulong seed, string licenseKey, jbqxis context) {
			int hash = default(int);
			seed %= (ulong)jbqxkp.btadoh(466);
			bool skipHash = false;
			bool applyMask = false;
			int step = jbqxkv.bewhjx.btadpw(48);
			while (true) {
				step ^= jbqxkp.btadoh(503);
				if (step == -75) {
					step = -8;
				} else if (step == -74) {
					if (seed % (ulong)jbqxkp.btadoh(468) >= (ulong)jbqxkp.btadoh(39)) {
						break;
					}
					step = -11;
				} else if (step == -73) {
					if (seed >= (ulong)jbqxkp.btadoh(467)) {
						skipHash = true;
						break;
					}
					step = jbqxkv.bewhjx.btadpw(42);
				} else if (step == -72) {
					applyMask = true;
					break;
				} else {
					step = jbqxkv.bewhjx.btadpw(48);
				}
			}

			if (!skipHash) {
				if (applyMask) {
					// The seed is XOR-masked only when the first loop set applyMask. The masked
					// value is what jbqxbn receives.
					seed ^= (ulong)jbqxkp.btadoh(469);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(470);
				int state = jbqxkv.bewhjx.btadpw(31);
				while (true) {
					state ^= jbqxkp.btadoh(41);
					// Unmatched states reset to the start value, so the loop only ends via the
					// break or the return.
					if (state == -77) {
						state = jbqxjx.dxpmph(68);
					} else if (state == -76) {
						if ((hash.ToString() + jbqxko.btadoe(17390)).ToArray().Count() >= jbqxkp.btadoh(6)) {
							break;
						}
						state = -3;
					} else if (state == -75) {
						hash = remainder.ToString(jbqxko.btadoe(17380)).GetHashCode();
						state = -1;
					} else if (state == -74) {
						return;
					} else {
						state = jbqxkv.bewhjx.btadpw(31);
					}
				}
			}

			jbqxbn.acduai(seed, licenseKey, context);
		}
	}
}
