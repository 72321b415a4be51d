/*
 * Another link in the boolean chain. It reduces the seed and, if the seed is under the table
 * bound, optionally XOR-masks it and runs a nested dispatch loop. That loop can return a
 * table-derived boolean early; otherwise the result comes from jbqxbu.dngulw.
 */
using System.Linq;

namespace AlleNo.Extensions {
	internal static class jbqxbt {
		internal static bool nadogf(ulong seed, string licenseKey, jbqxis context) {
			string text = default(string);
			seed %= (ulong)jbqxkp.btadoh(491);
			if ((decimal)seed < new decimal(jbqxkp.btadoh(55))) {
				if (seed % (ulong)jbqxkp.btadoh(492) < (ulong)jbqxkp.btadoh(404)) {
					seed ^= (ulong)jbqxkp.btadoh(493);
				}
				ulong remainder = seed % (ulong)jbqxkp.btadoh(494);
				int state = jbqxju.kigwrq(55);
				int step = 25;
				while (true) {
					step ^= jbqxkp.btadoh(547);
					if (step == 77) {
						if (state == -61) {
							// Counting characters of the concatenation requires text to have been
							// set by the formatting state first. This only happens through the
							// state order the loop produces.
							if (string.Concat(text, jbqxko.btadoe(16607)).ToArray().Count() >= jbqxkp.btadoh(6)) {
								break;
							}
							state = -125;
						} else if (state == -60) {
							state = -127;
						} else if (state == -59) {
							text = remainder.ToString(jbqxko.btadoe(16577));
							state = jbqxju.kigwrq(58);
						} else if (state == -58) {
							return jbqxkp.btadoh(0) != 0;
						} else {
							// The continue skips the shared state XOR and step reset, leaving
							// state unchanged for the next pass.
							step = 6;
							continue;
						}
						state ^= jbqxkp.btadoh(42);
						step = jbqxkp.btadoh(7);
					} else if (step == 78) {
						step = 7;
					} else if (step == 79) {
						state = jbqxju.kigwrq(55);
						step = 25;
					} else if (step == 80) {
						state ^= jbqxkp.btadoh(42);
						step = jbqxkp.btadoh(7);
					} else {
						step = jbqxkp.btadoh(7);
					}
				}
			}

			return jbqxbu.dngulw(seed, licenseKey, context);
		}
	}
}
