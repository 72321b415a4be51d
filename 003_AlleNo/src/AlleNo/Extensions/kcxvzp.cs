/*
 * Two chains of static steps pass a ulong seed, the license key and a kcxwca context along.
 * LicenseNoticeStep1 to LicenseNoticeStep5 end in LicenseNoticeGate, and LicenseValidator starts
 * LicenseValidationStep1 to LicenseValidationStep8, which end in kcxwae.xrbsrh. Each step first
 * reduces the seed modulo a value from kcxwdw.scsrmk, then runs a switch loop whose state is XORed
 * with a fixed value on every pass. A loop either sets forward, so the step hands its seed
 * (possibly XORed) to the next step, or returns early, and the chain stops there. The steps never
 * read the key or the context; they only pass them on.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions {
	/// <summary>
	/// First link of the notice chain. It returns nothing, so its only effects are whether
	/// LicenseNoticeStep2 is called and with which seed.
	/// </summary>
	internal static class LicenseNoticeStep1 {
		internal static void Run(ulong seed, string licenseKey, kcxwca context) {
			// hash starts at 0 and is only set inside the second loop. The length check there
			// reads whatever value hash holds when that branch runs.
			int hash = 0;
			// The reduction happens before any branch, so every later comparison and the seed
			// handed on use this remainder, never the caller's raw seed.
			seed %= (ulong)kcxwdw.scsrmk(934);
			// Exit flags for the first loop. scan ends it and leads into the second block, and
			// forward ends it and skips straight to the next step. scramble only records whether
			// the seed is XORed before that block.
			bool scramble = false;
			bool scan = false;
			bool forward = false;
			// The state is XORed at the start of each pass, so the value set here and in the
			// default branch never picks a case directly. Only its XOR with kcxwdw.scsrmk(1096) is
			// matched.
			int state = kcxwed.mvrbsv.scsroh(90);
			while (!scan && !forward) {
				state ^= kcxwdw.scsrmk(1096);
				switch (state) {
					case -155:
						// When the remainder reaches the bound, the loop ends with scan set and
						// scramble still false, so the seed is not XORed.
						if (seed % (ulong)kcxwdw.scsrmk(936) >= (ulong)kcxwdw.scsrmk(29)) {
							scan = true;
							break;
						}
						// The literal is XORed on the next pass before it is matched, which gives
						// the next case.
						state = -15;
						break;
					case -154:
						state = IronXL.Cell.ckmfpm(112);
						break;
					case -153:
						// A seed at or above this bound skips both the XOR and the second loop and
						// goes on to LicenseNoticeStep2 as it stands after the reduction.
						if (seed >= (ulong)kcxwdw.scsrmk(935)) {
							forward = true;
							break;
						}
						state = -4;
						break;
					case -152:
						// Setting both flags ends the loop and makes the seed get XORed below.
						scramble = true;
						scan = true;
						break;
					default:
						state = kcxwed.mvrbsv.scsroh(90);
						break;
				}
			}
			// Runs only when the first loop ended through scan. forward is still false here, and
			// the second loop uses it as its own exit flag.
			if (!forward) {
				if (scramble) {
					// The XORed seed is the one passed on to LicenseNoticeStep2; reduced is not.
					seed ^= (ulong)kcxwdw.scsrmk(937);
				}
				// reduced is only formatted into the hash text below and never reaches the next
				// step.
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(662);
				int step = kcxwdw.scsrmk(8);
				while (!forward) {
					step ^= kcxwdw.scsrmk(580);
					switch (step) {
						case 157:
							// ToArray().Count() counts the characters of the string, i.e. its
							// Length. int.ToString gives at most 11 characters including a minus
							// sign, so the total is that length plus the suffix length.
							if ((hash.ToString() + kcxwdv.scsrmh(29774)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
								forward = true;
								break;
							}
							step = kcxwdw.scsrmk(13);
							break;
						case 158:
							step = 4;
							break;
						case 159:
							// string.GetHashCode runs on the formatted text. On .NET Core and
							// later it is randomized per process, so hash can differ between runs
							// for the same reduced value.
							hash = reduced.ToString(kcxwdv.scsrmh(29767)).GetHashCode();
							step = 7;
							break;
						case 160:
							// Returning here ends the whole notice chain. No later step runs, and
							// LicenseNoticeGate never calls kcxwau.qmgxla.
							return;
						default:
							step = kcxwdw.scsrmk(8);
							break;
					}
				}
			}
			// Reached when either loop set forward. The seed carries this step's reduction and any
			// XOR.
			LicenseNoticeStep2.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Same shape as LicenseNoticeStep1, with its own moduli, bounds, XOR keys and format strings;
	/// the case labels differ.
	/// </summary>
	internal static class LicenseNoticeStep2 {
		internal static void Run(ulong seed, string licenseKey, kcxwca context) {
			int hash = 0;
			// Each step reduces again, so the result of any XOR applied by the previous step is
			// brought back under this modulus.
			seed %= (ulong)kcxwdw.scsrmk(938);
			bool scramble = false;
			bool scan = false;
			bool forward = false;
			int state = kcxwdw.scsrmk(1071);
			while (!scan && !forward) {
				state ^= kcxwdw.scsrmk(1104);
				switch (state) {
					case 164:
						state = 57;
						break;
					case 165:
						if (seed >= (ulong)kcxwdw.scsrmk(939)) {
							forward = true;
							break;
						}
						state = 59;
						break;
					case 166:
						// As in the first step, reaching the bound here ends the loop through scan
						// with no XOR.
						if (seed % (ulong)kcxwdw.scsrmk(940) >= (ulong)kcxwdw.scsrmk(5)) {
							scan = true;
							break;
						}
						state = kcxwdw.scsrmk(13);
						break;
					case 167:
						scramble = true;
						scan = true;
						break;
					default:
						state = kcxwdw.scsrmk(1071);
						break;
				}
			}
			// Only a loop exit through scan leads into this block. A seed at or above the bound in
			// case 165 skips it.
			if (!forward) {
				if (scramble) {
					seed ^= (ulong)kcxwdw.scsrmk(941);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(942);
				int step = kcxwdw.scsrmk(127);
				while (!forward) {
					step ^= kcxwdw.scsrmk(1097);
					switch (step) {
						case 164:
							step = kcxwdw.scsrmk(49);
							break;
						case 165:
							// hash is still 0 on a pass that reaches this check before the hashing
							// branch, so the text is then "0" plus the suffix.
							if ((hash.ToString() + kcxwdv.scsrmh(29744)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
								forward = true;
								break;
							}
							step = 50;
							break;
						case 166:
							hash = reduced.ToString(kcxwdv.scsrmh(29737)).GetHashCode();
							step = 48;
							break;
						case 167:
							// Ends the notice chain early, as the return in LicenseNoticeStep1
							// does.
							return;
						default:
							step = kcxwdw.scsrmk(127);
							break;
					}
				}
			}
			LicenseNoticeStep3.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Third notice step, following the same two-loop pattern with negative case labels.
	/// </summary>
	internal static class LicenseNoticeStep3 {
		internal static void Run(ulong seed, string licenseKey, kcxwca context) {
			int hash = 0;
			seed %= (ulong)kcxwdw.scsrmk(943);
			bool scramble = false;
			bool scan = false;
			bool forward = false;
			int state = kcxwed.mvrbsv.scsroh(90);
			while (!scan && !forward) {
				state ^= kcxwdw.scsrmk(1100);
				switch (state) {
					case -163:
						state = -3;
						break;
					case -162:
						if (seed >= (ulong)kcxwdw.scsrmk(944)) {
							forward = true;
							break;
						}
						state = -1;
						break;
					case -161:
						if (seed % (ulong)kcxwdw.scsrmk(479) >= (ulong)kcxwdw.scsrmk(8)) {
							scan = true;
							break;
						}
						// This next state comes from kcxvrc.hodhge rather than a literal, so the
						// case that follows depends on that call's result.
						state = kcxvrc.hodhge(95);
						break;
					case -160:
						scramble = true;
						scan = true;
						break;
					default:
						state = kcxwed.mvrbsv.scsroh(90);
						break;
				}
			}
			if (!forward) {
				if (scramble) {
					seed ^= (ulong)kcxwdw.scsrmk(945);
				}
				// This modulus applies only to the formatted value; the seed passed to
				// LicenseNoticeStep4 keeps the modulus from the top of this method.
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(287);
				int step = kcxwdw.scsrmk(1);
				while (!forward) {
					step ^= kcxwdw.scsrmk(1098);
					switch (step) {
						case 146:
							hash = reduced.ToString(kcxwdv.scsrmh(29730)).GetHashCode();
							step = 0;
							break;
						case 147:
							if ((hash.ToString() + kcxwdv.scsrmh(29732)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
								forward = true;
								break;
							}
							step = kcxwdw.scsrmk(4);
							break;
						case 148:
							step = 7;
							break;
						case 149:
							// Ends the notice chain here, so steps 4 and 5 and the gate do not
							// run.
							return;
						default:
							step = kcxwdw.scsrmk(1);
							break;
					}
				}
			}
			LicenseNoticeStep4.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Fourth notice step. Its first-loop state starts from kcxvrc.hodhge(104) and is reset to that
	/// value by the default branch.
	/// </summary>
	internal static class LicenseNoticeStep4 {
		internal static void Run(ulong seed, string licenseKey, kcxwca context) {
			int hash = 0;
			seed %= (ulong)kcxwdw.scsrmk(946);
			bool scramble = false;
			bool scan = false;
			bool forward = false;
			int state = kcxvrc.hodhge(104);
			while (!scan && !forward) {
				state ^= kcxwdw.scsrmk(1102);
				switch (state) {
					case -157:
						if (seed >= (ulong)kcxwdw.scsrmk(947)) {
							forward = true;
							break;
						}
						state = -1;
						break;
					case -156:
						if (seed % (ulong)kcxwdw.scsrmk(592) >= (ulong)kcxwdw.scsrmk(35)) {
							scan = true;
							break;
						}
						// As in step 3, the next state comes from kcxvrc.hodhge, so the case
						// reached depends on that result.
						state = kcxvrc.hodhge(92);
						break;
					case -155:
						state = -2;
						break;
					case -154:
						scramble = true;
						scan = true;
						break;
					default:
						state = kcxvrc.hodhge(104);
						break;
				}
			}
			if (!forward) {
				if (scramble) {
					seed ^= (ulong)kcxwdw.scsrmk(948);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(949);
				int step = kcxwdw.scsrmk(495);
				while (!forward) {
					step ^= kcxwdw.scsrmk(536);
					switch (step) {
						case 160:
							hash = reduced.ToString(kcxwdv.scsrmh(29717)).GetHashCode();
							step = 61;
							break;
						case 161:
							step = 62;
							break;
						case 162:
							if ((hash.ToString() + kcxwdv.scsrmh(29719)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
								forward = true;
								break;
							}
							step = 60;
							break;
						case 163:
							// Early stop of the notice chain from this step.
							return;
						default:
							step = kcxwdw.scsrmk(495);
							break;
					}
				}
			}
			LicenseNoticeStep5.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Last notice step. It alone calls LicenseNoticeGate, so the gate runs only when all five
	/// steps passed their seed forward.
	/// </summary>
	internal static class LicenseNoticeStep5 {
		internal static void Run(ulong seed, string licenseKey, kcxwca context) {
			int hash = 0;
			seed %= (ulong)kcxwdw.scsrmk(950);
			bool scramble = false;
			bool scan = false;
			bool forward = false;
			int state = kcxwdw.scsrmk(1047);
			while (!scan && !forward) {
				state ^= kcxwdw.scsrmk(1101);
				switch (state) {
					case 151:
						if (seed % (ulong)kcxwdw.scsrmk(621) >= (ulong)kcxwdw.scsrmk(35)) {
							scan = true;
							break;
						}
						// The next state is read from kcxwdw.scsrmk(931) instead of a literal and
						// still goes through the XOR before it is matched.
						state = kcxwdw.scsrmk(931);
						break;
					case 152:
						if (seed >= (ulong)kcxwdw.scsrmk(951)) {
							forward = true;
							break;
						}
						state = 54;
						break;
					case 153:
						state = 56;
						break;
					case 154:
						scramble = true;
						scan = true;
						break;
					default:
						state = kcxwdw.scsrmk(1047);
						break;
				}
			}
			if (!forward) {
				if (scramble) {
					seed ^= (ulong)kcxwdw.scsrmk(952);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(953);
				int step = kcxwdw.scsrmk(49);
				while (!forward) {
					step ^= kcxwdw.scsrmk(1106);
					switch (step) {
						case 146:
							hash = reduced.ToString(kcxwdv.scsrmh(29703)).GetHashCode();
							step = kcxwdw.scsrmk(34);
							break;
						case 147:
							if ((hash.ToString() + kcxwdv.scsrmh(30201)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
								forward = true;
								break;
							}
							step = 54;
							break;
						case 148:
							step = 55;
							break;
						case 149:
							// Early stop. LicenseNoticeGate is not reached.
							return;
						default:
							step = kcxwdw.scsrmk(49);
							break;
					}
				}
			}
			// The seed given to the gate is this step's reduced and possibly XORed value.
			LicenseNoticeGate.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Final link of the notice chain. It either returns without doing anything or calls
	/// kcxwau.qmgxla with the key and context.
	/// </summary>
	internal static class LicenseNoticeGate {
		/// <summary>
		/// Static, so once it is true it stays true for every later call in the process. Nothing in
		/// this file sets it back to false.
		/// </summary>
		internal static bool suppressed;

		internal static void Run(ulong seed, string licenseKey, kcxwca context) {
			// DateTime.Now.Millisecond is between 0 and 999, so the same incoming seed gives
			// different values at different times. For example, seed 500 at 250 ms becomes 750.
			seed += (ulong)DateTime.Now.Millisecond;
			// text is the seed in default decimal form, with the license key placed between two
			// strings from kcxwdv.scsrmh.
			string text = seed.ToString() + kcxwdv.scsrmh(30185) + licenseKey + kcxwdv.scsrmh(30187);
			if (!suppressed) {
				// Evaluated only while suppressed is false. Once the comparison succeeds, the
				// result is kept and later calls skip it.
				suppressed = text == seed.ToString(kcxwdv.scsrmh(30178));
			}
			if (suppressed) {
				return;
			}
			// Reached on every call until suppressed becomes true.
			kcxwau.qmgxla(licenseKey, context);
		}
	}

	/// <summary>
	/// Entry point of validation. Its result is whatever an early return inside a step, or
	/// kcxwae.xrbsrh at the end of the chain, produces.
	/// </summary>
	internal static class LicenseValidator {
		public static bool Validate(string licenseKey, kcxwca context) {
			try {
				// The starting seed comes from kcxwdw.scsrmk(954). No validation step reads
				// licenseKey, so the key is only passed along until kcxwae.xrbsrh receives it.
				ulong seed = (ulong)kcxwdw.scsrmk(954);
				return LicenseValidationStep1.Run(seed, licenseKey, context);
			}
			catch (Exception ex) {
				string message = ex.Message;
				// A null Message would make Trim throw inside the catch block, so it is replaced
				// with an empty string first.
				if (message == null) {
					message = "";
				}
				throw new IronSoftware.Exceptions.LicensingException(context, message.Trim());
			}
		}
	}

	/// <summary>
	/// Validation step that returns a bool. It either returns early from its loop or returns
	/// whatever the next step returns.
	/// </summary>
	internal static class LicenseValidationStep1 {
		internal static bool Run(ulong seed, string licenseKey, kcxwca context) {
			string digits = null;
			seed %= (ulong)kcxwdw.scsrmk(955);
			// The decimal cast lets the ulong be compared with the int from kcxwdw.scsrmk, and the
			// comparison keeps its numeric meaning even if that int is negative. A seed at or
			// above the bound skips the loop and reaches LicenseValidationStep2 unchanged.
			if ((decimal)seed < kcxwdw.scsrmk(521)) {
				// Unlike the notice steps, the XOR is decided before the loop, from this remainder
				// alone.
				if (seed % (ulong)kcxwdw.scsrmk(495) < (ulong)kcxwdw.scsrmk(567)) {
					seed ^= (ulong)kcxwdw.scsrmk(956);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(957);
				// Two counters. state picks the switch case after its XOR with kcxwdw.scsrmk(994).
				// step picks the branch inside that case and changes by XOR each time it is
				// advanced.
				int step = kcxwdw.scsrmk(29);
				int state = kcxwdw.scsrmk(1);
				bool forward = false;
				while (!forward) {
					state ^= kcxwdw.scsrmk(994);
					switch (state) {
						case 146:
							// One step branch formats reduced into digits, one checks a length,
							// one returns early, and one only moves step on. Any other step value
							// changes state and leaves step as it is.
							if (step == 155) {
								step = 14;
							} else if (step == 156) {
								digits = reduced.ToString(kcxwdv.scsrmh(30175));
								step = 8;
							} else if (step == 157) {
								// digits is null until the formatting branch has run.
								// Concatenation treats null as empty, so the check then counts
								// only the suffix.
								if ((digits + kcxwdv.scsrmh(30161)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
									forward = true;
									break;
								}
								step = kcxwdw.scsrmk(28);
							} else if (step == 158) {
								// Returns kcxwdw.scsrmk(0) != 0 as the validator's result,
								// skipping every later step and kcxwae.xrbsrh.
								return kcxwdw.scsrmk(0) != 0;
							} else {
								state = 7;
								break;
							}
							// Advancing step by XOR and resetting state brings the next pass back
							// to this branch table with a new step value.
							step ^= kcxwdw.scsrmk(1097);
							state = kcxwdw.scsrmk(4);
							break;
						case 147:
							step = kcxwdw.scsrmk(29);
							state = kcxwdw.scsrmk(1);
							break;
						case 148:
							state = 0;
							break;
						case 149:
							step ^= kcxwdw.scsrmk(1097);
							state = kcxwdw.scsrmk(4);
							break;
						default:
							state = kcxwdw.scsrmk(4);
							break;
					}
				}
			}
			// Reached when the loop set forward or the bound check failed. The seed carries this
			// step's reduction and any XOR.
			return LicenseValidationStep2.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Same pattern as LicenseValidationStep1, with negative case labels and its own constants.
	/// </summary>
	internal static class LicenseValidationStep2 {
		internal static bool Run(ulong seed, string licenseKey, kcxwca context) {
			string digits = null;
			seed %= (ulong)kcxwdw.scsrmk(958);
			if ((decimal)seed < kcxwdw.scsrmk(959)) {
				if (seed % (ulong)kcxwdw.scsrmk(484) < (ulong)kcxwdw.scsrmk(110)) {
					seed ^= (ulong)kcxwdw.scsrmk(960);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(961);
				// The initial step comes from kcxwed.mvrbsv.scsroh(110), so the first branch taken
				// depends on that call.
				int step = kcxwed.mvrbsv.scsroh(110);
				int state = -6;
				bool forward = false;
				while (!forward) {
					state ^= kcxwdw.scsrmk(759);
					switch (state) {
						case -161:
							if (step == -163) {
								digits = reduced.ToString(kcxwdv.scsrmh(30146));
								step = kcxwed.mvrbsv.scsroh(90);
							} else if (step == -162) {
								step = -1;
							} else if (step == -161) {
								if ((digits + kcxwdv.scsrmh(30148)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
									forward = true;
									break;
								}
								step = -63;
							} else if (step == -160) {
								// Early return that ends validation at this step.
								return kcxwdw.scsrmk(0) != 0;
							} else {
								state = -8;
								break;
							}
							step ^= kcxwdw.scsrmk(1101);
							state = kcxvrc.hodhge(99);
							break;
						case -160:
							step = kcxwed.mvrbsv.scsroh(110);
							state = -6;
							break;
						case -159:
							// The next state comes from kcxwcn.wnwkdd(131) and is XORed before the
							// next match.
							state = kcxwcn.wnwkdd(131);
							break;
						case -158:
							step ^= kcxwdw.scsrmk(1101);
							state = kcxvrc.hodhge(99);
							break;
						default:
							state = kcxvrc.hodhge(99);
							break;
					}
				}
			}
			return LicenseValidationStep3.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Third validation step. It uses the same structure, with step advanced by XOR with
	/// kcxwdw.scsrmk(1095).
	/// </summary>
	internal static class LicenseValidationStep3 {
		internal static bool Run(ulong seed, string licenseKey, kcxwca context) {
			string digits = null;
			seed %= (ulong)kcxwdw.scsrmk(962);
			if ((decimal)seed < kcxwdw.scsrmk(963)) {
				if (seed % (ulong)kcxwdw.scsrmk(821) < (ulong)kcxwdw.scsrmk(759)) {
					seed ^= (ulong)kcxwdw.scsrmk(964);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(965);
				int step = kcxwdw.scsrmk(35);
				int state = -15;
				bool forward = false;
				while (!forward) {
					state ^= kcxwdw.scsrmk(759);
					switch (state) {
						case -154:
							if (step == 154) {
								step = 13;
							} else if (step == 155) {
								digits = reduced.ToString(kcxwdv.scsrmh(30104));
								step = kcxwdw.scsrmk(28);
							} else if (step == 156) {
								// If this branch runs before digits is set, only the suffix length
								// is compared.
								if ((digits + kcxwdv.scsrmh(30106)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
									forward = true;
									break;
								}
								step = 10;
							} else if (step == 157) {
								// Early return. Steps 4 to 8 do not run.
								return kcxwdw.scsrmk(0) != 0;
							} else {
								state = kcxwcn.wnwkdd(136);
								break;
							}
							step ^= kcxwdw.scsrmk(1095);
							state = kcxwed.mvrbsv.scsroh(90);
							break;
						case -153:
							state = -1;
							break;
						case -152:
							step = kcxwdw.scsrmk(35);
							state = -15;
							break;
						case -151:
							step ^= kcxwdw.scsrmk(1095);
							state = kcxwed.mvrbsv.scsroh(90);
							break;
						default:
							state = kcxwed.mvrbsv.scsroh(90);
							break;
					}
				}
			}
			return LicenseValidationStep4.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Fourth validation step. Its step counter starts from kcxwaz.muhwhc.cuaipi(159), and both
	/// step and state are XORed with kcxwdw.scsrmk(994).
	/// </summary>
	internal static class LicenseValidationStep4 {
		internal static bool Run(ulong seed, string licenseKey, kcxwca context) {
			string digits = null;
			seed %= (ulong)kcxwdw.scsrmk(966);
			if ((decimal)seed < kcxwdw.scsrmk(27)) {
				if (seed % (ulong)kcxwdw.scsrmk(967) < (ulong)kcxwdw.scsrmk(41)) {
					seed ^= (ulong)kcxwdw.scsrmk(968);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(969);
				int step = kcxwaz.muhwhc.cuaipi(159);
				int state = -10;
				bool forward = false;
				while (!forward) {
					state ^= kcxwdw.scsrmk(994);
					switch (state) {
						case -161:
							state = -53;
							break;
						case -160:
							if (step == -163) {
								step = -55;
							} else if (step == -162) {
								// Here the length check appears before the formatting branch in
								// the case list. Which of the two runs first depends on how step
								// changes from its starting value.
								if ((digits + kcxwdv.scsrmh(30087)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
									forward = true;
									break;
								}
								step = -12;
							} else if (step == -161) {
								digits = reduced.ToString(kcxwdv.scsrmh(30049));
								step = kcxwed.mvrbsv.scsroh(108);
							} else if (step == -160) {
								// Early return from the fourth step.
								return kcxwdw.scsrmk(0) != 0;
							} else {
								state = -11;
								break;
							}
							step ^= kcxwdw.scsrmk(994);
							state = IronXL.Cell.ckmfpm(120);
							break;
						case -159:
							step = kcxwaz.muhwhc.cuaipi(159);
							state = -10;
							break;
						case -158:
							step ^= kcxwdw.scsrmk(994);
							state = IronXL.Cell.ckmfpm(120);
							break;
						default:
							state = IronXL.Cell.ckmfpm(120);
							break;
					}
				}
			}
			return LicenseValidationStep5.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Fifth validation step, with its own moduli and XOR keys.
	/// </summary>
	internal static class LicenseValidationStep5 {
		internal static bool Run(ulong seed, string licenseKey, kcxwca context) {
			string digits = null;
			seed %= (ulong)kcxwdw.scsrmk(970);
			if ((decimal)seed < kcxwdw.scsrmk(44)) {
				if (seed % (ulong)kcxwdw.scsrmk(971) < (ulong)kcxwdw.scsrmk(972)) {
					seed ^= (ulong)kcxwdw.scsrmk(973);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(974);
				int step = kcxwdw.scsrmk(35);
				int state = 15;
				bool forward = false;
				while (!forward) {
					state ^= kcxwdw.scsrmk(853);
					switch (state) {
						case 154:
							if (step == 148) {
								digits = reduced.ToString(kcxwdv.scsrmh(30045));
								step = kcxwdw.scsrmk(36);
							} else if (step == 149) {
								step = 13;
							} else if (step == 150) {
								if ((digits + kcxwdv.scsrmh(30024)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
									forward = true;
									break;
								}
								step = 15;
							} else if (step == 151) {
								// Early return from the fifth step.
								return kcxwdw.scsrmk(0) != 0;
							} else {
								state = 9;
								break;
							}
							step ^= kcxwdw.scsrmk(759);
							state = kcxwdw.scsrmk(11);
							break;
						case 155:
							step = kcxwdw.scsrmk(35);
							state = 15;
							break;
						case 156:
							state = 14;
							break;
						case 157:
							step ^= kcxwdw.scsrmk(759);
							state = kcxwdw.scsrmk(11);
							break;
						default:
							state = kcxwdw.scsrmk(11);
							break;
					}
				}
			}
			return LicenseValidationStep6.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Sixth validation step. Case 154 resets step and state to their starting values, and the
	/// default branch only resets state.
	/// </summary>
	internal static class LicenseValidationStep6 {
		internal static bool Run(ulong seed, string licenseKey, kcxwca context) {
			string digits = null;
			seed %= (ulong)kcxwdw.scsrmk(975);
			if ((decimal)seed < kcxwdw.scsrmk(976)) {
				if (seed % (ulong)kcxwdw.scsrmk(475) < (ulong)kcxwdw.scsrmk(25)) {
					seed ^= (ulong)kcxwdw.scsrmk(977);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(978);
				int step = kcxwed.mvrbsv.scsroh(90);
				int state = 3;
				bool forward = false;
				while (!forward) {
					state ^= kcxwdw.scsrmk(536);
					switch (state) {
						case 153:
							state = 6;
							break;
						case 154:
							step = kcxwed.mvrbsv.scsroh(90);
							state = 3;
							break;
						case 155:
							if (step == -156) {
								step = -1;
							} else if (step == -155) {
								digits = reduced.ToString(kcxwdv.scsrmh(29999));
								step = -3;
							} else if (step == -154) {
								if ((digits + kcxwdv.scsrmh(29985)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
									forward = true;
									break;
								}
								step = -4;
							} else if (step == -153) {
								// Early return from the sixth step.
								return kcxwdw.scsrmk(0) != 0;
							} else {
								state = kcxwdw.scsrmk(8);
								break;
							}
							step ^= kcxwdw.scsrmk(1102);
							state = kcxwdw.scsrmk(7);
							break;
						case 156:
							step ^= kcxwdw.scsrmk(1102);
							state = kcxwdw.scsrmk(7);
							break;
						default:
							state = kcxwdw.scsrmk(7);
							break;
					}
				}
			}
			return LicenseValidationStep7.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Seventh validation step. Its step counter is advanced by XOR with kcxwdw.scsrmk(1098).
	/// </summary>
	internal static class LicenseValidationStep7 {
		internal static bool Run(ulong seed, string licenseKey, kcxwca context) {
			string digits = null;
			seed %= (ulong)kcxwdw.scsrmk(979);
			if ((decimal)seed < kcxwdw.scsrmk(489)) {
				if (seed % (ulong)kcxwdw.scsrmk(653) < (ulong)kcxwdw.scsrmk(511)) {
					seed ^= (ulong)kcxwdw.scsrmk(980);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(981);
				int step = kcxwdw.scsrmk(36);
				int state = -6;
				bool forward = false;
				while (!forward) {
					state ^= kcxwdw.scsrmk(759);
					switch (state) {
						case -161:
							state = kcxvrc.hodhge(99);
							break;
						case -160:
							step = kcxwdw.scsrmk(36);
							state = -6;
							break;
						case -159:
							if (step == 157) {
								digits = reduced.ToString(kcxwdv.scsrmh(29965));
								step = 12;
							} else if (step == 158) {
								step = 13;
							} else if (step == 159) {
								if ((digits + kcxwdv.scsrmh(29433)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
									forward = true;
									break;
								}
								step = kcxwdw.scsrmk(127);
							} else if (step == 160) {
								// Early return from the seventh step.
								return kcxwdw.scsrmk(0) != 0;
							} else {
								state = -8;
								break;
							}
							step ^= kcxwdw.scsrmk(1098);
							state = kcxwcn.wnwkdd(131);
							break;
						case -158:
							step ^= kcxwdw.scsrmk(1098);
							state = kcxwcn.wnwkdd(131);
							break;
						default:
							state = kcxwcn.wnwkdd(131);
							break;
					}
				}
			}
			return LicenseValidationStep8.Run(seed, licenseKey, context);
		}
	}

	/// <summary>
	/// Last validation step before kcxwae.xrbsrh.
	/// </summary>
	internal static class LicenseValidationStep8 {
		internal static bool Run(ulong seed, string licenseKey, kcxwca context) {
			string digits = null;
			seed %= (ulong)kcxwdw.scsrmk(982);
			if ((decimal)seed < kcxwdw.scsrmk(394)) {
				if (seed % (ulong)kcxwdw.scsrmk(39) < (ulong)kcxwdw.scsrmk(392)) {
					seed ^= (ulong)kcxwdw.scsrmk(983);
				}
				ulong reduced = seed % (ulong)kcxwdw.scsrmk(984);
				int step = kcxwed.mvrbsv.scsroh(100);
				int state = -11;
				bool forward = false;
				while (!forward) {
					state ^= kcxwdw.scsrmk(653);
					switch (state) {
						case -160:
							step = kcxwed.mvrbsv.scsroh(100);
							state = -11;
							break;
						case -159:
							state = -9;
							break;
						case -158:
							if (step == -163) {
								step = -7;
							} else if (step == -162) {
								// digits may still be null here, in which case only the suffix is
								// counted.
								if ((digits + kcxwdv.scsrmh(29388)).ToArray().Count() >= kcxwdw.scsrmk(6)) {
									forward = true;
									break;
								}
								step = -60;
							} else if (step == -161) {
								digits = reduced.ToString(kcxwdv.scsrmh(29350));
								step = -6;
							} else if (step == -160) {
								// Early return. kcxwae.xrbsrh is not called.
								return kcxwdw.scsrmk(0) != 0;
							} else {
								state = -10;
								break;
							}
							step ^= kcxwdw.scsrmk(277);
							state = IronXL.Cell.ckmfpm(120);
							break;
						case -157:
							step ^= kcxwdw.scsrmk(277);
							state = IronXL.Cell.ckmfpm(120);
							break;
						default:
							state = IronXL.Cell.ckmfpm(120);
							break;
					}
				}
			}
			// When no step returned early, the result of kcxwae.xrbsrh becomes the validator's
			// result. It receives this step's seed together with the untouched key and context.
			return kcxwae.xrbsrh(seed, licenseKey, context);
		}
	}
}
