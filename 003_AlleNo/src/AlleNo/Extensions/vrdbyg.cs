/*
 * Opening steps of the seed chain: vrdbxp.avnmrf calls vrdbxq.fcpnvl, then vrdbxr, vrdbxs, vrdbxt
 * and vrdbxu in turn, and vrdbxu.yfunft hands on to vrdbxv.oxjqjh. Every step has the same shape.
 * It reduces the seed modulo a looked-up value and loops over XOR-driven cases until a route is
 * chosen. It then either goes straight on (route 3), or XORs the seed on route 1 and runs a second
 * loop whose return case ends the whole chain. The license key and kind pass through untouched.
 */
using IronSoftware.Exceptions;
namespace AlleNo.Extensions {
	internal static class vrdbxp {
		/// <summary>
		/// Whatever seed the caller passes in is reduced here and then carried through every later
		/// step in turn.
		/// </summary>
		internal static void avnmrf(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			// From here on the seed is below the looked-up divisor, which bounds every comparison
			// that follows in this method.
			seed %= (ulong) vrdcck.jwfyce(893);
			int route = 0;
			int d = vrdcck.jwfyce(36);
			// The loop exits only when a case sets route. Any other value falls to the default,
			// which reloads the start value, so whether the loop ends depends on the looked-up
			// start and mask.
			while (route == 0) {
				d ^= vrdcck.jwfyce(1023);
				switch (d) {
					case 124: if (seed % (ulong) vrdcck.jwfyce(895) >= (ulong) vrdcck.jwfyce(7)) { route = 2; } else { d = 10; } break;
					// This case only moves to another state; it never sets route itself.
					case 125: d = vrdcck.jwfyce(18); break;
					// A seed at or above the looked-up bound takes route 3, which skips both the
					// XOR and the second loop.
					case 126: if (seed >= (ulong) vrdcck.jwfyce(894)) { route = 3; } else { d = 9; } break;
					case 127: route = 1; break;
					default: d = vrdcck.jwfyce(36); break;
				}
			}
			if (route != 3) {
				// Route 1 XORs the seed and route 2 keeps it; either way, the second loop runs
				// next.
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(896); }
				ulong b = seed % (ulong) vrdcck.jwfyce(193);
				int c = vrdcbu.yqokyz(90);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(1088);
					switch (c) {
						// Hashing b's formatted text only feeds the length test; neither a nor b
						// leaves this method.
						case -123: a = b.ToString(vrdccj.jwfycb(21624)).GetHashCode(); c = -12; break;
						case -122: c = -11; break;
						case -121: if ((a.ToString() + vrdccj.jwfycb(21630)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -5; } break;
						// This return exits before vrdbxq.fcpnvl is called, so no later step runs,
						// including the flag check in vrdbye.gccolk.
						case -120: return;
						default: c = vrdcbu.yqokyz(90); break;
					}
				}
			}
			vrdbxq.fcpnvl(seed, licenseKey, kind);
		}
	}
	internal static class vrdbxq {
		/// <summary>
		/// Has the same three-route shape as vrdbxp.avnmrf. Its case values are negative because
		/// its start value and mask differ.
		/// </summary>
		internal static void fcpnvl(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(897);
			int route = 0;
			int d = vrdcbt.wugriu(80);
			while (route == 0) {
				d ^= vrdcck.jwfyce(965);
				switch (d) {
					case -117: if (seed % (ulong) vrdcck.jwfyce(899) >= (ulong) vrdcck.jwfyce(5)) { route = 2; } else { d = -12; } break;
					case -116: d = -10; break;
					case -115: if (seed >= (ulong) vrdcck.jwfyce(898)) { route = 3; } else { d = vrdcbu.yqokyz(95); } break;
					case -114: route = 1; break;
					default: d = vrdcbt.wugriu(80); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(900); }
				ulong b = seed % (ulong) vrdcck.jwfyce(855);
				int c = vrdcbt.wugriu(75);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(584);
					switch (c) {
						case -117: if ((a.ToString() + vrdccj.jwfycb(21582)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -4; } break;
						case -116: a = b.ToString(vrdccj.jwfycb(21585)).GetHashCode(); c = -7; break;
						case -115: c = -1; break;
						// Ends the chain before vrdbxr.qqyxfh.
						case -114: return;
						default: c = vrdcbt.wugriu(75); break;
					}
				}
			}
			vrdbxr.qqyxfh(seed, licenseKey, kind);
		}
	}
	internal static class vrdbxr {
		/// <summary>
		/// Has the same shape and forwards to vrdbxs.awdxld.
		/// </summary>
		internal static void qqyxfh(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(901);
			int route = 0;
			int d = vrdcck.jwfyce(6);
			while (route == 0) {
				d ^= vrdcck.jwfyce(992);
				switch (d) {
					case 114: if (seed % (ulong) vrdcck.jwfyce(903) >= (ulong) vrdcck.jwfyce(37)) { route = 2; } else { d = 5; } break;
					case 115: if (seed >= (ulong) vrdcck.jwfyce(902)) { route = 3; } else { d = vrdcck.jwfyce(5); } break;
					case 116: d = 4; break;
					case 117: route = 1; break;
					default: d = vrdcck.jwfyce(6); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(904); }
				ulong b = seed % (ulong) vrdcck.jwfyce(905);
				int c = vrdcck.jwfyce(4);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(1090);
					switch (c) {
						// The exit uses the same length test as the other steps, with its own
						// looked-up string but the same looked-up bound.
						case 120: if ((a.ToString() + vrdccj.jwfycb(21619)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = 7; } break;
						case 121: c = vrdcck.jwfyce(8); break;
						case 122: a = b.ToString(vrdccj.jwfycb(21626)).GetHashCode(); c = 4; break;
						case 123: return;
						default: c = vrdcck.jwfyce(4); break;
					}
				}
			}
			vrdbxs.awdxld(seed, licenseKey, kind);
		}
	}
	internal static class vrdbxs {
		/// <summary>
		/// Has the same shape; its route states start from vrdcbt.wugriu, and it forwards to
		/// vrdbxt.xnnlsn.
		/// </summary>
		internal static void awdxld(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(906);
			int route = 0;
			int d = vrdcbt.wugriu(79);
			while (route == 0) {
				d ^= vrdcck.jwfyce(1091);
				switch (d) {
					case -116: if (seed % (ulong) vrdcck.jwfyce(908) >= (ulong) vrdcck.jwfyce(43)) { route = 2; } else { d = -10; } break;
					case -115: if (seed >= (ulong) vrdcck.jwfyce(907)) { route = 3; } else { d = vrdcbu.yqokyz(89); } break;
					case -114: d = -9; break;
					case -113: route = 1; break;
					default: d = vrdcbt.wugriu(79); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(909); }
				ulong b = seed % (ulong) vrdcck.jwfyce(910);
				int c = vrdcck.jwfyce(324);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(704);
					switch (c) {
						case 126: c = 6; break;
						case 127: if ((a.ToString() + vrdccj.jwfycb(21569)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = vrdcck.jwfyce(1099); } break;
						case 128: a = b.ToString(vrdccj.jwfycb(21576)).GetHashCode(); c = 7; break;
						// Returning here ends the chain.
						case 129: return;
						default: c = vrdcck.jwfyce(324); break;
					}
				}
			}
			vrdbxt.xnnlsn(seed, licenseKey, kind);
		}
	}
	internal static class vrdbxt {
		/// <summary>
		/// Has the same shape. The size test is listed first here, but which case runs first
		/// depends on the looked-up start and mask, not on the order of the cases.
		/// </summary>
		internal static void xnnlsn(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(911);
			int route = 0;
			int d = vrdcck.jwfyce(1);
			while (route == 0) {
				d ^= vrdcck.jwfyce(992);
				switch (d) {
					case 113: if (seed >= (ulong) vrdcck.jwfyce(336)) { route = 3; } else { d = 3; } break;
					case 114: d = vrdcck.jwfyce(5); break;
					case 115: if (seed % (ulong) vrdcck.jwfyce(912) >= (ulong) vrdcck.jwfyce(5)) { route = 2; } else { d = 4; } break;
					case 116: route = 1; break;
					default: d = vrdcck.jwfyce(1); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(913); }
				ulong b = seed % (ulong) vrdcck.jwfyce(177);
				int c = vrdccq.jwfydh(94);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(558);
					switch (c) {
						case -118: if ((a.ToString() + vrdccj.jwfycb(21591)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -4; } break;
						case -117: a = b.ToString(vrdccj.jwfycb(21593)).GetHashCode(); c = vrdcbt.wugriu(72); break;
						case -116: c = -3; break;
						case -115: return;
						default: c = vrdccq.jwfydh(94); break;
					}
				}
			}
			vrdbxu.yfunft(seed, licenseKey, kind);
		}
	}
	internal static class vrdbxu {
		/// <summary>
		/// The last step in this group, forwarding to vrdbxv.oxjqjh. Some of its states come from
		/// IronXL.Drawing.Position.gpqpnj and IronXL.RangeAddress.xdrvcl.
		/// </summary>
		internal static void yfunft(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(914);
			int route = 0;
			int d = IronXL.Drawing.Position.gpqpnj(114);
			while (route == 0) {
				d ^= vrdcck.jwfyce(837);
				switch (d) {
					case -112: if (seed % (ulong) vrdcck.jwfyce(916) >= (ulong) vrdcck.jwfyce(5)) { route = 2; } else { d = -27; } break;
					case -111: if (seed >= (ulong) vrdcck.jwfyce(915)) { route = 3; } else { d = -26; } break;
					case -110: d = IronXL.RangeAddress.xdrvcl(118); break;
					case -109: route = 1; break;
					default: d = IronXL.Drawing.Position.gpqpnj(114); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(917); }
				// b is the seed reduced by another looked-up divisor, and as elsewhere it only
				// feeds the hash.
				ulong b = seed % (ulong) vrdcck.jwfyce(9);
				int c = IronXL.Drawing.Position.gpqpnj(106);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(584);
					switch (c) {
						case -112: if ((a.ToString() + vrdccj.jwfycb(21552)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = vrdcbt.wugriu(81); } break;
						case -111: c = -29; break;
						case -110: a = b.ToString(vrdccj.jwfycb(21563)).GetHashCode(); c = -30; break;
						case -109: return;
						default: c = IronXL.Drawing.Position.gpqpnj(106); break;
					}
				}
			}
			// Hands on to the next group of steps, starting with vrdbxv.oxjqjh.
			vrdbxv.oxjqjh(seed, licenseKey, kind);
		}
	}
}
