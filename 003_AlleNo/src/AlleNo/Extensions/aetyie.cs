/*
 * Passes a ulong along a fixed chain of static methods. The chain runs from aetyie.lxautj through
 * aetyif, aetyig and the classes after it to aetyiq.vhkgib, which hands on to aetyir.cpucve. Each
 * method has the same shape: it narrows value with a modulo, then runs a state loop whose
 * reachable cases depend on helper results from aetypt, aetypv, aetylz and aetyoz. That loop
 * either forwards the narrowed value to the next method or falls into a second loop, which formats
 * result, hashes a formatted remainder, and then forwards or returns a flag. The text and context
 * arguments are never read here, only passed on unchanged, and no static state is shared between
 * calls.
 */
using System.Linq;

namespace AlleNo.Extensions;
internal static class aetyie {
	/// <summary>
	/// Entry of the chain. result starts as null and stays null on any path that returns before the
	/// formatting case runs. On a forwarding path it is whatever the next method writes, so the
	/// returned flag alone does not say whether result holds text.
	/// </summary>
	internal static bool lxautj(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		// The helper's int is cast to long and then to ulong, so a negative divisor sign-extends.
		// For example, -1 becomes 18446744073709551615, and value modulo that leaves any smaller
		// value unchanged. A divisor of 0 throws DivideByZeroException here.
		value %= (ulong)(long)aetypt.alufbp(719);
		int state = aetylz.pkcihh(74);
		// state is XORed with the same helper result on every pass. A case label is reached only
		// when the seed, or a literal a case writes back, XORs to it. default restores the seed,
		// so the next pass repeats the first XOR.
		while (true) {
			state ^= aetypt.alufbp(57);
			switch (state) {
			case -90:
				// Forwarding passes the narrowed value, not the caller's original, so every later
				// method starts from an already reduced number.
				if (value >= (ulong)(long)aetypt.alufbp(717))
					return aetyif.jewxtl(value, text, context, out result);
				state = -14;
				continue;
			case -89:
				// When the remainder reaches the threshold, break leaves the switch and the break
				// after it ends the loop. value then goes to the remainder stage without the XOR
				// in case -87.
				if (value % (ulong)(long)aetypt.alufbp(720) >= (ulong)(long)aetypt.alufbp(4))
					break;
				state = -4;
				continue;
			case -88:
				state = aetypv.alufcr(64);
				continue;
			case -87:
				value ^= (ulong)aetypt.alufbp(721);
				break;
			default:
				state = aetylz.pkcihh(74);
				continue;
			}
			break;
		}
		// Computed once from value as it leaves the first loop, including any XOR applied there.
		// Only the hashing case reads it.
		ulong remainder = value % (ulong)(long)aetypt.alufbp(722);
		int step = aetypt.alufbp(7);
		// Every case here ends with break, which leaves only the switch. This loop therefore ends
		// only through a return, either the forward or the flag.
		while (true) {
			step ^= aetypt.alufbp(1090);
			switch (step) {
			case 86:
				// Counting the char array gives the length of the joined string. For hash 0 the
				// first part is "0", one character, and a negative hash adds a minus sign. String
				// hash codes are randomized per process on .NET Core, so this length, and the
				// choice to forward, can differ between runs for the same input.
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27371)).ToArray()) >= aetypt.alufbp(6))
					return aetyif.jewxtl(value, text, context, out result);
				step = 5;
				break;
			case 87:
				step = 10;
				break;
			case 88:
				// Formats value after any XOR from the first loop, so result shows the narrowed
				// number rather than the argument the caller passed.
				result = string.Format(aetyps.alufbm(27420), value);
				step = 7;
				break;
			case 89:
				// hash is 0 until this case runs, so a length check reached before it measures "0"
				// joined with the suffix.
				hash = remainder.ToString(aetyps.alufbm(27405)).GetHashCode();
				step = aetypt.alufbp(19);
				break;
			case 90:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = 6;
				break;
			case 91:
				// The flag depends only on the helper's value for index 0, not on value, text or
				// result.
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypt.alufbp(7);
				break;
			}
		}
	}
}
internal static class aetyif {
	/// <summary>
	/// Second link, with the same two-stage shape as lxautj but its own divisors, thresholds and
	/// XOR masks. It forwards to aetyig.hevjde.
	/// </summary>
	internal static bool jewxtl(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(723);
		// Seeded from aetyoz.njjicp, and default re-seeds from the same call, so each reset
		// restarts the same sequence of states.
		int state = aetyoz.njjicp(72);
		while (true) {
			state ^= aetypt.alufbp(57);
			switch (state) {
			case -88:
				// A remainder at or above the threshold ends the first loop directly. A smaller
				// one moves to state -2 and another XOR pass.
				if (value % (ulong)(long)aetypt.alufbp(725) >= (ulong)(long)aetypt.alufbp(25))
					break;
				state = -2;
				continue;
			case -87:
				if (value >= (ulong)(long)aetypt.alufbp(724))
					return aetyig.hevjde(value, text, context, out result);
				state = -3;
				continue;
			case -86:
				state = aetypv.alufcr(45);
				continue;
			case -85:
				// The XOR mask changes value before both the remainder and the formatted result,
				// so they see the masked number.
				value ^= (ulong)aetypt.alufbp(726);
				break;
			default:
				state = aetyoz.njjicp(72);
				continue;
			}
			break;
		}
		// Uses its own divisor, so this remainder is unrelated to the one computed in the previous
		// link.
		ulong remainder = value % (ulong)(long)aetypt.alufbp(727);
		int step = aetypv.alufcr(45);
		while (true) {
			step ^= aetypt.alufbp(38);
			switch (step) {
			case -92:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = -15;
				break;
			case -91:
				result = string.Format(aetyps.alufbm(27430), value);
				step = -4;
				break;
			case -90:
				// Same length test as in lxautj. A hash with more decimal digits makes forwarding
				// more likely once the length reaches the helper's limit.
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27486)).ToArray()) >= aetypt.alufbp(6))
					return aetyig.hevjde(value, text, context, out result);
				step = -3;
				break;
			case -89:
				hash = remainder.ToString(aetyps.alufbm(27481)).GetHashCode();
				step = -2;
				break;
			case -88:
				step = -16;
				break;
			case -87:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypv.alufcr(45);
				break;
			}
		}
	}
}
internal static class aetyig {
	/// <summary>
	/// Third link. Its state values and case labels are positive (84 to 87), unlike the negative
	/// labels in the first two links. It forwards to aetyih.ujbhrs.
	/// </summary>
	internal static bool hevjde(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(728);
		int state = aetypt.alufbp(21);
		while (true) {
			state ^= aetypt.alufbp(1089);
			switch (state) {
			case 84:
				// Writes a literal state that the next XOR turns into another case or into
				// default.
				state = 15;
				continue;
			case 85:
				if (value >= (ulong)(long)aetypt.alufbp(729))
					return aetyih.ujbhrs(value, text, context, out result);
				state = 13;
				continue;
			case 86:
				// If the remainder reaches the threshold the loop ends without touching value.
				// Otherwise state 12 is tried on the next pass.
				if (value % (ulong)(long)aetypt.alufbp(658) >= (ulong)(long)aetypt.alufbp(53))
					break;
				state = 12;
				continue;
			case 87:
				value ^= (ulong)aetypt.alufbp(730);
				break;
			default:
				state = aetypt.alufbp(21);
				continue;
			}
			break;
		}
		// Taken after the first loop, so it reflects any XOR from case 87.
		ulong remainder = value % (ulong)(long)aetypt.alufbp(620);
		int step = aetypt.alufbp(1);
		while (true) {
			step ^= aetypt.alufbp(51);
			switch (step) {
			case 94:
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27461)).ToArray()) >= aetypt.alufbp(6))
					return aetyih.ujbhrs(value, text, context, out result);
				step = 63;
				break;
			case 95:
				hash = remainder.ToString(aetyps.alufbm(27511)).GetHashCode();
				step = 0;
				break;
			case 96:
				// The next step comes from a helper rather than a literal, so the path through
				// this loop depends on aetypt.
				step = aetypt.alufbp(554);
				break;
			case 97:
				result = string.Format(aetyps.alufbm(27493), value);
				step = 60;
				break;
			case 98:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = 61;
				break;
			case 99:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypt.alufbp(1);
				break;
			}
		}
	}
}
internal static class aetyih {
	/// <summary>
	/// Fourth link, forwarding to aetyii.kekpkz. The first loop is seeded from aetypv.alufcr and
	/// XORed with aetypt.alufbp(38).
	/// </summary>
	internal static bool ujbhrs(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(731);
		int state = aetypv.alufcr(45);
		while (true) {
			state ^= aetypt.alufbp(38);
			switch (state) {
			case -91:
				if (value % (ulong)(long)aetypt.alufbp(733) >= (ulong)(long)aetypt.alufbp(19))
					break;
				state = -16;
				continue;
			case -90:
				// Replaces state with a second aetypv result instead of a literal, so the order of
				// later cases rests on that helper.
				state = aetypv.alufcr(46);
				continue;
			case -89:
				if (value >= (ulong)(long)aetypt.alufbp(732))
					return aetyii.kekpkz(value, text, context, out result);
				state = -3;
				continue;
			case -88:
				value ^= (ulong)aetypt.alufbp(734);
				break;
			default:
				state = aetypv.alufcr(45);
				continue;
			}
			break;
		}
		// Both this divisor and the format string for the hash come from helpers. With a divisor
		// of 1 the remainder would always be 0.
		ulong remainder = value % (ulong)(long)aetypt.alufbp(735);
		int step = aetyoz.njjicp(58);
		while (true) {
			step ^= aetypt.alufbp(57);
			switch (step) {
			case -82:
				hash = remainder.ToString(aetyps.alufbm(27533)).GetHashCode();
				step = -25;
				break;
			case -81:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = aetypv.alufcr(47);
				break;
			case -80:
				step = -27;
				break;
			case -79:
				result = string.Format(aetyps.alufbm(27529), value);
				step = -6;
				break;
			case -78:
				// Forwarding here passes value as it left the first loop, and any result formatted
				// earlier in this call is replaced by the next method's output.
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27577)).ToArray()) >= aetypt.alufbp(6))
					return aetyii.kekpkz(value, text, context, out result);
				step = -28;
				break;
			case -77:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetyoz.njjicp(58);
				break;
			}
		}
	}
}
internal static class aetyii {
	/// <summary>
	/// Fifth link, forwarding to aetyij.iiwsko after the same narrowing, branching and hashing
	/// steps.
	/// </summary>
	internal static bool kekpkz(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(736);
		int state = aetypt.alufbp(59);
		while (true) {
			state ^= aetypt.alufbp(1091);
			switch (state) {
			case 85:
				if (value % (ulong)(long)aetypt.alufbp(738) >= (ulong)(long)aetypt.alufbp(4))
					break;
				state = aetypt.alufbp(1);
				continue;
			case 86:
				if (value >= (ulong)(long)aetypt.alufbp(737))
					return aetyij.iiwsko(value, text, context, out result);
				state = 12;
				continue;
			case 87:
				state = 14;
				continue;
			case 88:
				// The mask index differs from the run of indexes the neighbouring links use, but
				// it is applied in the same way.
				value ^= (ulong)aetypt.alufbp(475);
				break;
			default:
				state = aetypt.alufbp(59);
				continue;
			}
			break;
		}
		ulong remainder = value % (ulong)(long)aetypt.alufbp(739);
		int step = aetypv.alufcr(45);
		while (true) {
			step ^= aetypt.alufbp(1088);
			switch (step) {
			case -84:
				// A formatted remainder with more characters does not mean a longer hash. The
				// length test reads only the decimal form of the int hash.
				hash = remainder.ToString(aetyps.alufbm(27608)).GetHashCode();
				step = -3;
				break;
			case -83:
				result = string.Format(aetyps.alufbm(27588), value);
				step = -29;
				break;
			case -82:
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27639)).ToArray()) >= aetypt.alufbp(6))
					return aetyij.iiwsko(value, text, context, out result);
				step = -2;
				break;
			case -81:
				step = -4;
				break;
			case -80:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = -30;
				break;
			case -79:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypv.alufcr(45);
				break;
			}
		}
	}
}
internal static class aetyij {
	/// <summary>
	/// Sixth link, forwarding to aetyik.usdhhh. Its first loop is seeded from aetypt.alufbp(4) and
	/// XORed with alufbp(1044).
	/// </summary>
	internal static bool iiwsko(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(740);
		int state = aetypt.alufbp(4);
		while (true) {
			state ^= aetypt.alufbp(1044);
			switch (state) {
			case 82:
				if (value % (ulong)(long)aetypt.alufbp(742) >= (ulong)(long)aetypt.alufbp(32))
					break;
				state = 7;
				continue;
			case 83:
				state = aetypt.alufbp(1);
				continue;
			case 84:
				// Compared after the modulo, so the threshold matters only if it is below that
				// divisor.
				if (value >= (ulong)(long)aetypt.alufbp(741))
					return aetyik.usdhhh(value, text, context, out result);
				state = 0;
				continue;
			case 85:
				value ^= (ulong)aetypt.alufbp(743);
				break;
			default:
				state = aetypt.alufbp(4);
				continue;
			}
			break;
		}
		// Narrowed by a separate divisor from the one used in the threshold test above.
		ulong remainder = value % (ulong)(long)aetypt.alufbp(744);
		int step = aetypt.alufbp(21);
		while (true) {
			step ^= aetypt.alufbp(1087);
			switch (step) {
			case 89:
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27670)).ToArray()) >= aetypt.alufbp(6))
					return aetyik.usdhhh(value, text, context, out result);
				step = 9;
				break;
			case 90:
				hash = remainder.ToString(aetyps.alufbm(27679)).GetHashCode();
				step = 13;
				break;
			case 91:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = 10;
				break;
			case 92:
				step = 8;
				break;
			case 93:
				result = string.Format(aetyps.alufbm(27677), value);
				step = aetypt.alufbp(59);
				break;
			case 94:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypt.alufbp(21);
				break;
			}
		}
	}
}
internal static class aetyik {
	/// <summary>
	/// Seventh link, forwarding to aetyil.jgcfso. It has the same out contract: null unless a later
	/// step writes result.
	/// </summary>
	internal static bool usdhhh(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(745);
		int state = aetypt.alufbp(53);
		while (true) {
			state ^= aetypt.alufbp(517);
			switch (state) {
			case 93:
				if (value % (ulong)(long)aetypt.alufbp(747) >= (ulong)(long)aetypt.alufbp(8))
					break;
				state = 54;
				continue;
			case 94:
				state = aetypt.alufbp(32);
				continue;
			case 95:
				if (value >= (ulong)(long)aetypt.alufbp(746))
					return aetyil.jgcfso(value, text, context, out result);
				state = 11;
				continue;
			case 96:
				value ^= (ulong)aetypt.alufbp(748);
				break;
			default:
				state = aetypt.alufbp(53);
				continue;
			}
			break;
		}
		// This divisor index is shared with no other link shown.
		ulong remainder = value % (ulong)(long)aetypt.alufbp(483);
		int step = aetypt.alufbp(19);
		while (true) {
			step ^= aetypt.alufbp(52);
			switch (step) {
			case 84:
				step = 8;
				break;
			case 85:
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27682)).ToArray()) >= aetypt.alufbp(6))
					return aetyil.jgcfso(value, text, context, out result);
				step = aetypt.alufbp(7);
				break;
			case 86:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = 5;
				break;
			case 87:
				hash = remainder.ToString(aetyps.alufbm(27691)).GetHashCode();
				step = 9;
				break;
			case 88:
				result = string.Format(aetyps.alufbm(27689), value);
				step = 10;
				break;
			case 89:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypt.alufbp(19);
				break;
			}
		}
	}
}
internal static class aetyil {
	/// <summary>
	/// Eighth link, forwarding to aetyim.evkrvb. Its threshold divisor and remainder divisor both
	/// come from earlier helper indexes.
	/// </summary>
	internal static bool jgcfso(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(749);
		int state = aetypt.alufbp(32);
		while (true) {
			state ^= aetypt.alufbp(1044);
			switch (state) {
			case 89:
				if (value % (ulong)(long)aetypt.alufbp(493) >= (ulong)(long)aetypt.alufbp(4))
					break;
				state = aetypt.alufbp(21);
				continue;
			case 90:
				if (value >= (ulong)(long)aetypt.alufbp(750))
					return aetyim.evkrvb(value, text, context, out result);
				state = 11;
				continue;
			case 91:
				state = 9;
				continue;
			case 92:
				// Applied at most once per visit to case 92, and it is followed by a break that
				// ends the first loop.
				value ^= (ulong)aetypt.alufbp(751);
				break;
			default:
				state = aetypt.alufbp(32);
				continue;
			}
			break;
		}
		ulong remainder = value % (ulong)(long)aetypt.alufbp(507);
		int step = aetypt.alufbp(49);
		while (true) {
			step ^= aetypt.alufbp(1091);
			switch (step) {
			case 83:
				hash = remainder.ToString(aetyps.alufbm(27727)).GetHashCode();
				step = 12;
				break;
			case 84:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = 1;
				break;
			case 85:
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27770)).ToArray()) >= aetypt.alufbp(6))
					return aetyim.evkrvb(value, text, context, out result);
				step = 15;
				break;
			case 86:
				result = string.Format(aetyps.alufbm(27749), value);
				step = aetypt.alufbp(48);
				break;
			case 87:
				step = 14;
				break;
			case 88:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypt.alufbp(49);
				break;
			}
		}
	}
}
internal static class aetyim {
	/// <summary>
	/// Ninth link, forwarding to aetyin.oelvty. The first loop is seeded and reset through
	/// aetyoz.njjicp(69).
	/// </summary>
	internal static bool evkrvb(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(752);
		int state = aetyoz.njjicp(69);
		while (true) {
			state ^= aetypt.alufbp(1087);
			switch (state) {
			case -91:
				state = -15;
				continue;
			case -90:
				if (value >= (ulong)(long)aetypt.alufbp(753))
					return aetyin.oelvty(value, text, context, out result);
				state = -13;
				continue;
			case -89:
				if (value % (ulong)(long)aetypt.alufbp(754) >= (ulong)(long)aetypt.alufbp(53))
					break;
				// Takes its next state from a helper call rather than a literal, unlike the other
				// branches in this loop.
				state = aetyoz.njjicp(72);
				continue;
			case -88:
				value ^= (ulong)aetypt.alufbp(755);
				break;
			default:
				state = aetyoz.njjicp(69);
				continue;
			}
			break;
		}
		ulong remainder = value % (ulong)(long)aetypt.alufbp(756);
		int step = aetypv.alufcr(50);
		while (true) {
			step ^= aetypt.alufbp(1044);
			switch (step) {
			case -82:
				step = -4;
				break;
			case -81:
				result = string.Format(aetyps.alufbm(27794), value);
				step = -30;
				break;
			case -80:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = -31;
				break;
			case -79:
				hash = remainder.ToString(aetyps.alufbm(27789)).GetHashCode();
				// Like other helper-driven steps, the case reached next depends on aetypv rather
				// than on a fixed number.
				step = aetypv.alufcr(43);
				break;
			case -78:
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27785)).ToArray()) >= aetypt.alufbp(6))
					return aetyin.oelvty(value, text, context, out result);
				step = -3;
				break;
			case -77:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypv.alufcr(50);
				break;
			}
		}
	}
}
internal static class aetyin {
	/// <summary>
	/// Tenth link, forwarding to aetyio.tcmblu. Its first loop starts from aetypt.alufbp(5) and
	/// XORs with alufbp(43).
	/// </summary>
	internal static bool oelvty(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(757);
		int state = aetypt.alufbp(5);
		while (true) {
			state ^= aetypt.alufbp(43);
			switch (state) {
			case 88:
				if (value >= (ulong)(long)aetypt.alufbp(758))
					return aetyio.tcmblu(value, text, context, out result);
				state = 3;
				continue;
			case 89:
				if (value % (ulong)(long)aetypt.alufbp(759) >= (ulong)(long)aetypt.alufbp(5))
					break;
				state = aetypt.alufbp(1);
				continue;
			case 90:
				state = 0;
				continue;
			case 91:
				value ^= (ulong)aetypt.alufbp(760);
				break;
			default:
				state = aetypt.alufbp(5);
				continue;
			}
			break;
		}
		ulong remainder = value % (ulong)(long)aetypt.alufbp(761);
		int step = aetypv.alufcr(64);
		while (true) {
			step ^= aetypt.alufbp(1089);
			switch (step) {
			case -91:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = -15;
				break;
			case -90:
				hash = remainder.ToString(aetyps.alufbm(27809)).GetHashCode();
				step = -14;
				break;
			case -89:
				// Sets the next step from aetyoz instead of a literal.
				step = aetyoz.njjicp(72);
				break;
			case -88:
				result = string.Format(aetyps.alufbm(27869), value);
				step = -2;
				break;
			case -87:
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27848)).ToArray()) >= aetypt.alufbp(6))
					return aetyio.tcmblu(value, text, context, out result);
				step = -13;
				break;
			case -86:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypv.alufcr(64);
				break;
			}
		}
	}
}
internal static class aetyio {
	/// <summary>
	/// Eleventh link, forwarding to aetyip.mlaojj. Its states are seeded from aetypv and reset
	/// through aetylz.
	/// </summary>
	internal static bool tcmblu(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(762);
		int state = aetypv.alufcr(63);
		while (true) {
			state ^= aetypt.alufbp(43);
			switch (state) {
			case -82:
				if (value >= (ulong)(long)aetypt.alufbp(763))
					return aetyip.mlaojj(value, text, context, out result);
				state = -11;
				continue;
			case -81:
				if (value % (ulong)(long)aetypt.alufbp(764) >= (ulong)(long)aetypt.alufbp(6))
					break;
				state = -21;
				continue;
			case -80:
				state = aetylz.pkcihh(78);
				continue;
			case -79:
				value ^= (ulong)aetypt.alufbp(765);
				break;
			default:
				state = aetypv.alufcr(63);
				continue;
			}
			break;
		}
		// Narrowed by the helper value at index 65, the same index pattern as the others but a
		// different divisor.
		ulong remainder = value % (ulong)(long)aetypt.alufbp(65);
		int step = aetypt.alufbp(17);
		while (true) {
			step ^= aetypt.alufbp(1044);
			switch (step) {
			case 85:
				hash = remainder.ToString(aetyps.alufbm(27897)).GetHashCode();
				step = 11;
				break;
			case 86:
				result = string.Format(aetyps.alufbm(27887), value);
				step = 10;
				break;
			case 87:
				step = 5;
				break;
			case 88:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = aetypt.alufbp(32);
				break;
			case 89:
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27932)).ToArray()) >= aetypt.alufbp(6))
					return aetyip.mlaojj(value, text, context, out result);
				step = 4;
				break;
			case 90:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypt.alufbp(17);
				break;
			}
		}
	}
}
internal static class aetyip {
	/// <summary>
	/// Twelfth link, forwarding to aetyiq.vhkgib. Its first loop starts from aetypt.alufbp(0), the
	/// same index whose non-zero test gives the return flag.
	/// </summary>
	internal static bool mlaojj(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(766);
		int state = aetypt.alufbp(0);
		while (true) {
			state ^= aetypt.alufbp(1090);
			switch (state) {
			case 91:
				state = 6;
				continue;
			case 92:
				if (value % (ulong)(long)aetypt.alufbp(768) >= (ulong)(long)aetypt.alufbp(7))
					break;
				state = 3;
				continue;
			case 93:
				if (value >= (ulong)(long)aetypt.alufbp(767))
					return aetyiq.vhkgib(value, text, context, out result);
				state = aetypt.alufbp(1);
				continue;
			case 94:
				value ^= (ulong)aetypt.alufbp(769);
				break;
			default:
				state = aetypt.alufbp(0);
				continue;
			}
			break;
		}
		ulong remainder = value % (ulong)(long)aetypt.alufbp(432);
		int step = aetylz.pkcihh(74);
		while (true) {
			step ^= aetypt.alufbp(1090);
			switch (step) {
			case -82:
				hash = remainder.ToString(aetyps.alufbm(27916)).GetHashCode();
				// Moves to a step taken from aetypn.gekdxu, another helper that decides the order
				// of the later cases.
				step = aetypn.gekdxu(83);
				break;
			case -81:
				step = -14;
				break;
			case -80:
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27914)).ToArray()) >= aetypt.alufbp(6))
					return aetyiq.vhkgib(value, text, context, out result);
				step = -20;
				break;
			case -79:
				result = string.Format(aetyps.alufbm(27954), value);
				step = -17;
				break;
			case -78:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = -18;
				break;
			case -77:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetylz.pkcihh(74);
				break;
			}
		}
	}
}
internal static class aetyiq {
	/// <summary>
	/// Last link shown, forwarding to aetyir.cpucve with value, text and context. If it does not
	/// forward, it returns the same helper-based flag as the other links.
	/// </summary>
	internal static bool vhkgib(ulong value, string text, aetynu context, out string result) {
		result = null;
		int hash = 0;
		value %= (ulong)(long)aetypt.alufbp(770);
		int state = aetypt.alufbp(5);
		while (true) {
			state ^= aetypt.alufbp(1087);
			switch (state) {
			case 86:
				if (value >= (ulong)(long)aetypt.alufbp(771))
					return aetyir.cpucve(value, text, context, out result);
				state = 3;
				continue;
			case 87:
				// The divisor and threshold indexes here (308 and 5) come from outside this file's
				// main run of indexes.
				if (value % (ulong)(long)aetypt.alufbp(308) >= (ulong)(long)aetypt.alufbp(5))
					break;
				state = 13;
				continue;
			case 88:
				state = 12;
				continue;
			case 89:
				value ^= (ulong)aetypt.alufbp(772);
				break;
			default:
				state = aetypt.alufbp(5);
				continue;
			}
			break;
		}
		// Uses the helper at index 313, near the divisor index above, but the remainder is taken
		// separately after the first loop.
		ulong remainder = value % (ulong)(long)aetypt.alufbp(313);
		int step = aetypv.alufcr(60);
		while (true) {
			step ^= aetypt.alufbp(1089);
			switch (step) {
			case -82:
				hash = remainder.ToString(aetyps.alufbm(27944)).GetHashCode();
				step = -22;
				break;
			case -81:
				result = string.Format(aetyps.alufbm(27990), value);
				step = -23;
				break;
			case -80:
				step = -21;
				break;
			case -79:
				// When the joined length reaches the helper's limit, the call passes to cpucve and
				// this method's own result assignment no longer matters.
				if (Enumerable.Count(string.Concat(hash.ToString(), aetyps.alufbm(27975)).ToArray()) >= aetypt.alufbp(6))
					return aetyir.cpucve(value, text, context, out result);
				step = -12;
				break;
			case -78:
				result.Substring(aetypt.alufbp(0), result.Length - aetypt.alufbp(1));
				step = -24;
				break;
			case -77:
				return aetypt.alufbp(0) != 0;
			default:
				step = aetypv.alufcr(60);
				break;
			}
		}
	}
}
