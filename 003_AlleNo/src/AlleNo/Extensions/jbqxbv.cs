/*
 * Applies its own modulus and bound to the seed. An in-range seed may be XOR-masked and then runs
 * a step/state loop that can break out or return a table-derived boolean. Breaking out, or an
 * out-of-range seed, defers to jbqxbw.cfqieh.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbv {
		internal static bool bnryec(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(501);
			if ((decimal)seed < new decimal(jbqxkp.btadoh(483))) {
				// The masking condition compares two unsigned values, so a negative table entry
				// here becomes a very large ulong after the cast.
				if (seed % (ulong)jbqxkp.btadoh(502) < (ulong)jbqxkp.btadoh(503)) {
					seed ^= (ulong)jbqxkp.btadoh(504);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(505);
				int state = jbqxkp.btadoh(6);
				int step = jbqxkp.btadoh(1074);
				while (true) {
					step ^= jbqxkp.btadoh(1051);
					if (step == 65) {
						step = 124;
					} else if (step == 66) {
						if (state == 74) {
							if (string.Concat(text, jbqxko.btadoe(17382)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = jbqxkp.btadoh(8);
						} else if (state == 75) {
							// The format string comes from jbqxko, and the later length test
							// appends a second jbqxko string before counting characters.
							text = remainder.ToString(jbqxko.btadoe(17291));
							state = 2;
						} else if (state == 76) {
							state = 4;
						} else if (state == 77) {
							return jbqxkp.btadoh(0) != 0;
						} else {
							step = 126;
							continue;
						}
						state ^= jbqxkp.btadoh(553);
						step = jbqxkp.btadoh(1013);
					} else if (step == 67) {
						state = jbqxkp.btadoh(6);
						step = jbqxkp.btadoh(1074);
					} else if (step == 68) {
						state ^= jbqxkp.btadoh(553);
						step = jbqxkp.btadoh(1013);
					} else {
						step = jbqxkp.btadoh(1013);
					}
				}
			}

			return jbqxbw.cfqieh(seed, licenseKey, context);
		}
	}
}
