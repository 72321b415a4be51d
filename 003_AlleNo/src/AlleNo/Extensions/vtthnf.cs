/*
 * Passes a text value and a vtthwh target down two chains of static methods, each run by
 * switch-based state machines over an integer seed. The bool chain runs vtthmx.rvxsro, vtthmy,
 * vtthmz, vtthna, vtthnb, vtthnc, vtthnd and vtthne.fgknhu, which either hands off to
 * vtthui.frdbpp or formats target itself. The void chain starts at vtthnf.daainq and runs vtthng,
 * vtthnh, vtthni, vtthnj and vtthnk, then calls vtthnl.kqdvnv. Each chain link from vtthmx to
 * vtthnd and from vtthng to vtthnk reduces the seed with a modulo and passes text and target on
 * unchanged. The only shared state is the static flag vtthne.matched.
 */
using System;









using System.Linq;

using System.Linq.Expressions;




using System.Security.Cryptography.X509Certificates;




using System.Xml.Schema;

using System.Xml.Serialization;

using System.Xml.XPath;



namespace AlleNo.Extensions { 
	internal static class vtthmx { 
		/// <summary>
		/// First link of the bool chain. It sets result to null before anything else, so every exit
		/// has a defined out value. The bool and result come either from vtthmy.vwmrad or from this
		/// method's own final case.
		/// </summary>
		internal static bool rvxsro(ulong seed, string text, vtthwh target, out string result) { 
			int hash = 0; 
			result = null; 
			// Reduces seed into the range zero to divisor minus one. For example, with a divisor
			// of 100, a seed of 1234 becomes 34. A zero divisor would throw DivideByZeroException.
			seed %= (ulong)vtthyg.xmfnpt(238); 
			// Each pass XORs state with a fixed key, and the switch runs the case that matches the
			// new value. A value that a case stores only takes effect after it is XORed again on
			// the next pass.
			int state = IronXL.RangeAddress.qrqttx(56); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(1081); 
				switch (state) { 
				case -92: 
					state = -1; 
					break; 
				case -91: 
					// Leaves the first loop with seed unchanged when this remainder reaches the
					// threshold. Otherwise it stores a state that leads to another case.
					if (seed % (ulong)vtthyg.xmfnpt(240) >= (ulong)vtthyg.xmfnpt(7)) { 
						done = true; 
						break; 
					} 
					state = -4; 
					break; 
				case -90: 
					// A large enough reduced seed skips all local work and hands the whole call,
					// including the out result, to the next link.
					if (seed >= (ulong)vtthyg.xmfnpt(239)) { 
						return vtthmy.vwmrad(seed, text, target, out result); 
					} 
					state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59); 
					break; 
				case -89: 
					// Changing seed by XOR here changes the remainder computed after the loop and
					// the number later formatted into result.
					seed ^= (ulong)vtthyg.xmfnpt(241); 
					done = true; 
					break; 
				// A state value with no case restarts the machine from its initial value, so an
				// unlisted state loops again instead of leaving the loop.
				default: 
					state = IronXL.RangeAddress.qrqttx(56); 
					break; 
				} 
			} 
			// remainder is the only input to the hash below. The second loop dispatches by XOR in
			// the same way as the first.
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(7); 
			int step = vtthyg.xmfnpt(20); 
			while (true) { 
				step ^= vtthyg.xmfnpt(36); 
				switch (step) { 
				case 85: 
					result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1)); 
					step = 0; 
					break; 
				case 86: 
					// Formats remainder with a pattern from vtthyf.xmfnpq and takes the string's
					// hash code. string.GetHashCode is not guaranteed stable across processes or
					// runtimes, so the length test below can differ between runs.
					hash = remainder.ToString(vtthyf.xmfnpq(30846)).GetHashCode(); 
					step = 2; 
					break; 
				case 87: 
					// Writes the formatted seed into result. This is the only statement in this
					// method that sets result to something other than null.
					result = string.Format(vtthyf.xmfnpq(30840), seed); 
					step = 15; 
					break; 
				case 88: 
					// Counts the characters of the hash's decimal text plus a suffix. For example,
					// a hash of -12345 gives six characters before the suffix is added. If the
					// count meets the threshold, the call goes on to the next link instead of
					// returning here.
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(30827)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						return vtthmy.vwmrad(seed, text, target, out result); 
					} 
					step = 13; 
					break; 
				case 89: 
					step = 3; 
					break; 
				case 90: 
					// Returns whether vtthyg.xmfnpt(0) is nonzero, together with whatever result
					// holds at that point.
					return vtthyg.xmfnpt(0) != 0; 
				default: 
					step = vtthyg.xmfnpt(20); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthmy { 
		/// <summary>
		/// Second link of the bool chain. It has the same two-loop shape as vtthmx.rvxsro, with its
		/// own divisors, keys and thresholds, and forwards to vtthmz.mllcsz.
		/// </summary>
		internal static bool vwmrad(ulong seed, string text, vtthwh target, out string result) { 
			int hash = 0; 
			result = null; 
			// seed arrives already reduced by the previous link and is reduced again here. A
			// modulo never raises a value, so it can only shrink or stay the same.
			seed %= (ulong)vtthyg.xmfnpt(242); 
			int state = vtthyg.xmfnpt(48); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(47); 
				switch (state) { 
				case 84: 
					state = 8; 
					break; 
				case 85: 
					// Hands the reduced seed, text and target to the third link, which then
					// supplies the return value and result.
					if (seed >= (ulong)vtthyg.xmfnpt(243)) { 
						return vtthmz.mllcsz(seed, text, target, out result); 
					} 
					state = 10; 
					break; 
				case 86: 
					if (seed % (ulong)vtthyg.xmfnpt(244) >= (ulong)vtthyg.xmfnpt(20)) { 
						done = true; 
						break; 
					} 
					state = 11; 
					break; 
				case 87: 
					seed ^= (ulong)vtthyg.xmfnpt(245); 
					done = true; 
					break; 
				default: 
					state = vtthyg.xmfnpt(48); 
					break; 
				} 
			} 
			// remainder depends on the seed after any XOR in case 87, so which first-loop path ran
			// changes the hash input.
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(246); 
			int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55); 
			while (true) { 
				step ^= vtthyg.xmfnpt(1082); 
				switch (step) { 
				case -86: 
					result = string.Format(vtthyf.xmfnpq(30810), seed); 
					step = -3; 
					break; 
				case -85: 
					step = -8; 
					break; 
				case -84: 
					// The hash is computed from remainder's formatted text, not from text or
					// target. The later length test therefore depends only on the seed path.
					hash = remainder.ToString(vtthyf.xmfnpq(30794)).GetHashCode(); 
					step = -2; 
					break; 
				case -83: 
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(30772)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						return vtthmz.mllcsz(seed, text, target, out result); 
					} 
					step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51); 
					break; 
				case -82: 
					result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1)); 
					step = -4; 
					break; 
				case -81: 
					// Returns whether vtthyg.xmfnpt(0) is nonzero. result is still null unless the
					// formatting case ran earlier in this loop.
					return vtthyg.xmfnpt(0) != 0; 
				default: 
					step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthmz { 
		/// <summary>
		/// Third link of the bool chain. It forwards to vtthna.kkrmki under the same two kinds of
		/// test as the earlier links.
		/// </summary>
		internal static bool mllcsz(ulong seed, string text, vtthwh target, out string result) { 
			int hash = 0; 
			result = null; 
			seed %= (ulong)vtthyg.xmfnpt(247); 
			// The start value comes from vtthkb.jvhemn, and the default case resets to the same
			// call. Changing one call without the other would change where a restart lands.
			int state = vtthkb.jvhemn(82); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(1081); 
				switch (state) { 
				case -89: 
					state = IronXL.RangeAddress.qrqttx(49); 
					break; 
				case -88: 
					if (seed % (ulong)vtthyg.xmfnpt(64) >= (ulong)vtthyg.xmfnpt(7)) { 
						done = true; 
						break; 
					} 
					state = -15; 
					break; 
				case -87: 
					if (seed >= (ulong)vtthyg.xmfnpt(248)) { 
						return vtthna.kkrmki(seed, text, target, out result); 
					} 
					state = -13; 
					break; 
				case -86: 
					// The XOR alters seed only on this path, then ends the first loop so the
					// remainder below uses the altered value.
					seed ^= (ulong)vtthyg.xmfnpt(249); 
					done = true; 
					break; 
				default: 
					state = vtthkb.jvhemn(82); 
					break; 
				} 
			} 
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(250); 
			int step = vtthyg.xmfnpt(5); 
			while (true) { 
				step ^= vtthyg.xmfnpt(495); 
				switch (step) { 
				case 85: 
					hash = remainder.ToString(vtthyf.xmfnpq(30757)).GetHashCode(); 
					step = vtthyg.xmfnpt(1); 
					break; 
				case 86: 
					// The same character-count test as the earlier links, with its own suffix.
					// Passing it skips this method's own return and defers to vtthna.
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(30753)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						return vtthna.kkrmki(seed, text, target, out result); 
					} 
					step = 14; 
					break; 
				case 87: 
					step = 0; 
					break; 
				case 88: 
					result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1)); 
					step = 13; 
					break; 
				case 89: 
					result = string.Format(vtthyf.xmfnpq(30743), seed); 
					step = 15; 
					break; 
				case 90: 
					return vtthyg.xmfnpt(0) != 0; 
				default: 
					step = vtthyg.xmfnpt(5); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthna { 
		/// <summary>
		/// Fourth link of the bool chain. It reduces seed with its own divisor and may forward to
		/// vtthnb.suluoh.
		/// </summary>
		internal static bool kkrmki(ulong seed, string text, vtthwh target, out string result) { 
			int hash = 0; 
			result = null; 
			seed %= (ulong)vtthyg.xmfnpt(251); 
			int state = IronXL.RangeAddress.qrqttx(49); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(960); 
				switch (state) { 
				case -83: 
					// Forwarding here happens before any hash work, so result comes entirely from
					// the later links.
					if (seed >= (ulong)vtthyg.xmfnpt(252)) { 
						return vtthnb.suluoh(seed, text, target, out result); 
					} 
					state = -2; 
					break; 
				case -82: 
					state = -1; 
					break; 
				case -81: 
					if (seed % (ulong)vtthyg.xmfnpt(253) >= (ulong)vtthyg.xmfnpt(20)) { 
						done = true; 
						break; 
					} 
					state = IronXL.RangeAddress.qrqttx(44); 
					break; 
				case -80: 
					seed ^= (ulong)vtthyg.xmfnpt(254); 
					done = true; 
					break; 
				default: 
					state = IronXL.RangeAddress.qrqttx(49); 
					break; 
				} 
			} 
			// The remainder uses a divisor separate from the earlier modulo, so it is bounded by
			// that divisor rather than by seed's range.
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(255); 
			int step = vtthyg.xmfnpt(14); 
			while (true) { 
				step ^= vtthyg.xmfnpt(960); 
				switch (step) { 
				case 88: 
					result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1)); 
					step = 12; 
					break; 
				case 89: 
					result = string.Format(vtthyf.xmfnpq(32332), seed); 
					step = 9; 
					break; 
				case 90: 
					hash = remainder.ToString(vtthyf.xmfnpq(32319)).GetHashCode(); 
					step = 13; 
					break; 
				case 91: 
					step = vtthyg.xmfnpt(43); 
					break; 
				case 92: 
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(32313)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						return vtthnb.suluoh(seed, text, target, out result); 
					} 
					step = 8; 
					break; 
				case 93: 
					// Falls back to the shared rule: true only when vtthyg.xmfnpt(0) is nonzero.
					return vtthyg.xmfnpt(0) != 0; 
				default: 
					step = vtthyg.xmfnpt(14); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthnb { 
		/// <summary>
		/// Fifth link of the bool chain. It forwards to vtthnc.fvanjt when either forwarding test
		/// passes.
		/// </summary>
		internal static bool suluoh(ulong seed, string text, vtthwh target, out string result) { 
			int hash = 0; 
			result = null; 
			seed %= (ulong)vtthyg.xmfnpt(256); 
			int state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(31); 
				switch (state) { 
				case -91: 
					// The threshold test uses its own divisor, so a seed that did not forward in
					// earlier links can still end the loop here.
					if (seed % (ulong)vtthyg.xmfnpt(258) >= (ulong)vtthyg.xmfnpt(12)) { 
						done = true; 
						break; 
					} 
					state = -16; 
					break; 
				case -90: 
					if (seed >= (ulong)vtthyg.xmfnpt(257)) { 
						return vtthnc.fvanjt(seed, text, target, out result); 
					} 
					state = IronXL.RangeAddress.qrqttx(56); 
					break; 
				case -89: 
					state = -1; 
					break; 
				case -88: 
					seed ^= (ulong)vtthyg.xmfnpt(259); 
					done = true; 
					break; 
				default: 
					state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59); 
					break; 
				} 
			} 
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(8); 
			int step = IronXL.RangeAddress.qrqttx(42); 
			while (true) { 
				step ^= vtthyg.xmfnpt(40); 
				switch (step) { 
				case -90: 
					// The length test reads hash as it stands when this case runs. If the hashing
					// case has not yet run, hash is still 0, whose text is the single character
					// "0".
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(32281)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						return vtthnc.fvanjt(seed, text, target, out result); 
					} 
					step = -7; 
					break; 
				case -89: 
					step = -9; 
					break; 
				case -88: 
					result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1)); 
					step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62); 
					break; 
				case -87: 
					result = string.Format(vtthyf.xmfnpq(32262), seed); 
					step = -8; 
					break; 
				case -86: 
					hash = remainder.ToString(vtthyf.xmfnpq(32497)).GetHashCode(); 
					step = -10; 
					break; 
				case -85: 
					return vtthyg.xmfnpt(0) != 0; 
				default: 
					step = IronXL.RangeAddress.qrqttx(42); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthnc { 
		/// <summary>
		/// Sixth link of the bool chain. It forwards to vtthnd.smrguc, otherwise it may format seed
		/// into result and return.
		/// </summary>
		internal static bool fvanjt(ulong seed, string text, vtthwh target, out string result) { 
			int hash = 0; 
			result = null; 
			seed %= (ulong)vtthyg.xmfnpt(260); 
			int state = vtthyg.xmfnpt(43); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(36); 
				switch (state) { 
				case 79: 
					if (seed % (ulong)vtthyg.xmfnpt(262) >= (ulong)vtthyg.xmfnpt(48)) { 
						done = true; 
						break; 
					} 
					state = 8; 
					break; 
				case 80: 
					if (seed >= (ulong)vtthyg.xmfnpt(261)) { 
						return vtthnd.smrguc(seed, text, target, out result); 
					} 
					state = vtthyg.xmfnpt(59); 
					break; 
				case 81: 
					state = 11; 
					break; 
				case 82: 
					// Alters seed with an XOR key and ends the loop. The altered seed feeds both
					// the remainder and any later forwarding.
					seed ^= (ulong)vtthyg.xmfnpt(263); 
					done = true; 
					break; 
				default: 
					state = vtthyg.xmfnpt(43); 
					break; 
				} 
			} 
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(264); 
			int step = vtthkb.jvhemn(80); 
			while (true) { 
				step ^= vtthyg.xmfnpt(47); 
				switch (step) { 
				case -79: 
					result = string.Format(vtthyf.xmfnpq(32469), seed); 
					step = IronXL.RangeAddress.qrqttx(48); 
					break; 
				case -78: 
					hash = remainder.ToString(vtthyf.xmfnpq(32452)).GetHashCode(); 
					step = -17; 
					break; 
				case -77: 
					// A passing count sends seed in its current state, not the original input, to
					// vtthnd.
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(32454)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						return vtthnd.smrguc(seed, text, target, out result); 
					} 
					step = -19; 
					break; 
				case -76: 
					step = -24; 
					break; 
				case -75: 
					result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1)); 
					step = -22; 
					break; 
				case -74: 
					return vtthyg.xmfnpt(0) != 0; 
				default: 
					step = vtthkb.jvhemn(80); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthnd { 
		/// <summary>
		/// Seventh link of the bool chain. It forwards to vtthne.fgknhu, the last link, which is
		/// the only one that reads text and target.
		/// </summary>
		internal static bool smrguc(ulong seed, string text, vtthwh target, out string result) { 
			int hash = 0; 
			result = null; 
			seed %= (ulong)vtthyg.xmfnpt(265); 
			int state = vtthyg.xmfnpt(0); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(1082); 
				switch (state) { 
				case 82: 
					if (seed % (ulong)vtthyg.xmfnpt(267) >= (ulong)vtthyg.xmfnpt(14)) { 
						done = true; 
						break; 
					} 
					state = 6; 
					break; 
				case 83: 
					if (seed >= (ulong)vtthyg.xmfnpt(266)) { 
						return vtthne.fgknhu(seed, text, target, out result); 
					} 
					state = vtthyg.xmfnpt(1); 
					break; 
				case 84: 
					state = 7; 
					break; 
				case 85: 
					seed ^= (ulong)vtthyg.xmfnpt(268); 
					done = true; 
					break; 
				default: 
					state = vtthyg.xmfnpt(0); 
					break; 
				} 
			} 
			// remainder bounds the value that is formatted and hashed below.
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(269); 
			int step = vtthyg.xmfnpt(12); 
			while (true) { 
				step ^= vtthyg.xmfnpt(1082); 
				switch (step) { 
				case 80: 
					result = string.Format(vtthyf.xmfnpq(32422), seed); 
					step = 1; 
					break; 
				case 81: 
					step = 2; 
					break; 
				case 82: 
					result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1)); 
					step = 6; 
					break; 
				case 83: 
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(32401)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						return vtthne.fgknhu(seed, text, target, out result); 
					} 
					step = 3; 
					break; 
				case 84: 
					hash = remainder.ToString(vtthyf.xmfnpq(32414)).GetHashCode(); 
					step = vtthyg.xmfnpt(0); 
					break; 
				case 85: 
					return vtthyg.xmfnpt(0) != 0; 
				default: 
					step = vtthyg.xmfnpt(12); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthne { 
		/// <summary>
		/// Flag shared by all calls. Once true, nothing in these classes sets it back to false, so
		/// later calls skip the comparison and take the local formatting path.
		/// </summary>
		internal static bool matched; 
		/// <summary>
		/// Last link of the bool chain. It either delegates to vtthui.frdbpp or formats target into
		/// result and returns whether vtthyg.xmfnpt(1) is nonzero.
		/// </summary>
		internal static bool fgknhu(ulong seed, string text, vtthwh target, out string result) { 
			result = null; 
			// Adds the current millisecond, 0 to 999, so the same input can give different
			// strings. For example, seed 40 at millisecond 250 becomes 290.
			seed += (ulong)DateTime.Now.Millisecond; 
			// Joins the seed's decimal text with text and target formatted by a pattern from
			// vtthyf.xmfnpq. string.Format formats a null argument as an empty string.
			string combined = string.Concat(seed.ToString(), string.Format(vtthyf.xmfnpq(32626), text, target)); 
			if (!matched) { 
				// matched becomes true only if the joined string equals seed formatted with
				// another pattern. The test runs only while matched is still false.
				matched = combined == seed.ToString(vtthyf.xmfnpq(32620)); 
			} 
			if (!matched) { 
				// Until a match has ever been seen, the bool result and out string come entirely
				// from vtthui.frdbpp.
				return vtthui.frdbpp(text, target, out result); 
			} 
			// Nested machine: state picks an outer case, and outer case -89 runs an inner switch
			// on step. After an inner case runs, step is XORed with a key and state is reset
			// before the next pass.
			int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59); 
			int state = -3; 
			while (true) { 
				state ^= vtthyg.xmfnpt(52); 
				switch (state) { 
				case -91: 
					step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59); 
					state = -3; 
					break; 
				case -90: 
					state = -13; 
					break; 
				case -89: 
					switch (step) { 
					case -90: 
						result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1)); 
						step = -16; 
						break; 
					case -89: 
						// Formats target into result. Unlike the earlier links, this path does not
						// use seed or text.
						result = string.Format(vtthyf.xmfnpq(32622), target); 
						step = -1; 
						break; 
					case -88: 
						step = -15; 
						break; 
					case -87: 
						// The only exit of this machine. It returns whether vtthyg.xmfnpt(1) is
						// nonzero, with result as last set above.
						return vtthyg.xmfnpt(1) != 0; 
					default: 
						// An unlisted step moves the outer machine to another state and skips the
						// XOR of step by using continue.
						state = IronXL.RangeAddress.qrqttx(61); 
						continue; 
					} 
					step ^= vtthyg.xmfnpt(1084); 
					state = vtthkb.jvhemn(82); 
					break; 
				case -88: 
					step ^= vtthyg.xmfnpt(1084); 
					state = vtthkb.jvhemn(82); 
					break; 
				default: 
					state = vtthkb.jvhemn(82); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthnf { 
		/// <summary>
		/// Public entry of the void chain. It starts from a fixed seed taken from vtthyg.xmfnpt and
		/// hands text and target to vtthng.yackyk without any work of its own.
		/// </summary>
		public static void daainq(string text, vtthwh target) { 
			ulong seed = (ulong)vtthyg.xmfnpt(270); 
			vtthng.yackyk(seed, text, target); 
		} 

	} 

	internal static class vtthng { 
		/// <summary>
		/// First void link. It has the same two-loop shape as the bool links but no out result, so
		/// its only effect is whether it calls vtthnh.mvtgjp.
		/// </summary>
		internal static void yackyk(ulong seed, string text, vtthwh target) { 
			int hash = 0; 
			seed %= (ulong)vtthyg.xmfnpt(271); 
			int state = IronXL.RangeAddress.qrqttx(49); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(960); 
				switch (state) { 
				case -84: 
					// Ends the first loop with seed unchanged when the remainder meets the
					// threshold. The loop's other exit is the XOR case.
					if (seed % (ulong)vtthyg.xmfnpt(120) >= (ulong)vtthyg.xmfnpt(8)) { 
						done = true; 
						break; 
					} 
					state = -2; 
					break; 
				case -83: 
					// A large reduced seed forwards at once, and the method returns right after
					// the call.
					if (seed >= (ulong)vtthyg.xmfnpt(272)) { 
						vtthnh.mvtgjp(seed, text, target); 
						return; 
					} 
					state = -3; 
					break; 
				case -82: 
					state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55); 
					break; 
				case -81: 
					seed ^= (ulong)vtthyg.xmfnpt(273); 
					done = true; 
					break; 
				default: 
					state = IronXL.RangeAddress.qrqttx(49); 
					break; 
				} 
			} 
			// The remainder is only hashed and never passed on. It affects only the length test
			// that decides whether to forward.
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(274); 
			int step = IronXL.RangeAddress.qrqttx(57); 
			while (true) { 
				step ^= vtthyg.xmfnpt(1081); 
				switch (step) { 
				case -83: 
					step = -10; 
					break; 
				case -82: 
					// If the count of hash text plus suffix meets the threshold, the call forwards
					// to vtthnh. Otherwise the machine moves on until it reaches the plain return.
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(32564)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						vtthnh.mvtgjp(seed, text, target); 
						return; 
					} 
					step = vtthkb.jvhemn(74); 
					break; 
				case -81: 
					hash = remainder.ToString(vtthyf.xmfnpq(32573)).GetHashCode(); 
					step = -11; 
					break; 
				case -80: 
					return; 
				default: 
					step = IronXL.RangeAddress.qrqttx(57); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthnh { 
		/// <summary>
		/// Second void link. It reduces seed and may forward to vtthni.hbbbmr.
		/// </summary>
		internal static void mvtgjp(ulong seed, string text, vtthwh target) { 
			int hash = 0; 
			seed %= (ulong)vtthyg.xmfnpt(275); 
			int state = vtthyg.xmfnpt(16); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(1084); 
				switch (state) { 
				case 87: 
					if (seed >= (ulong)vtthyg.xmfnpt(276)) { 
						vtthni.hbbbmr(seed, text, target); 
						return; 
					} 
					state = 1; 
					break; 
				case 88: 
					if (seed % (ulong)vtthyg.xmfnpt(277) >= (ulong)vtthyg.xmfnpt(43)) { 
						done = true; 
						break; 
					} 
					state = 3; 
					break; 
				case 89: 
					state = 0; 
					break; 
				case 90: 
					// Alters seed by XOR before the remainder is taken, so this path changes what
					// gets hashed.
					seed ^= (ulong)vtthyg.xmfnpt(278); 
					done = true; 
					break; 
				default: 
					state = vtthyg.xmfnpt(16); 
					break; 
				} 
			} 
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(279); 
			int step = vtthyg.xmfnpt(7); 
			while (true) { 
				step ^= vtthyg.xmfnpt(40); 
				switch (step) { 
				case 84: 
					hash = remainder.ToString(vtthyf.xmfnpq(32529)).GetHashCode(); 
					step = vtthyg.xmfnpt(8); 
					break; 
				case 85: 
					// Forwards with seed after this method's modulo and any XOR, not with the
					// value it received.
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(32531)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						vtthni.hbbbmr(seed, text, target); 
						return; 
					} 
					step = 7; 
					break; 
				case 86: 
					step = 6; 
					break; 
				case 87: 
					return; 
				default: 
					step = vtthyg.xmfnpt(7); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthni { 
		/// <summary>
		/// Third void link. It forwards to vtthnj.rlfdgz under the usual seed-size and length
		/// tests.
		/// </summary>
		internal static void hbbbmr(ulong seed, string text, vtthwh target) { 
			int hash = 0; 
			seed %= (ulong)vtthyg.xmfnpt(280); 
			int state = vtthyg.xmfnpt(12); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(495); 
				switch (state) { 
				case 80: 
					if (seed >= (ulong)vtthyg.xmfnpt(281)) { 
						vtthnj.rlfdgz(seed, text, target); 
						return; 
					} 
					state = 6; 
					break; 
				case 81: 
					if (seed % (ulong)vtthyg.xmfnpt(282) >= (ulong)vtthyg.xmfnpt(12)) { 
						done = true; 
						break; 
					} 
					state = 4; 
					break; 
				case 82: 
					state = 5; 
					break; 
				case 83: 
					seed ^= (ulong)vtthyg.xmfnpt(283); 
					done = true; 
					break; 
				default: 
					state = vtthyg.xmfnpt(12); 
					break; 
				} 
			} 
			// remainder stays below the divisor from vtthyg.xmfnpt(284) and feeds only the hash.
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(284); 
			int step = vtthyg.xmfnpt(0); 
			while (true) { 
				step ^= vtthyg.xmfnpt(1042); 
				switch (step) { 
				case 80: 
					step = 2; 
					break; 
				case 81: 
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(32538)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						vtthnj.rlfdgz(seed, text, target); 
						return; 
					} 
					step = 1; 
					break; 
				case 82: 
					hash = remainder.ToString(vtthyf.xmfnpq(32754)).GetHashCode(); 
					step = 3; 
					break; 
				case 83: 
					// Returns without forwarding, which ends the void chain at this link.
					return; 
				default: 
					step = vtthyg.xmfnpt(0); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthnj { 
		/// <summary>
		/// Fourth void link. It forwards to vtthnk.kgifrx.
		/// </summary>
		internal static void rlfdgz(ulong seed, string text, vtthwh target) { 
			int hash = 0; 
			seed %= (ulong)vtthyg.xmfnpt(285); 
			int state = vtthyg.xmfnpt(57); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(387); 
				switch (state) { 
				case 91: 
					if (seed % (ulong)vtthyg.xmfnpt(287) >= (ulong)vtthyg.xmfnpt(14)) { 
						done = true; 
						break; 
					} 
					state = 17; 
					break; 
				case 92: 
					state = vtthyg.xmfnpt(58); 
					break; 
				case 93: 
					// A reduced seed at or above this bound forwards at once and skips the hash
					// loop.
					if (seed >= (ulong)vtthyg.xmfnpt(286)) { 
						vtthnk.kgifrx(seed, text, target); 
						return; 
					} 
					state = 20; 
					break; 
				case 94: 
					seed ^= (ulong)vtthyg.xmfnpt(288); 
					done = true; 
					break; 
				default: 
					state = vtthyg.xmfnpt(57); 
					break; 
				} 
			} 
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(289); 
			int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55); 
			while (true) { 
				step ^= vtthyg.xmfnpt(1084); 
				switch (step) { 
				case -92: 
					step = -3; 
					break; 
				case -91: 
					// If the hashing case has not yet run, hash is 0, so only the suffix length
					// decides the test.
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(32741)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						vtthnk.kgifrx(seed, text, target); 
						return; 
					} 
					step = -2; 
					break; 
				case -90: 
					hash = remainder.ToString(vtthyf.xmfnpq(32738)).GetHashCode(); 
					step = -4; 
					break; 
				case -89: 
					return; 
				default: 
					step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55); 
					break; 
				} 
			} 
		} 

	} 

	internal static class vtthnk { 
		/// <summary>
		/// Fifth void link. It may call vtthnl.kqdvnv, passing text and target through unchanged.
		/// </summary>
		internal static void kgifrx(ulong seed, string text, vtthwh target) { 
			int hash = 0; 
			seed %= (ulong)vtthyg.xmfnpt(290); 
			int state = vtthyg.xmfnpt(16); 
			bool done = false; 
			while (!done) { 
				state ^= vtthyg.xmfnpt(1084); 
				switch (state) { 
				case 87: 
					// Forwards when the reduced seed reaches the bound from vtthyg.xmfnpt(291),
					// then returns immediately.
					if (seed >= (ulong)vtthyg.xmfnpt(291)) { 
						vtthnl.kqdvnv(seed, text, target); 
						return; 
					} 
					state = 0; 
					break; 
				case 88: 
					state = vtthyg.xmfnpt(1); 
					break; 
				case 89: 
					if (seed % (ulong)vtthyg.xmfnpt(292) >= (ulong)vtthyg.xmfnpt(43)) { 
						done = true; 
						break; 
					} 
					state = 3; 
					break; 
				case 90: 
					seed ^= (ulong)vtthyg.xmfnpt(293); 
					done = true; 
					break; 
				default: 
					state = vtthyg.xmfnpt(16); 
					break; 
				} 
			} 
			// The remainder's divisor comes from vtthyg.xmfnpt(294), and a zero divisor would
			// throw DivideByZeroException here.
			ulong remainder = seed % (ulong)vtthyg.xmfnpt(294); 
			int step = vtthkb.jvhemn(77); 
			while (true) { 
				step ^= vtthyg.xmfnpt(1081); 
				switch (step) { 
				case -80: 
					// The final length test of this chain. Passing it calls vtthnl.kqdvnv,
					// otherwise control moves toward the plain return.
					if ((from j in string.Concat(hash.ToString(), vtthyf.xmfnpq(32710)).ToArray() select j).Count() >= vtthyg.xmfnpt(6)) { 
						vtthnl.kqdvnv(seed, text, target); 
						return; 
					} 
					step = -24; 
					break; 
				case -79: 
					hash = remainder.ToString(vtthyf.xmfnpq(32719)).GetHashCode(); 
					step = vtthkb.jvhemn(74); 
					break; 
				case -78: 
					step = -23; 
					break; 
				case -77: 
					// Returns without calling vtthnl, so nothing past this point runs for this
					// call.
					return; 
				default: 
					step = vtthkb.jvhemn(77); 
					break; 
				} 
			} 
		} 

	} 

} 
