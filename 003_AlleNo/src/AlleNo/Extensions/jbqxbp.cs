/*
 * Reduces the seed and, only when it falls below a table bound, runs a nested step/state loop that
 * may return a table-derived boolean early. Otherwise, or when the loop breaks, the result comes
 * from jbqxbq.rjcjkv further down the chain.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbp {
		internal static bool jaifnl(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(472);
			// The bound is compared as decimal, so a negative table value would make no unsigned
			// seed qualify and send control straight to jbqxbq.
			if ((decimal)seed < new decimal(jbqxkp.btadoh(473))) {
				if (seed % (ulong)jbqxkp.btadoh(474) < (ulong)jbqxkp.btadoh(18)) {
					// The mask changes the seed that every later method receives, since this same
					// variable is passed on.
					seed ^= (ulong)jbqxkp.btadoh(475);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(476);
				int state = jbqxkv.bewhjx.btadpw(42);
				int step = 7;
				while (true) {
					step ^= jbqxkp.btadoh(1078);
					if (step == 61) {
						if (state == -69) {
							text = remainder.ToString(jbqxko.btadoe(17338));
							state = -4;
						} else if (state == -68) {
							if (string.Concat(text, jbqxko.btadoe(17327)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = -2;
						} else if (state == -67) {
							state = -3;
						} else if (state == -66) {
							// An early return here decides the chain's answer without calling any
							// later method.
							return jbqxkp.btadoh(0) != 0;
						} else {
							step = 120;
							continue;
						}
						state ^= jbqxkp.btadoh(13);
						step = jbqxkp.btadoh(961);
					} else if (step == 62) {
						step = jbqxkp.btadoh(1074);
					} else if (step == 63) {
						state = jbqxkv.bewhjx.btadpw(42);
						step = 7;
					} else if (step == 64) {
						state ^= jbqxkp.btadoh(13);
						step = jbqxkp.btadoh(961);
					} else {
						step = jbqxkp.btadoh(961);
					}
				}
			}

			return jbqxbq.rjcjkv(seed, licenseKey, context);
		}
	}
}
