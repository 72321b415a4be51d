/*
 * Takes the seed modulo a table value and tests it against a bound. Under the bound, it may mask
 * the seed and step through a state loop that formats the remainder, checks the text length, or
 * returns early. Otherwise jbqxbv.bnryec decides the result.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbu {
		internal static bool dngulw(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(495);
			// Because the bound is compared as decimal, a negative table value lets no seed in and
			// control falls straight through to jbqxbv.
			if ((decimal)seed < new decimal(jbqxkp.btadoh(496))) {
				if (seed % (ulong)jbqxkp.btadoh(497) < (ulong)jbqxkp.btadoh(498)) {
					seed ^= (ulong)jbqxkp.btadoh(499);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(500);
				int state = jbqxhf.pwtytw.bqxskk(66);
				int step = 2;
				while (true) {
					step ^= jbqxkp.btadoh(542);
					if (step == 69) {
						if (state == -67) {
							if (string.Concat(text, jbqxko.btadoe(16631)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = -120;
						} else if (state == -66) {
							text = remainder.ToString(jbqxko.btadoe(16538));
							state = jbqxku.btadpj(45);
						} else if (state == -65) {
							state = -9;
						} else if (state == -64) {
							// This return ends the chain here with the truth of a table value, and
							// no later method is called.
							return jbqxkp.btadoh(0) != 0;
						} else {
							step = jbqxkp.btadoh(49);
							continue;
						}
						state ^= jbqxkp.btadoh(553);
						step = jbqxkp.btadoh(48);
					} else if (step == 70) {
						state = jbqxhf.pwtytw.bqxskk(66);
						step = 2;
					} else if (step == 71) {
						step = 13;
					} else if (step == 72) {
						state ^= jbqxkp.btadoh(553);
						step = jbqxkp.btadoh(48);
					} else {
						step = jbqxkp.btadoh(48);
					}
				}
			}

			return jbqxbv.bnryec(seed, licenseKey, context);
		}
	}
}
