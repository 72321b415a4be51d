/*
 * One step of the seed chain, called from vrdbyc.yummmg. It reduces the seed, picks a route in a
 * state loop, and XORs the seed on route 1. It then either returns early or hands the seed to
 * vrdbye.gccolk, which decides whether vrdbze.bqfatq runs.
 */
using IronSoftware.Exceptions;
namespace AlleNo.Extensions {
	internal static class vrdbyd {
		internal static void ntpvkj(ulong seed, string licenseKey, vrdcao kind) {
			int a = 0;
			seed %= (ulong) vrdcck.jwfyce(952);
			int route = 0;
			int d = vrdcck.jwfyce(44);
			while (route == 0) {
				d ^= vrdcck.jwfyce(1093);
				switch (d) {
					case 122: if (seed % (ulong) vrdcck.jwfyce(624) >= (ulong) vrdcck.jwfyce(44)) { route = 2; } else { d = 10; } break;
					case 123: if (seed >= (ulong) vrdcck.jwfyce(953)) { route = 3; } else { d = vrdcck.jwfyce(32); } break;
					case 124: d = 11; break;
					case 125: route = 1; break;
					default: d = vrdcck.jwfyce(44); break;
				}
			}
			if (route != 3) {
				if (route == 1) { seed ^= (ulong) vrdcck.jwfyce(954); }
				ulong b = seed % (ulong) vrdcck.jwfyce(955);
				int c = vrdccq.jwfydh(91);
				bool done = false;
				while (!done) {
					c ^= vrdcck.jwfyce(1092);
					switch (c) {
						case -123: a = b.ToString(vrdccj.jwfycb(21332)).GetHashCode(); c = vrdcbt.wugriu(72); break;
						case -122: if ((a.ToString() + vrdccj.jwfycb(21338)).Length >= vrdcck.jwfyce(6)) { done = true; } else { c = -11; } break;
						case -121: c = -6; break;
						// An early return here means vrdbye.gccolk never sees the seed, so neither
						// its flag nor vrdbze.bqfatq is touched.
						case -120: return;
						default: c = vrdccq.jwfydh(91); break;
					}
				}
			}
			vrdbye.gccolk(seed, licenseKey, kind);
		}
	}
}
