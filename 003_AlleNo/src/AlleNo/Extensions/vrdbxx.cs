/*
 * Three more steps of the seed chain: vrdbxx.gyrsdw passes to vrdbxy.bvlxpk, which passes to
 * vrdbxz.qppldz, which calls vrdbya.cvkcoy. Each one reduces the seed modulo a looked-up value and
 * loops until it settles on one of three routes. Unless route 3 skips it, each then runs a second
 * loop that either returns, ending the chain, or finishes and forwards the seed.
 */
using IronSoftware.Exceptions;
namespace AlleNo.Extensions {
	internal static class vrdbxx {
		/// <summary>
		/// The seed arriving here is the one vrdbxw.qrubjc forwarded, and this method reduces it
		/// again by its own modulus.
		/// </summary>
		internal static void gyrsdw(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(927);
			int route = 0;
			// The start value and the XOR mask are both looked up. A case runs only when the XOR
			// lands on one of its values; otherwise the default restarts from this value.
			int d = vrdcbt.wugriu(72);
			while (route == 0) {
				d ^= vrdcck.jwfyce(584);
				switch (d) {
					case -120: d = vrdccq.jwfydh(94); break;
					case -119: if (seed >= (ulong) vrdcck.jwfyce(928)) { route = 3; } else { d = -8; } break;
					case -118: if (seed % (ulong) vrdcck.jwfyce(286) >= (ulong) vrdcck.jwfyce(33)) { route = 2; } else { d = -7; } break;
					case -117: route = 1; break;
					default: d = vrdcbt.wugriu(72); break;
				}
			}
			if (route != 3) {
				// Because only route 1 XORs the seed, routes 1 and 2 forward different seeds from
				// the same input.
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(929); }
				ulong b = seed % (ulong) vrdcck.jwfyce(930);
				int c = vrdcck.jwfyce(32);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(517);
					switch (c) {
						case 113: c = 15; break;
						case 114: if ((a.ToString() + vrdccj.jwfycb(21707)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = 10; } break;
						case 115: a = b.ToString(vrdccj.jwfycb(21713)).GetHashCode(); c = vrdcck.jwfyce(44); break;
						// Returning here means vrdbxy.bvlxpk and every later step are skipped for
						// this call.
						case 116: return;
						default: c = vrdcck.jwfyce(32); break;
					}
				}
			}
			vrdbxy.bvlxpk(seed, licenseKey, kind);
		}
	}
	internal static class vrdbxy {
		/// <summary>
		/// Follows the same pattern. The key and kind are never read in these steps, only
		/// forwarded.
		/// </summary>
		internal static void bvlxpk(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(931);
			int route = 0;
			int d = vrdcbt.wugriu(75);
			while (route == 0) {
				d ^= vrdcck.jwfyce(704);
				switch (d) {
					case -122: if (seed >= (ulong) vrdcck.jwfyce(932)) { route = 3; } else { d = -1; } break;
					case -121: if (seed % (ulong) vrdcck.jwfyce(933) >= (ulong) vrdcck.jwfyce(37)) { route = 2; } else { d = vrdcbu.yqokyz(95); } break;
					case -120: d = -16; break;
					case -119: route = 1; break;
					default: d = vrdcbt.wugriu(75); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(934); }
				ulong b = seed % (ulong) vrdcck.jwfyce(935);
				int c = vrdcbt.wugriu(83);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(1023);
					switch (c) {
						case -121: c = -14; break;
						case -120: a = b.ToString(vrdccj.jwfycb(21719)).GetHashCode(); c = vrdcbt.wugriu(85); break;
						case -119: if ((a.ToString() + vrdccj.jwfycb(21717)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -1; } break;
						case -118: return;
						default: c = vrdcbt.wugriu(83); break;
					}
				}
			}
			vrdbxz.qppldz(seed, licenseKey, kind);
		}
	}
	internal static class vrdbxz {
		/// <summary>
		/// The last step in this group before vrdbya.cvkcoy. A return in its second loop stops the
		/// chain before vrdbya is reached.
		/// </summary>
		internal static void qppldz(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(936);
			int route = 0;
			int d = vrdcck.jwfyce(37);
			while (route == 0) {
				d ^= vrdcck.jwfyce(1090);
				switch (d) {
					case 115: if (seed % (ulong) vrdcck.jwfyce(938) >= (ulong) vrdcck.jwfyce(37)) { route = 2; } else { d = vrdcck.jwfyce(33); } break;
					case 116: d = 8; break;
					case 117: if (seed >= (ulong) vrdcck.jwfyce(937)) { route = 3; } else { d = 15; } break;
					case 118: route = 1; break;
					default: d = vrdcck.jwfyce(37); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(939); }
				// b is derived here but never forwarded; only the seed leaves the method.
				ulong b = seed % (ulong) vrdcck.jwfyce(665);
				int c = IronXL.Drawing.Position.gpqpnj(112);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(1092);
					switch (c) {
						case -126: if ((a.ToString() + vrdccj.jwfycb(21681)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -8; } break;
						case -125: c = -2; break;
						case -124: a = b.ToString(vrdccj.jwfycb(21688)).GetHashCode(); c = vrdcbt.wugriu(74); break;
						case -123: return;
						default: c = IronXL.Drawing.Position.gpqpnj(112); break;
					}
				}
			}
			vrdbya.cvkcoy(seed, licenseKey, kind);
		}
	}
}
