/*
 * Narrows the seed with table values and, when it is under the bound, runs a nested dispatch loop.
 * That loop alternates between formatting the remainder, testing the text length to break, and a
 * possible early boolean return. All other paths return jbqxbx.noblde's answer.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbw {
		internal static bool cfqieh(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(506);
			if ((decimal)seed < new decimal(jbqxkp.btadoh(37))) {
				if (seed % (ulong)jbqxkp.btadoh(507) < (ulong)jbqxkp.btadoh(508)) {
					seed ^= (ulong)jbqxkp.btadoh(509);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(510);
				int state = jbqxkp.btadoh(6);
				int step = 2;
				while (true) {
					step ^= jbqxkp.btadoh(1075);
					if (step == 67) {
						step = 7;
					} else if (step == 68) {
						state = jbqxkp.btadoh(6);
						step = 2;
					} else if (step == 69) {
						if (state == 65) {
							state = 0;
						} else if (state == 66) {
							text = remainder.ToString(jbqxko.btadoe(17336));
							state = 2;
						} else if (state == 67) {
							if (string.Concat(text, jbqxko.btadoe(17340)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = 5;
						} else if (state == 68) {
							return jbqxkp.btadoh(0) != 0;
						} else {
							// Unmatched states move step without touching state, so the next pass
							// reconsiders the same state under a new step.
							step = jbqxkp.btadoh(0);
							continue;
						}
						state ^= jbqxkp.btadoh(64);
						step = jbqxkp.btadoh(1);
					} else if (step == 70) {
						state ^= jbqxkp.btadoh(64);
						step = jbqxkp.btadoh(1);
					} else {
						step = jbqxkp.btadoh(1);
					}
				}
			}

			return jbqxbx.noblde(seed, licenseKey, context);
		}
	}
}
