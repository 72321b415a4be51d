/*
 * Applies a modulus and bound from the table to the seed. In range, it may XOR-mask the seed and
 * then runs a nested state loop that formats the remainder, tests the length to break, or returns
 * early. Out of range or after a break, jbqxbz.mjhlvi supplies the result.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxby {
		internal static bool fgvxmo(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(517);
			if ((decimal)seed < new decimal(jbqxkp.btadoh(496))) {
				if (seed % (ulong)jbqxkp.btadoh(518) < (ulong)jbqxkp.btadoh(30)) {
					seed ^= (ulong)jbqxkp.btadoh(519);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(520);
				int state = jbqxkp.btadoh(6);
				int step = 10;
				while (true) {
					step ^= jbqxkp.btadoh(41);
					if (step == 62) {
						if (state == 61) {
							text = remainder.ToString(jbqxko.btadoe(17168));
							state = 0;
						} else if (state == 62) {
							// The break leads to the hand-off call; the length threshold is a
							// table value, so how easily it is met depends on that entry.
							if (string.Concat(text, jbqxko.btadoe(17170)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = 126;
						} else if (state == 63) {
							state = 1;
						} else if (state == 64) {
							return jbqxkp.btadoh(0) != 0;
						} else {
							step = jbqxkp.btadoh(26);
							continue;
						}
						state ^= jbqxkp.btadoh(549);
						step = jbqxkp.btadoh(1018);
					} else if (step == 63) {
						state = jbqxkp.btadoh(6);
						step = 10;
					} else if (step == 64) {
						step = 11;
					} else if (step == 65) {
						state ^= jbqxkp.btadoh(549);
						step = jbqxkp.btadoh(1018);
					} else {
						step = jbqxkp.btadoh(1018);
					}
				}
			}

			return jbqxbz.mjhlvi(seed, licenseKey, context);
		}
	}
}
