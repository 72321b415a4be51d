/*
 * Narrows the seed with its own modulus and bound. A seed under the bound may be XOR-masked and
 * then drives a nested state loop. That loop either returns a boolean from the table or breaks
 * out, in which case jbqxbr.afadti supplies the result.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbq {
		internal static bool rjcjkv(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(477);
			if ((decimal)seed < new decimal(jbqxkp.btadoh(45))) {
				if (seed % (ulong)jbqxkp.btadoh(478) < (ulong)jbqxkp.btadoh(479)) {
					seed ^= (ulong)jbqxkp.btadoh(480);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(481);
				int state = jbqxkv.bewhjx.btadpw(36);
				int step = -123;
				while (true) {
					// step selects the branch, and state is consulted only under step -70.
					// Unmatched values of either are redirected rather than ending the loop.
					step ^= jbqxkp.btadoh(549);
					if (step == -72) {
						step = -122;
					} else if (step == -71) {
						state = jbqxkv.bewhjx.btadpw(36);
						step = -123;
					} else if (step == -70) {
						if (state == -70) {
							state = -3;
						} else if (state == -69) {
							text = remainder.ToString(jbqxko.btadoe(17234));
							state = jbqxkv.bewhjx.btadpw(42);
						} else if (state == -68) {
							if (string.Concat(text, jbqxko.btadoe(17236)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = -6;
						} else if (state == -67) {
							return jbqxkp.btadoh(0) != 0;
						} else {
							step = jbqxju.kigwrq(64);
							continue;
						}
						state ^= jbqxkp.btadoh(1078);
						step = jbqxhf.pwtytw.bqxskk(72);
					} else if (step == -69) {
						state ^= jbqxkp.btadoh(1078);
						step = jbqxhf.pwtytw.bqxskk(72);
					} else {
						step = jbqxhf.pwtytw.bqxskk(72);
					}
				}
			}

			// Reached when the seed is not below the bound or the loop broke out; the possibly
			// masked seed is passed on.
			return jbqxbr.afadti(seed, licenseKey, context);
		}
	}
}
