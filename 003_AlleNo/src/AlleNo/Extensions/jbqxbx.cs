/*
 * Reduces the seed, optionally masks it, and, only under a table bound, drives a step/state loop.
 * That loop can break on a text-length test or return a table boolean. Otherwise the chain
 * continues through jbqxby.fgvxmo, whose result is returned unchanged.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbx {
		internal static bool noblde(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(511);
			if ((decimal)seed < new decimal(jbqxkp.btadoh(512))) {
				if (seed % (ulong)jbqxkp.btadoh(513) < (ulong)jbqxkp.btadoh(514)) {
					seed ^= (ulong)jbqxkp.btadoh(515);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(516);
				int state = jbqxku.btadpj(43);
				int step = -11;
				while (true) {
					// Only step -68 inspects state; steps -67 and -66 reset or transform state,
					// and any other value restarts the step.
					step ^= jbqxkp.btadoh(41);
					if (step == -69) {
						step = -16;
					} else if (step == -68) {
						if (state == -73) {
							if (string.Concat(text, jbqxko.btadoe(17223)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = jbqxhf.pwtytw.bqxskk(66);
						} else if (state == -72) {
							text = remainder.ToString(jbqxko.btadoe(17257));
							state = -5;
						} else if (state == -71) {
							state = -11;
						} else if (state == -70) {
							return jbqxkp.btadoh(0) != 0;
						} else {
							step = jbqxhf.pwtytw.bqxskk(66);
							continue;
						}
						state ^= jbqxkp.btadoh(1024);
						step = jbqxku.btadpj(41);
					} else if (step == -67) {
						state = jbqxku.btadpj(43);
						step = -11;
					} else if (step == -66) {
						state ^= jbqxkp.btadoh(1024);
						step = jbqxku.btadpj(41);
					} else {
						step = jbqxku.btadpj(41);
					}
				}
			}

			// The seed passed on includes this method's modulus and any mask.
			return jbqxby.fgvxmo(seed, licenseKey, context);
		}
	}
}
