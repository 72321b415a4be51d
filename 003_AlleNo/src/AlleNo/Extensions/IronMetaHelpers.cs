/*
 * Runs two chains of static links that pass a seed, a key string and a trjkze value from one class
 * to the next. The bool chain starts at mvajvp, where four links each reduce the seed, pick one of
 * three exits in a switch loop, may XOR the seed, hash a formatted remainder, and then either
 * return from a second loop or call the next link. It ends at djcrmb, which mixes in the current
 * millisecond and either answers itself or defers to trjkxw.puvebk. The void chain starts at
 * yihprs with a fixed seed and runs ten links of the same shape with no result, ending with a call
 * to trjkre.cjmspv. The only state kept between calls is djcrmb's static flag xtbyxi, and because
 * links call each other directly, each signature must match its neighbours.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{

	/// <summary>
	/// Holds the first link of the bool chain, which hands seed, key, product and the out message
	/// on to trjkqp.
	/// </summary>
	internal static class trjkqo
	{
		/// <summary>
		/// Gets its result either from the return case inside its second loop or, more often, from
		/// whatever the rest of the chain returns through trjkqp.loxrew.
		/// </summary>
		internal static bool mvajvp(ulong seed, string key, trjkze product, out string message)
		{
			// hash stays zero until the hashing case runs, so a length check reached earlier
			// measures the text "0" plus the suffix.
			int hash = default;
			// message is an out parameter, so it must be assigned before any return; null is what
			// callers see unless a later step formats it.
			message = null;
			// Later tests see only this remainder. For example, a divisor of 100 turns a seed of
			// 1234 into 34. The double cast sign-extends a negative int into a very large ulong,
			// and a zero divisor throws DivideByZeroException.
			seed %= (ulong)(long)trjlba.toqqno(249);
			// While exitPath is 0 the first loop keeps running. Cases set it to 1, 2 or 3, and
			// that choice decides whether the seed is XORed, whether local work runs, or whether
			// the chain is forwarded at once.
			int exitPath = 0;
			int outerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(104);
			while (exitPath == 0)
			{
				// Each pass XORs the stored state with a fixed looked-up value before matching. A
				// case that stores -13 is therefore matched next time as -13 XOR that value, not
				// as -13.
				outerState ^= trjlba.toqqno(1101);
				switch (outerState)
				{
				// This is a pass-through step that only moves to another state, with no test on
				// the seed.
				case -156:
					outerState = -13;
					continue;
				case -155:
					// The seed's remainder by a second divisor is compared with a threshold. At or
					// above it, exit 2 keeps the seed unchanged but still runs the local work
					// below.
					if (seed % (ulong)(long)trjlba.toqqno(251) >= (ulong)(long)trjlba.toqqno(45))
					{
						exitPath = 2;
						continue;
					}
					outerState = -16;
					continue;
				case -154:
					// A seed at or above this bound takes exit 3, which skips the local work and
					// forwards the reduced seed untouched.
					if (seed >= (ulong)(long)trjlba.toqqno(250))
					{
						exitPath = 3;
						continue;
					}
					outerState = -14;
					continue;
				// Exit 1 is the only path that changes the seed before the local work.
				case -153:
					exitPath = 1;
					continue;
				// Any unlisted state restarts from the initial value, so an unexpected state keeps
				// looping instead of leaving the loop.
				default:
					outerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(104);
					continue;
				}
			}
			// Exits 1 and 2 both enter this block; the exit-1 check below is what separates them.
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					// The XOR can raise or lower the seed, so the next link may see a value above
					// this link's own bound.
					seed ^= (ulong)trjlba.toqqno(252);
				}
				// The remainder serves only as input to the hash below.
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(253);
				// Setting callNext is the only way out of the inner loop besides the return case.
				// Leaving this way falls through to the call on the next link.
				bool callNext = false;
				int innerState = trjkok.bpprha(113);
				while (!callNext)
				{
					// Uses the same XOR-then-match scheme as the first loop, with its own key and
					// starting value.
					innerState ^= trjlba.toqqno(763);
					switch (innerState)
					{
					case -159:
						message.Substring(trjlba.toqqno(0), message.Length - trjlba.toqqno(1));
						innerState = -2;
						continue;
					case -158:
						// Formats the reduced, possibly XORed seed into message. If the chain
						// continues, the next link's out parameter resets message to null, so this
						// text reaches the caller only when this link returns.
						message = string.Format(trjlaz.toqqnl(18563), seed);
						innerState = -7;
						continue;
					case -157:
						// int.ToString gives 1 to 11 characters, from "0" to "-2147483648", so the
						// count here is that length plus the suffix length, checked against a
						// looked-up minimum. Passing the check forwards the call to the next link.
						if (string.Concat(hash.ToString(), trjlaz.toqqnl(18608)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = -6;
						continue;
					case -156:
						innerState = -4;
						continue;
					case -155:
						// The remainder is formatted with a format string and then hashed.
						// string.GetHashCode is not guaranteed stable across processes or
						// runtimes, so hash and the length of its text can differ between runs.
						hash = remainder.ToString(trjlaz.toqqnl(18603)).GetHashCode();
						innerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
						continue;
					case -154:
						// Stops the whole chain here. The result is whether the looked-up value is
						// nonzero, and message keeps whatever this link assigned.
						return trjlba.toqqno(0) != 0;
					default:
						innerState = trjkok.bpprha(113);
						continue;
					}
				}
			}
			// Reached after exit 3 or after callNext. The callee reduces the passed seed again
			// with its own divisor before testing it.
			return trjkqp.loxrew(seed, key, product, out message);
		}
	}
	/// <summary>
	/// Holds the second link of the bool chain. It has the first link's shape but its own divisors,
	/// thresholds, XOR keys and format strings.
	/// </summary>
	internal static class trjkqp
	{
		/// <summary>
		/// Called only from mvajvp and calls trjkqq.hiwxyt, so its result is either its own return
		/// case or the downstream answer.
		/// </summary>
		internal static bool loxrew(ulong seed, string key, trjkze product, out string message)
		{
			int hash = default;
			message = null;
			// This link's divisor is applied to the seed as it arrived, after any XOR made by
			// mvajvp.
			seed %= (ulong)(long)trjlba.toqqno(254);
			int exitPath = 0;
			int outerState = TorteNo.Properties.Resources.kvvyiy(142);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(584);
				switch (outerState)
				{
				case -160:
					outerState = -6;
					continue;
				case -159:
					// At or above the threshold the link takes exit 2, so the seed is hashed
					// without the XOR step.
					if (seed % (ulong)(long)trjlba.toqqno(256) >= (ulong)(long)trjlba.toqqno(44))
					{
						exitPath = 2;
						continue;
					}
					outerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
					continue;
				case -158:
					if (seed >= (ulong)(long)trjlba.toqqno(255))
					{
						exitPath = 3;
						continue;
					}
					outerState = -5;
					continue;
				case -157:
					exitPath = 1;
					continue;
				default:
					outerState = TorteNo.Properties.Resources.kvvyiy(142);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(257);
				}
				// Only the hash depends on this remainder; the seed forwarded below is not changed
				// by it.
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(8);
				bool callNext = false;
				int innerState = trjlba.toqqno(553);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(1105);
					switch (innerState)
					{
					// State values in this link are positive, but the scheme is unchanged: each
					// stored value is XORed before it is matched.
					case 159:
						hash = remainder.ToString(trjlaz.toqqnl(18639)).GetHashCode();
						innerState = 0;
						continue;
					case 160:
						message.Substring(trjlba.toqqno(0), message.Length - trjlba.toqqno(1));
						innerState = 5;
						continue;
					case 161:
						// This check compares the length of hash's text plus the suffix with the
						// same looked-up minimum used by the first link.
						if (string.Concat(hash.ToString(), trjlaz.toqqnl(18637)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = 3;
						continue;
					case 162:
						message = string.Format(trjlaz.toqqnl(18628), seed);
						innerState = 1;
						continue;
					case 163:
						innerState = 2;
						continue;
					case 164:
						// Ends the chain early with a bool decided by the looked-up value, not by
						// any seed comparison.
						return trjlba.toqqno(0) != 0;
					default:
						innerState = trjlba.toqqno(553);
						continue;
					}
				}
			}
			// Forwards to the third link with the seed as reduced and possibly XORed here.
			return trjkqq.hiwxyt(seed, key, product, out message);
		}
	}
	/// <summary>
	/// Holds the third link of the bool chain, between trjkqp and trjkqr.
	/// </summary>
	internal static class trjkqq
	{
		/// <summary>
		/// Repeats the reduce, pick-exit, hash and forward steps with its own lookups, then calls
		/// trjkqr.qsdgbz.
		/// </summary>
		internal static bool hiwxyt(ulong seed, string key, trjkze product, out string message)
		{
			int hash = default;
			message = null;
			seed %= (ulong)(long)trjlba.toqqno(258);
			int exitPath = 0;
			int outerState = trjlba.toqqno(1057);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(1105);
				switch (outerState)
				{
				case 155:
					// If the second remainder reaches the threshold, the link takes exit 2 and
					// hashes without altering the seed.
					if (seed % (ulong)(long)trjlba.toqqno(260) >= (ulong)(long)trjlba.toqqno(38))
					{
						exitPath = 2;
						continue;
					}
					outerState = trjlba.toqqno(502);
					continue;
				case 156:
					// Exit 3 here bypasses both loops and forwards the reduced seed.
					if (seed >= (ulong)(long)trjlba.toqqno(259))
					{
						exitPath = 3;
						continue;
					}
					outerState = 58;
					continue;
				case 157:
					outerState = 60;
					continue;
				case 158:
					exitPath = 1;
					continue;
				default:
					outerState = trjlba.toqqno(1057);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					// This XOR applies only when case 158 chose exit 1.
					seed ^= (ulong)trjlba.toqqno(261);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(262);
				bool callNext = false;
				int innerState = trjlba.toqqno(315);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(1102);
					switch (innerState)
					{
					case 162:
						hash = remainder.ToString(trjlaz.toqqnl(18203)).GetHashCode();
						innerState = 49;
						continue;
					case 163:
						message = string.Format(trjlaz.toqqnl(18201), seed);
						innerState = 51;
						continue;
					case 164:
						if (string.Concat(hash.ToString(), trjlaz.toqqnl(18182)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = 54;
						continue;
					case 165:
						innerState = trjlba.toqqno(14);
						continue;
					case 166:
						message.Substring(trjlba.toqqno(0), message.Length - trjlba.toqqno(1));
						innerState = 50;
						continue;
					case 167:
						// Returning here leaves the fourth and fifth links unrun.
						return trjlba.toqqno(0) != 0;
					default:
						innerState = trjlba.toqqno(315);
						continue;
					}
				}
			}
			// Calls the fourth link, which reduces the seed again before its own checks.
			return trjkqr.qsdgbz(seed, key, product, out message);
		}
	}
	/// <summary>
	/// Holds the fourth link of the bool chain, the last one that follows the reduce-and-hash
	/// pattern before trjkqs.
	/// </summary>
	internal static class trjkqr
	{
		/// <summary>
		/// Same structure as the earlier links; on forwarding it hands the seed to djcrmb, where
		/// the handling changes.
		/// </summary>
		internal static bool qsdgbz(ulong seed, string key, trjkze product, out string message)
		{
			int hash = default;
			message = null;
			seed %= (ulong)(long)trjlba.toqqno(263);
			int exitPath = 0;
			int outerState = trjlba.toqqno(803);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(657);
				switch (outerState)
				{
				case 160:
					outerState = 54;
					continue;
				case 161:
					if (seed % (ulong)(long)trjlba.toqqno(265) >= (ulong)(long)trjlba.toqqno(37))
					{
						exitPath = 2;
						continue;
					}
					outerState = trjlba.toqqno(1110);
					continue;
				case 162:
					if (seed >= (ulong)(long)trjlba.toqqno(264))
					{
						// A reduced seed at or above this bound goes straight to djcrmb.
						exitPath = 3;
						continue;
					}
					outerState = 55;
					continue;
				case 163:
					exitPath = 1;
					continue;
				default:
					outerState = trjlba.toqqno(803);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(266);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(267);
				bool callNext = false;
				int innerState = trjlba.toqqno(402);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(552);
					switch (innerState)
					{
					case 159:
						message.Substring(trjlba.toqqno(0), message.Length - trjlba.toqqno(1));
						innerState = 56;
						continue;
					case 160:
						hash = remainder.ToString(trjlaz.toqqnl(18214)).GetHashCode();
						innerState = 62;
						continue;
					case 161:
						// This message is discarded when djcrmb runs, because djcrmb assigns
						// message to null first.
						message = string.Format(trjlaz.toqqnl(18212), seed);
						innerState = 3;
						continue;
					case 162:
						if (string.Concat(hash.ToString(), trjlaz.toqqnl(18261)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = 61;
						continue;
					case 163:
						innerState = 63;
						continue;
					case 164:
						return trjlba.toqqno(0) != 0;
					default:
						innerState = trjlba.toqqno(402);
						continue;
					}
				}
			}
			// Forwards the final reduced seed; djcrmb adds a time-based amount to it rather than
			// reducing it.
			return trjkqs.djcrmb(seed, key, product, out message);
		}
	}
	/// <summary>
	/// Holds the end of the bool chain. Unlike the earlier links it does not reduce the seed, and
	/// it keeps a flag between calls.
	/// </summary>
	internal static class trjkqs
	{
		/// <summary>
		/// Starts false. Nothing in this class clears it, so once set, every later call in the same
		/// process takes the state-machine branch.
		/// </summary>
		internal static bool xtbyxi;

		/// <summary>
		/// Returns either from its own loop or from trjkxw.puvebk, depending on the flag; the seed
		/// itself is not passed further.
		/// </summary>
		internal static bool djcrmb(ulong seed, string key, trjkze product, out string message)
		{
			message = null;
			// Adds the current millisecond, 0 to 999, so the seed and the text built from it
			// depend on call time. For example, a seed of 40 at millisecond 250 becomes 290.
			seed += (ulong)System.DateTime.Now.Millisecond;
			// Puts the seed's digits first, then key and product formatted through a looked-up
			// format string.
			string text = seed.ToString() + string.Format(trjlaz.toqqnl(18291), key, product);
			if (!trjkqs.xtbyxi)
			{
				// Evaluated only while the flag is false. The flag becomes true when text equals
				// the seed formatted with another looked-up format string.
				trjkqs.xtbyxi = (text == seed.ToString(trjlaz.toqqnl(18273)));
			}
			if (trjkqs.xtbyxi)
			{
				// innerState is advanced only by the shared XOR below, so it moves one step per
				// visit to the inner switch.
				int innerState = trjkok.bpprha(122);
				int outerState = -8;
				// The loop has no break; the only way out is the return case.
				while (true)
				{
					outerState ^= trjlba.toqqno(1109);
					switch (outerState)
					{
					case -160:
						outerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
						continue;
					case -159:
						innerState = trjkok.bpprha(122);
						outerState = -8;
						continue;
					case -158:
						// A break here falls through to the shared XOR update below, while default
						// changes outerState and skips that update.
						switch (innerState)
						{
						case -152:
							innerState = -3;
							break;
						case -151:
							// Formats product into message; on this branch this is the text the
							// caller receives.
							message = string.Format(trjlaz.toqqnl(18335), product);
							innerState = trjkok.bpprha(128);
							break;
						case -150:
							message.Substring(trjlba.toqqno(0), message.Length - trjlba.toqqno(1));
							innerState = -2;
							break;
						case -149:
							// Returns whether the looked-up value is nonzero, carrying the message
							// formatted above.
							return trjlba.toqqno(1) != 0;
						default:
							outerState = -6;
							continue;
						}
						innerState ^= trjlba.toqqno(1102);
						outerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
						continue;
					case -157:
						// Repeats the update done after a break, so both paths advance innerState
						// the same way.
						innerState ^= trjlba.toqqno(1102);
						outerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
						continue;
					default:
						outerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
						continue;
					}
				}
			}
			// On this branch, when the flag is false, the result comes entirely from trjkxw.puvebk
			// using only key and product.
			return trjkxw.puvebk(key, product, out message);
		}
	}
	/// <summary>
	/// Holds the start of the void chain, which produces no result and no message.
	/// </summary>
	internal static class trjkqt
	{
		/// <summary>
		/// Takes only key and product; the starting seed is fixed.
		/// </summary>
		public static void yihprs(string key, trjkze product)
		{
			// The starting seed comes from a lookup, so every call starts the chain from the same
			// value.
			ulong seed = (ulong)trjlba.toqqno(268);
			// Any effect of the chain happens inside the links, because nothing is returned here.
			trjkqu.xooctl(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the first link of the void chain, shaped like the bool links but without an out
	/// message.
	/// </summary>
	internal static class trjkqu
	{
		/// <summary>
		/// Either returns silently from its inner loop or forwards to trjkqv.gndxpu.
		/// </summary>
		internal static void xooctl(ulong seed, string key, trjkze product)
		{
			int hash = default;
			// Reduces the seed modulo a looked-up divisor, with the same sign-extension and
			// zero-divisor behaviour as the bool chain.
			seed %= (ulong)(long)trjlba.toqqno(269);
			int exitPath = 0;
			int outerState = trjlba.toqqno(33);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(1101);
				switch (outerState)
				{
				case 154:
					if (seed >= (ulong)(long)trjlba.toqqno(270))
					{
						exitPath = 3;
						continue;
					}
					outerState = 12;
					continue;
				case 155:
					// At or above this threshold the link takes exit 2, which runs the hash
					// without the XOR.
					if (seed % (ulong)(long)trjlba.toqqno(117) >= (ulong)(long)trjlba.toqqno(8))
					{
						exitPath = 2;
						continue;
					}
					outerState = trjlba.toqqno(34);
					continue;
				case 156:
					outerState = 11;
					continue;
				case 157:
					exitPath = 1;
					continue;
				default:
					outerState = trjlba.toqqno(33);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(271);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(272);
				bool callNext = false;
				int innerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(763);
					switch (innerState)
					{
					case -151:
						// A long enough hash text sets callNext, which leads to the call on the
						// next link.
						if (string.Concat(hash.ToString(), trjlaz.toqqnl(18360)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = TorteNo.Properties.Resources.kvvyiy(134);
						continue;
					case -150:
						innerState = -14;
						continue;
					case -149:
						hash = remainder.ToString(trjlaz.toqqnl(18355)).GetHashCode();
						innerState = -15;
						continue;
					case -148:
						// Ends the void chain here; none of the later links run.
						return;
					default:
						innerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
						continue;
					}
				}
			}
			// Reached after exit 3 or callNext, forwarding the seed as reduced and possibly XORed.
			trjkqv.gndxpu(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the second link of the void chain.
	/// </summary>
	internal static class trjkqv
	{
		/// <summary>
		/// Same steps as xooctl with its own lookups; its next link is trjkqw.puphbo.
		/// </summary>
		internal static void gndxpu(ulong seed, string key, trjkze product)
		{
			int hash = default;
			seed %= (ulong)(long)trjlba.toqqno(273);
			int exitPath = 0;
			int outerState = trjlba.toqqno(20);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(763);
				switch (outerState)
				{
				case 162:
					if (seed >= (ulong)(long)trjlba.toqqno(274))
					{
						exitPath = 3;
						continue;
					}
					outerState = 59;
					continue;
				case 163:
					if (seed % (ulong)(long)trjlba.toqqno(275) >= (ulong)(long)trjlba.toqqno(34))
					{
						exitPath = 2;
						continue;
					}
					outerState = 61;
					continue;
				case 164:
					outerState = 60;
					continue;
				case 165:
					exitPath = 1;
					continue;
				default:
					outerState = trjlba.toqqno(20);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					// This XOR applies only when case 165 chose exit 1.
					seed ^= (ulong)trjlba.toqqno(276);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(277);
				bool callNext = false;
				int innerState = trjlba.toqqno(553);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(541);
					switch (innerState)
					{
					case 161:
						hash = remainder.ToString(trjlaz.toqqnl(18342)).GetHashCode();
						innerState = trjlba.toqqno(1057);
						continue;
					case 162:
						// This uses + rather than string.Concat, with the same effect: the length
						// of hash's text plus the suffix.
						if ((hash.ToString() + trjlaz.toqqnl(18389)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = 59;
						continue;
					case 163:
						innerState = 60;
						continue;
					case 164:
						return;
					default:
						innerState = trjlba.toqqno(553);
						continue;
					}
				}
			}
			// Calls the third link with this link's reduced seed.
			trjkqw.puphbo(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the third link of the void chain.
	/// </summary>
	internal static class trjkqw
	{
		/// <summary>
		/// Uses trjkyb.ppjtqp for its starting state and forwards to trjkqx.nclsud.
		/// </summary>
		internal static void puphbo(ulong seed, string key, trjkze product)
		{
			int hash = default;
			seed %= (ulong)(long)trjlba.toqqno(278);
			int exitPath = 0;
			int outerState = trjkyb.ppjtqp(155);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(1108);
				switch (outerState)
				{
				case -153:
					// This pass-through state comes from a different helper than the other cases
					// in this loop.
					outerState = System.Runtime.CompilerServices.NullableAttribute.bqgjox(157);
					continue;
				case -152:
					if (seed >= (ulong)(long)trjlba.toqqno(279))
					{
						exitPath = 3;
						continue;
					}
					outerState = -55;
					continue;
				case -151:
					if (seed % (ulong)(long)trjlba.toqqno(280) >= (ulong)(long)trjlba.toqqno(44))
					{
						exitPath = 2;
						continue;
					}
					outerState = -54;
					continue;
				case -150:
					exitPath = 1;
					continue;
				default:
					outerState = trjkyb.ppjtqp(155);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(281);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(282);
				bool callNext = false;
				int innerState = trjkok.bpprha(113);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(1101);
					switch (innerState)
					{
					case -151:
						innerState = -2;
						continue;
					case -150:
						hash = remainder.ToString(trjlaz.toqqnl(18375)).GetHashCode();
						innerState = -4;
						continue;
					case -149:
						if (string.Concat(hash.ToString(), trjlaz.toqqnl(18416)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
						continue;
					case -148:
						return;
					default:
						innerState = trjkok.bpprha(113);
						continue;
					}
				}
			}
			// Calls the fourth link.
			trjkqx.nclsud(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the fourth link of the void chain.
	/// </summary>
	internal static class trjkqx
	{
		/// <summary>
		/// Same reduce, pick-exit, hash and forward steps; its next link is trjkqy.fitoqr.
		/// </summary>
		internal static void nclsud(ulong seed, string key, trjkze product)
		{
			int hash = default;
			seed %= (ulong)(long)trjlba.toqqno(283);
			int exitPath = 0;
			int outerState = trjlba.toqqno(1);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(657);
				switch (outerState)
				{
				case 151:
					if (seed >= (ulong)(long)trjlba.toqqno(284))
					{
						exitPath = 3;
						continue;
					}
					outerState = 14;
					continue;
				case 152:
					if (seed % (ulong)(long)trjlba.toqqno(285) >= (ulong)(long)trjlba.toqqno(37))
					{
						exitPath = 2;
						continue;
					}
					outerState = 12;
					continue;
				case 153:
					outerState = 15;
					continue;
				case 154:
					exitPath = 1;
					continue;
				default:
					outerState = trjlba.toqqno(1);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(286);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(287);
				bool callNext = false;
				int innerState = trjlba.toqqno(1057);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(552);
					switch (innerState)
					{
					case 161:
						hash = remainder.ToString(trjlaz.toqqnl(18411)).GetHashCode();
						innerState = 62;
						continue;
					case 162:
						if ((hash.ToString() + trjlaz.toqqnl(18409)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = trjlba.toqqno(1106);
						continue;
					case 163:
						innerState = 63;
						continue;
					case 164:
						return;
					default:
						innerState = trjlba.toqqno(1057);
						continue;
					}
				}
			}
			// Calls the fifth link.
			trjkqy.fitoqr(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the fifth link of the void chain.
	/// </summary>
	internal static class trjkqy
	{
		/// <summary>
		/// Forwards to trjkqz.nysbmt unless its inner loop reaches the return case.
		/// </summary>
		internal static void fitoqr(ulong seed, string key, trjkze product)
		{
			int hash = default;
			seed %= (ulong)(long)trjlba.toqqno(288);
			int exitPath = 0;
			int outerState = TorteNo.Properties.Resources.kvvyiy(134);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(657);
				switch (outerState)
				{
				case -159:
					if (seed % (ulong)(long)trjlba.toqqno(290) >= (ulong)(long)trjlba.toqqno(34))
					{
						exitPath = 2;
						continue;
					}
					outerState = -14;
					continue;
				case -158:
					if (seed >= (ulong)(long)trjlba.toqqno(289))
					{
						exitPath = 3;
						continue;
					}
					outerState = -9;
					continue;
				case -157:
					outerState = -11;
					continue;
				case -156:
					exitPath = 1;
					continue;
				default:
					outerState = TorteNo.Properties.Resources.kvvyiy(134);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(291);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(292);
				bool callNext = false;
				int innerState = trjkok.bpprha(128);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(1109);
					switch (innerState)
					{
					case -157:
						if ((hash.ToString() + trjlaz.toqqnl(17926)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = -3;
						continue;
					case -156:
						hash = remainder.ToString(trjlaz.toqqnl(17921)).GetHashCode();
						innerState = TorteNo.Properties.Resources.kvvyiy(142);
						continue;
					case -155:
						innerState = -2;
						continue;
					case -154:
						return;
					default:
						innerState = trjkok.bpprha(128);
						continue;
					}
				}
			}
			// Calls the sixth link.
			trjkqz.nysbmt(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the sixth link of the void chain.
	/// </summary>
	internal static class trjkqz
	{
		/// <summary>
		/// Same pattern; its next link is trjkra.usyqni.
		/// </summary>
		internal static void nysbmt(ulong seed, string key, trjkze product)
		{
			int hash = default;
			seed %= (ulong)(long)trjlba.toqqno(293);
			int exitPath = 0;
			int outerState = trjlba.toqqno(44);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(1104);
				switch (outerState)
				{
				case 157:
					outerState = 4;
					continue;
				case 158:
					if (seed >= (ulong)(long)trjlba.toqqno(294))
					{
						exitPath = 3;
						continue;
					}
					outerState = 6;
					continue;
				case 159:
					if (seed % (ulong)(long)trjlba.toqqno(295) >= (ulong)(long)trjlba.toqqno(5))
					{
						exitPath = 2;
						continue;
					}
					outerState = trjlba.toqqno(1050);
					continue;
				case 160:
					exitPath = 1;
					continue;
				default:
					outerState = trjlba.toqqno(44);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(296);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(297);
				bool callNext = false;
				int innerState = trjkok.bpprha(102);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(1102);
					switch (innerState)
					{
					case -157:
						innerState = -10;
						continue;
					case -156:
						if (string.Concat(hash.ToString(), trjlaz.toqqnl(17962)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = -13;
						continue;
					case -155:
						hash = remainder.ToString(trjlaz.toqqnl(18012)).GetHashCode();
						innerState = System.Runtime.CompilerServices.NullableAttribute.bqgjow(104);
						continue;
					case -154:
						return;
					default:
						innerState = trjkok.bpprha(102);
						continue;
					}
				}
			}
			// Calls the seventh link.
			trjkra.usyqni(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the seventh link of the void chain.
	/// </summary>
	internal static class trjkra
	{
		/// <summary>
		/// Same pattern; its next link is trjkrb.ceuaih.
		/// </summary>
		internal static void usyqni(ulong seed, string key, trjkze product)
		{
			int hash = default;
			seed %= (ulong)(long)trjlba.toqqno(298);
			int exitPath = 0;
			int outerState = trjlba.toqqno(5);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(297);
				switch (outerState)
				{
				case 169:
					// The second divisor comes from the same lookup used in gtoovp's matching
					// test.
					if (seed % (ulong)(long)trjlba.toqqno(50) >= (ulong)(long)trjlba.toqqno(18))
					{
						exitPath = 2;
						continue;
					}
					outerState = 5;
					continue;
				case 170:
					outerState = 3;
					continue;
				case 171:
					if (seed >= (ulong)(long)trjlba.toqqno(299))
					{
						exitPath = 3;
						continue;
					}
					outerState = 0;
					continue;
				case 172:
					exitPath = 1;
					continue;
				default:
					outerState = trjlba.toqqno(5);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(300);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(301);
				bool callNext = false;
				int innerState = trjlba.toqqno(37);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(824);
					switch (innerState)
					{
					case 172:
						hash = remainder.ToString(trjlaz.toqqnl(18010)).GetHashCode();
						innerState = 10;
						continue;
					case 173:
						if ((hash.ToString() + trjlaz.toqqnl(18008)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = 8;
						continue;
					case 174:
						innerState = 9;
						continue;
					case 175:
						return;
					default:
						innerState = trjlba.toqqno(37);
						continue;
					}
				}
			}
			// Calls the eighth link.
			trjkrb.ceuaih(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the eighth link of the void chain.
	/// </summary>
	internal static class trjkrb
	{
		/// <summary>
		/// Same pattern; its next link is trjkrc.bmivqx.
		/// </summary>
		internal static void ceuaih(ulong seed, string key, trjkze product)
		{
			int hash = default;
			seed %= (ulong)(long)trjlba.toqqno(302);
			int exitPath = 0;
			int outerState = trjlba.toqqno(45);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(1113);
				switch (outerState)
				{
				case 163:
					if (seed % (ulong)(long)trjlba.toqqno(304) >= (ulong)(long)trjlba.toqqno(8))
					{
						exitPath = 2;
						continue;
					}
					outerState = trjlba.toqqno(46);
					continue;
				case 164:
					if (seed >= (ulong)(long)trjlba.toqqno(303))
					{
						exitPath = 3;
						continue;
					}
					outerState = 11;
					continue;
				case 165:
					outerState = 13;
					continue;
				case 166:
					exitPath = 1;
					continue;
				default:
					outerState = trjlba.toqqno(45);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(305);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(306);
				bool callNext = false;
				int innerState = trjkok.bpprha(118);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(1112);
					switch (innerState)
					{
					case -168:
						if ((hash.ToString() + trjlaz.toqqnl(18003)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = trjkok.bpprha(112);
						continue;
					case -167:
						hash = remainder.ToString(trjlaz.toqqnl(17989)).GetHashCode();
						innerState = -12;
						continue;
					case -166:
						innerState = -10;
						continue;
					case -165:
						return;
					default:
						innerState = trjkok.bpprha(118);
						continue;
					}
				}
			}
			// Calls the ninth link.
			trjkrc.bmivqx(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the ninth link of the void chain.
	/// </summary>
	internal static class trjkrc
	{
		/// <summary>
		/// Same pattern; its next link is trjkrd.gtoovp.
		/// </summary>
		internal static void bmivqx(ulong seed, string key, trjkze product)
		{
			int hash = default;
			seed %= (ulong)(long)trjlba.toqqno(307);
			int exitPath = 0;
			int outerState = trjlba.toqqno(8);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(1115);
				switch (outerState)
				{
				case 165:
					if (seed % (ulong)(long)trjlba.toqqno(309) >= (ulong)(long)trjlba.toqqno(18))
					{
						exitPath = 2;
						continue;
					}
					outerState = trjlba.toqqno(37);
					continue;
				case 166:
					if (seed >= (ulong)(long)trjlba.toqqno(308))
					{
						exitPath = 3;
						continue;
					}
					outerState = 6;
					continue;
				case 167:
					outerState = 4;
					continue;
				case 168:
					exitPath = 1;
					continue;
				default:
					outerState = trjlba.toqqno(8);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(310);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(311);
				bool callNext = false;
				int innerState = trjkyb.ppjtqp(165);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(1105);
					switch (innerState)
					{
					case -159:
						if ((hash.ToString() + trjlaz.toqqnl(18030)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = -59;
						continue;
					case -158:
						// The next inner state comes from trjkoq.rmoago, and the XOR at the top of
						// the loop still applies to it.
						innerState = trjkoq.rmoago(164);
						continue;
					case -157:
						hash = remainder.ToString(trjlaz.toqqnl(18022)).GetHashCode();
						innerState = -64;
						continue;
					case -156:
						return;
					default:
						innerState = trjkyb.ppjtqp(165);
						continue;
					}
				}
			}
			// Calls the tenth link.
			trjkrd.gtoovp(seed, key, product);
		}
	}
	/// <summary>
	/// Holds the tenth link of the void chain.
	/// </summary>
	internal static class trjkrd
	{
		/// <summary>
		/// Same pattern; it hands the seed to trjkre.cjmspv unless its inner loop returns.
		/// </summary>
		internal static void gtoovp(ulong seed, string key, trjkze product)
		{
			int hash = default;
			seed %= (ulong)(long)trjlba.toqqno(312);
			int exitPath = 0;
			int outerState = trjkok.bpprha(122);
			while (exitPath == 0)
			{
				outerState ^= trjlba.toqqno(824);
				switch (outerState)
				{
				case -165:
					if (seed >= (ulong)(long)trjlba.toqqno(313))
					{
						exitPath = 3;
						continue;
					}
					outerState = TorteNo.Properties.Resources.kvvyiy(120);
					continue;
				case -164:
					outerState = -5;
					continue;
				case -163:
					if (seed % (ulong)(long)trjlba.toqqno(50) >= (ulong)(long)trjlba.toqqno(7))
					{
						exitPath = 2;
						continue;
					}
					outerState = -7;
					continue;
				case -162:
					exitPath = 1;
					continue;
				default:
					outerState = trjkok.bpprha(122);
					continue;
				}
			}
			if (exitPath != 3)
			{
				if (exitPath == 1)
				{
					seed ^= (ulong)trjlba.toqqno(314);
				}
				ulong remainder = seed % (ulong)(long)trjlba.toqqno(315);
				bool callNext = false;
				int innerState = trjlba.toqqno(934);
				while (!callNext)
				{
					innerState ^= trjlba.toqqno(541);
					switch (innerState)
					{
					case 163:
						innerState = 60;
						continue;
					case 164:
						hash = remainder.ToString(trjlaz.toqqnl(18061)).GetHashCode();
						innerState = 58;
						continue;
					case 165:
						if ((hash.ToString() + trjlaz.toqqnl(18059)).ToArray().Count() >= trjlba.toqqno(6))
						{
							callNext = true;
							continue;
						}
						innerState = 57;
						continue;
					case 166:
						return;
					default:
						innerState = trjlba.toqqno(934);
						continue;
					}
				}
			}
			// Passes the reduced, possibly XORed seed with the unchanged key and product.
			trjkre.cjmspv(seed, key, product);
		}
	}
}
