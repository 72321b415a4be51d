/*
 * Carries a ulong seed, the license key and a vrdcao kind through a chain of static steps.
 * vrdbxv.oxjqjh hands on to vrdbxw.qrubjc, which calls vrdbxx.gyrsdw, and vrdbya.cvkcoy runs
 * through vrdbyb and vrdbyc to vrdbyd.ntpvkj. Each step reduces the seed, picks one of three
 * routes in a state loop, and then either returns early, which ends the chain, or passes the new
 * seed onward. vrdbye.gccolk sits at the end of the chain, where a static flag decides whether
 * vrdbze.bqfatq is called with the key and kind.
 */
using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions {
	internal static class vrdbxv {
		/// <summary>
		/// The key and kind pass through unchanged. The seed is reduced, and sometimes XORed,
		/// before vrdbxw.qrubjc receives it. An early return inside the second loop stops the
		/// chain, so nothing after this step runs.
		/// </summary>
		internal static void oxjqjh(ulong seed, string licenseKey, vrdcao kind) {
			// a starts at 0 and is only overwritten by the hash in the second loop. Its string
			// form is measured to decide when that loop ends.
			int a = 0;
			// After this the seed is smaller than the looked-up divisor. A zero divisor would
			// throw DivideByZeroException, which vrdbyf.jisxtf turns into a LicensingException
			// when the chain runs under its call.
			seed %= (ulong) vrdcck.jwfyce(918);
			// route 0 keeps the first loop running. Route 1 means XOR the seed before the second
			// loop, route 2 means run the second loop on the seed as it is, and route 3 means skip
			// the second loop and go straight to the next step.
			int route = 0;
			int d = vrdcck.jwfyce(43);
			// Each pass XORs d with a looked-up mask and dispatches on the result. A value that
			// matches no case resets d to its start value, so the loop leaves only once a case
			// sets route.
			while (route == 0) {
				d ^= vrdcck.jwfyce(517);
				switch (d) {
					case 119: d = 9; break;
					// Route 2 comes from the seed's remainder and route 3 from the reduced seed's
					// own size. Which case is reached first depends on the looked-up start and
					// mask, not on the order the cases are listed in.
					case 120: if (seed % (ulong) vrdcck.jwfyce(920) >= (ulong) vrdcck.jwfyce(6)) { route = 2; } else { d = 4; } break;
					case 121: if (seed >= (ulong) vrdcck.jwfyce(919)) { route = 3; } else { d = vrdcck.jwfyce(4); } break;
					case 122: route = 1; break;
					default: d = vrdcck.jwfyce(43); break;
				}
			}
			if (route != 3) {
				// Only route 1 changes the seed here, and the XORed value is what the next step
				// receives.
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(921); }
				// b is the seed reduced again. It is used only as input to the hash below and is
				// never passed on.
				ulong b = seed % (ulong) vrdcck.jwfyce(922);
				int c = vrdcbt.wugriu(75);
				bool done = false;
				while (!done) {
					// This loop uses the same dispatch scheme as the first one. Its done exit
					// leads to the next step, while its return case leaves the method and ends the
					// chain here.
					c ^= vrdcck.jwfyce(584);
					switch (c) {
						// The loop finishes once a's text, joined with a looked-up string, reaches
						// a looked-up length bound.
						case -117: if ((a.ToString() + vrdccj.jwfycb(21522)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -4; } break;
						// a becomes the hash of b's text in a looked-up format. That hash feeds
						// only the length test.
						case -116: a = b.ToString(vrdccj.jwfycb(21525)).GetHashCode(); c = -7; break;
						case -115: c = vrdcbt.wugriu(74); break;
						case -114: return;
						default: c = vrdcbt.wugriu(75); break;
					}
				}
			}
			// Forwards the seed as adjusted here, so each step works on the previous step's
			// output.
			vrdbxw.qrubjc(seed, licenseKey, kind);
		}
	}
	internal static class vrdbxw {
		/// <summary>
		/// Uses the same three-route scheme as vrdbxv.oxjqjh, but with its own lookup indices, and
		/// continues to vrdbxx.gyrsdw.
		/// </summary>
		internal static void qrubjc(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(923);
			int route = 0;
			int d = vrdcck.jwfyce(6);
			while (route == 0) {
				d ^= vrdcck.jwfyce(517);
				switch (d) {
					case 125: if (seed >= (ulong) vrdcck.jwfyce(924)) { route = 3; } else { d = 0; } break;
					case 126: if (seed % (ulong) vrdcck.jwfyce(925) >= (ulong) vrdcck.jwfyce(44)) { route = 2; } else { d = vrdcck.jwfyce(1100); } break;
					case 127: d = 1; break;
					case 128: route = 1; break;
					default: d = vrdcck.jwfyce(6); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(926); }
				ulong b = seed % (ulong) vrdcck.jwfyce(541);
				int c = vrdcbt.wugriu(75);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(1023);
					switch (c) {
						case -119: if ((a.ToString() + vrdccj.jwfycb(21740)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -7; } break;
						case -118: c = -1; break;
						case -117: a = b.ToString(vrdccj.jwfycb(21751)).GetHashCode(); c = vrdcbt.wugriu(85); break;
						// Returning here ends the chain before vrdbxx.gyrsdw is reached.
						case -116: return;
						default: c = vrdcbt.wugriu(75); break;
					}
				}
			}
			vrdbxx.gyrsdw(seed, licenseKey, kind);
		}
	}
	internal static class vrdbya {
		/// <summary>
		/// Uses the same route scheme. It is entered from vrdbxz.qppldz and continues to
		/// vrdbyb.ptggai.
		/// </summary>
		internal static void cvkcoy(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(940);
			int route = 0;
			int d = vrdcck.jwfyce(8);
			while (route == 0) {
				d ^= vrdcck.jwfyce(1090);
				switch (d) {
					case 120: if (seed % (ulong) vrdcck.jwfyce(942) >= (ulong) vrdcck.jwfyce(5)) { route = 2; } else { d = 7; } break;
					case 121: if (seed >= (ulong) vrdcck.jwfyce(941)) { route = 3; } else { d = vrdcck.jwfyce(7); } break;
					case 122: d = 6; break;
					case 123: route = 1; break;
					default: d = vrdcck.jwfyce(8); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(943); }
				ulong b = seed % (ulong) vrdcck.jwfyce(944);
				int c = vrdcbt.wugriu(79);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(517);
					switch (c) {
						case -120: if ((a.ToString() + vrdccj.jwfycb(21645)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -11; } break;
						case -119: c = -9; break;
						case -118: a = b.ToString(vrdccj.jwfycb(21658)).GetHashCode(); c = -10; break;
						case -117: return;
						default: c = vrdcbt.wugriu(79); break;
					}
				}
			}
			vrdbyb.ptggai(seed, licenseKey, kind);
		}
	}
	internal static class vrdbyb {
		/// <summary>
		/// Uses the same scheme, except that some start and exit states come from
		/// IronXL.Drawing.Position.gpqpnj.
		/// </summary>
		internal static void ptggai(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(945);
			int route = 0;
			int d = vrdcck.jwfyce(7);
			while (route == 0) {
				d ^= vrdcck.jwfyce(584);
				switch (d) {
					case 116: if (seed % (ulong) vrdcck.jwfyce(485) >= (ulong) vrdcck.jwfyce(8)) { route = 2; } else { d = 5; } break;
					case 117: d = 7; break;
					case 118: if (seed >= (ulong) vrdcck.jwfyce(946)) { route = 3; } else { d = vrdcck.jwfyce(4); } break;
					case 119: route = 1; break;
					default: d = vrdcck.jwfyce(7); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(947); }
				ulong b = seed % (ulong) vrdcck.jwfyce(294);
				int c = IronXL.Drawing.Position.gpqpnj(112);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(837);
					switch (c) {
						case -115: if ((a.ToString() + vrdccj.jwfycb(21656)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = IronXL.Drawing.Position.gpqpnj(109); } break;
						case -114: c = -8; break;
						case -113: a = b.ToString(vrdccj.jwfycb(21347)).GetHashCode(); c = -5; break;
						case -112: return;
						default: c = IronXL.Drawing.Position.gpqpnj(112); break;
					}
				}
			}
			vrdbyc.yummmg(seed, licenseKey, kind);
		}
	}
	internal static class vrdbyc {
		/// <summary>
		/// Uses the same scheme again. Its first-loop cases are negative because its start value
		/// and mask differ, and it passes the seed to vrdbyd.ntpvkj.
		/// </summary>
		internal static void yummmg(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(948);
			int route = 0;
			int d = vrdccq.jwfydh(84);
			while (route == 0) {
				d ^= vrdcck.jwfyce(1014);
				switch (d) {
					case -120: if (seed % (ulong) vrdcck.jwfyce(595) >= (ulong) vrdcck.jwfyce(44)) { route = 2; } else { d = -16; } break;
					case -119: if (seed >= (ulong) vrdcck.jwfyce(949)) { route = 3; } else { d = vrdccq.jwfydh(92); } break;
					case -118: d = -15; break;
					case -117: route = 1; break;
					default: d = vrdccq.jwfydh(84); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(950); }
				ulong b = seed % (ulong) vrdcck.jwfyce(951);
				int c = vrdcbt.wugriu(85);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(584);
					switch (c) {
						case -114: a = b.ToString(vrdccj.jwfycb(21370)).GetHashCode(); c = -30; break;
						case -113: c = vrdcbt.wugriu(83); break;
						case -112: if ((a.ToString() + vrdccj.jwfycb(21368)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -29; } break;
						case -111: return;
						default: c = vrdcbt.wugriu(85); break;
					}
				}
			}
			vrdbyd.ntpvkj(seed, licenseKey, kind);
		}
	}
	internal static class vrdbye {
		/// <summary>
		/// This flag is static and shared by every call. Once the code here sets it to true, it
		/// never clears it, so every later gccolk call returns without reaching vrdbze.bqfatq.
		/// </summary>
		internal static bool rspdgl;
		internal static void gccolk(ulong seed, string licenseKey, vrdcao kind) {
			// The seed is shifted by the current millisecond (0 to 999); for example, a seed of 40
			// read at millisecond 250 becomes 290.
			seed += (ulong) DateTime.Now.Millisecond;
			// Joins the seed's decimal text, a looked-up string, the license key and another
			// looked-up string.
			var composed = seed.ToString() + vrdccj.jwfycb(21283) + licenseKey + vrdccj.jwfycb(21303);
			// The flag is only evaluated while it is false. It becomes true only when the joined
			// text equals the seed in a looked-up format.
			if (!rspdgl) { rspdgl = composed == seed.ToString(vrdccj.jwfycb(21308)); }
			if (rspdgl) { return; }
			// Only the key and kind go on from here; the seed is dropped.
			vrdbze.bqfatq(licenseKey, kind);
		}
	}
}
