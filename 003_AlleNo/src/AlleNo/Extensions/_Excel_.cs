/*
 * Validates a 64-bit key through a fixed chain of thirteen stages, Stage1 calling Stage2 and so
 * on, with Stage13 handing off to vrdbrw.lokfpm. Each stage's Check does the same three things: it
 * reduces the key by a modulus, runs a small state machine to choose a path, and may run a second
 * state machine that either ends the chain early or lets it continue. The key is the only value
 * that changes along the way. text and context pass through every stage unread. Each stage resets
 * result to null, so the caller sees only the string set by the stage that actually returns.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions 
{
	#pragma warning disable
	/// <summary>
	/// First link of the chain. Its Check is the entry point, so every later stage sees a key
	/// already reduced here.
	/// </summary>
	internal static class KeyCheckStage1 
	{
		/// <summary>
		/// Returns either the value of its own early-exit case or whatever the rest of the chain
		/// returns. key is a ulong passed by value, so the reductions below change only the copy
		/// handed to Stage2, never the caller's variable.
		/// </summary>
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			// An out parameter must be assigned before any return, so this covers paths where the
			// formatting case never runs.
			result = null;
			// Stays 0 until the hashing case runs. If the length test is reached first, it
			// measures the text of 0.
			int hash = default;
			// Keeps the key below the divisor: a key of 1000 with a divisor of 7 becomes 6. A
			// divisor of zero throws DivideByZeroException. A negative int from the call becomes a
			// ulong near 2^64 in the default unchecked context.
			key %= (ulong)vrdcck.jwfyce(187);
			// forward skips the hashing block, mix requests the XOR below, and settled ends the
			// first loop. Only the cases set them.
			bool forward = false;
			bool mix = false;
			bool settled = false;
			int state = vrdcck.jwfyce(6);
			while (!settled)
			{
				// Case labels are compared with state XOR mask, not with state itself. To follow a
				// jump, XOR the assigned value with the same mask. Any result outside the four
				// labels hits default, which restarts from the initial state.
				switch (state ^ vrdcck.jwfyce(1090))
				{
					case 126:
					{
						// Settles with neither flag set, so the key enters the hashing block
						// without the XOR.
						if (key % (ulong)vrdcck.jwfyce(189) >= (ulong)vrdcck.jwfyce(43))
						{
							settled = true;
							break;
						}

						state = vrdcck.jwfyce(1096);
						break;
					}
					case 127:
					{
						// A key at or above this threshold skips the hashing block and goes
						// straight to Stage2 as reduced.
						if (key >= (ulong)vrdcck.jwfyce(188))
						{
							forward = true;
							settled = true;
							break;
						}

						state = 2;
						break;
					}
					case 128:
					{
						state = 252;
						break;
					}
					case 129:
					{
						// This is the only case that sets mix, so the XOR below applies only when
						// this case is reached.
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcck.jwfyce(6);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					// The XOR can lift the key above this stage's divisor. Stage2's own modulus
					// folds it back down.
					key ^= (ulong)vrdcck.jwfyce(190);
				}

				// The remainder feeds only the hashing case. It does not change the key that is
				// forwarded.
				ulong remainder = key % (ulong)vrdcck.jwfyce(32);
				int step = vrdcck.jwfyce(1089);
				while (!forward)
				{
					// This loop uses its own mask and start value, which are independent of the
					// first loop's.
					switch (step ^ vrdcck.jwfyce(992))
					{
						case 124:
						{
							// Formatted from the key after any XOR, so it shows the value this
							// stage would forward.
							result = string.Format(vrdccj.jwfycb(16582), key);
							step = 14;
							break;
						}
						case 125:
						{
							// ToArray on a string yields its chars, so the count is the length of
							// the hash's decimal text plus the suffix. A negative hash adds one
							// for the minus sign, so -42 gives three chars. Reaching the threshold
							// is the only way out of this loop that continues the chain.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(16598))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = 12;
							break;
						}
						case 126:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = 241;
							break;
						}
						case 127:
						{
							step = vrdcck.jwfyce(42);
							break;
						}
						case 128:
						{
							// String.GetHashCode is randomized per process on .NET Core and later,
							// so the hash can differ between runs for the same remainder.
							hash = remainder.ToString(vrdccj.jwfycb(16601)).GetHashCode();
							step = 13;
							break;
						}
						case 129:
						{
							// Ends the chain here. Later stages and the final handoff are skipped,
							// and the caller gets the current result.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcck.jwfyce(1089);
							break;
						}
					}
				}
			}

			// Passes the reduced, possibly mixed key on. Stage2 resets result, so whatever was
			// formatted here is discarded.
			return KeyCheckStage2.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Second link. It has the same shape as Stage1, with its own divisor, thresholds, masks and
	/// format string.
	/// </summary>
	internal static class KeyCheckStage2 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			// The input is already below Stage1's divisor, so this second modulus narrows it
			// further only when its divisor is smaller.
			key %= (ulong)vrdcck.jwfyce(191);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			// The start state comes from a different helper than Stage1's. The default case jumps
			// back to the same call.
			int state = vrdcbt.wugriu(79);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(965))
				{
					case -114:
					{
						// Above this threshold the key bypasses hashing and goes on to Stage3.
						if (key >= (ulong)vrdcck.jwfyce(192))
						{
							forward = true;
							settled = true;
							break;
						}

						state = -11;
						break;
					}
					case -113:
					{
						// Settling here leaves mix false, so the XOR at the next block is skipped.
						if (key % (ulong)vrdcck.jwfyce(193) >= (ulong)vrdcck.jwfyce(18))
						{
							settled = true;
							break;
						}

						state = -21;
						break;
					}
					case -112:
					{
						state = -22;
						break;
					}
					case -111:
					{
						// This is the sole setter of mix in this stage.
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcbt.wugriu(79);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					key ^= (ulong)vrdcck.jwfyce(194);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(195);
				int step = vrdcck.jwfyce(42);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(1014))
					{
						case 112:
						{
							// Uses this stage's own format string. Only a stage that returns early
							// lets its string reach the caller.
							result = string.Format(vrdccj.jwfycb(16548), key);
							step = 9;
							break;
						}
						case 113:
						{
							step = 10;
							break;
						}
						case 114:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = 14;
							break;
						}
						case 115:
						{
							// Character count of the hash text plus suffix. Meeting the bound sets
							// forward and leaves the loop toward Stage3.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(16516))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = 11;
							break;
						}
						case 116:
						{
							// hash is computed from the remainder's formatted text, not from the
							// key itself.
							hash = remainder.ToString(vrdccj.jwfycb(16524)).GetHashCode();
							step = 8;
							break;
						}
						case 117:
						{
							// Early exit. Stages 3 to 13 do not run on this path.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcck.jwfyce(42);
							break;
						}
					}
				}
			}

			// The reduced key, possibly XORed, becomes Stage3's input.
			return KeyCheckStage3.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Third link, following the same pattern.
	/// </summary>
	internal static class KeyCheckStage3 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			// Reduces the key already narrowed by Stage1 and Stage2.
			key %= (ulong)vrdcck.jwfyce(196);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			int state = vrdcck.jwfyce(42);
			while (!settled)
			{
				// Uses the same mask call as Stage2's first loop, so a change to that value moves
				// both stages' jumps.
				switch (state ^ vrdcck.jwfyce(965))
				{
					case 115:
					{
						if (key % (ulong)vrdcck.jwfyce(198) >= (ulong)vrdcck.jwfyce(5))
						{
							settled = true;
							break;
						}

						state = 12;
						break;
					}
					case 116:
					{
						state = 14;
						break;
					}
					case 117:
					{
						// Reaching this threshold forwards the key to Stage4 without hashing.
						if (key >= (ulong)vrdcck.jwfyce(197))
						{
							forward = true;
							settled = true;
							break;
						}

						state = vrdcck.jwfyce(37);
						break;
					}
					case 118:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcck.jwfyce(42);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					// Stage5 XORs with this same call, so whatever it returns affects both stages.
					key ^= (ulong)vrdcck.jwfyce(199);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(200);
				// Both the start step and the default reset come from wugriu(75). Stage6 seeds its
				// second loop the same way.
				int step = vrdcbt.wugriu(75);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(992))
					{
						case -117:
						{
							result = string.Format(vrdccj.jwfycb(16528), key);
							step = -4;
							break;
						}
						case -116:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = -32;
							break;
						}
						case -115:
						{
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20328))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = -5;
							break;
						}
						case -114:
						{
							// Runs before or after the length test only as the step order
							// dictates. If it runs after, the test sees a hash of 0.
							hash = remainder.ToString(vrdccj.jwfycb(20288)).GetHashCode();
							step = -3;
							break;
						}
						case -113:
						{
							step = vrdcbt.wugriu(74);
							break;
						}
						case -112:
						{
							// Returns without reaching Stage4.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcbt.wugriu(75);
							break;
						}
					}
				}
			}

			// Handoff to Stage4 with the key as reduced here.
			return KeyCheckStage4.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Fourth link.
	/// </summary>
	internal static class KeyCheckStage4 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			key %= (ulong)vrdcck.jwfyce(201);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			// The initial state comes from yqokyz, and default restarts there as well.
			int state = vrdcbu.yqokyz(89);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(517))
				{
					case -117:
					{
						if (key >= (ulong)vrdcck.jwfyce(202))
						{
							forward = true;
							settled = true;
							break;
						}

						// The next state is a call result, so this jump's target depends on what
						// jwfydh returns.
						state = vrdccq.jwfydh(92);
						break;
					}
					case -116:
					{
						state = -14;
						break;
					}
					case -115:
					{
						// Settles without setting mix when the remainder reaches this bound.
						if (key % (ulong)vrdcck.jwfyce(203) >= (ulong)vrdcck.jwfyce(33))
						{
							settled = true;
							break;
						}

						state = -16;
						break;
					}
					case -114:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcbu.yqokyz(89);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					// Applied only when case -114 was reached.
					key ^= (ulong)vrdcck.jwfyce(204);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(205);
				int step = vrdcck.jwfyce(5);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(1088))
					{
						case 112:
						{
							result = string.Format(vrdccj.jwfycb(20316), key);
							step = 7;
							break;
						}
						case 113:
						{
							hash = remainder.ToString(vrdccj.jwfycb(20269)).GetHashCode();
							step = 1;
							break;
						}
						case 114:
						{
							// Passing this bound is the only route from the hashing block to
							// Stage5.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20275))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = 3;
							break;
						}
						case 115:
						{
							step = vrdcck.jwfyce(0);
							break;
						}
						case 116:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = 6;
							break;
						}
						case 117:
						{
							// Early return. The result is the string formatted here, or null if
							// formatting did not run.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcck.jwfyce(5);
							break;
						}
					}
				}
			}

			// Stage5 receives the key after this stage's modulus and optional XOR.
			return KeyCheckStage5.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Fifth link.
	/// </summary>
	internal static class KeyCheckStage5 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			// Another modulus on the running key. Zero from the call would throw.
			key %= (ulong)vrdcck.jwfyce(206);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			int state = vrdcck.jwfyce(33);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(1093))
				{
					case 125:
					{
						if (key >= (ulong)vrdcck.jwfyce(207))
						{
							forward = true;
							settled = true;
							break;
						}

						state = 8;
						break;
					}
					case 126:
					{
						state = 9;
						break;
					}
					case 127:
					{
						// Falls through to the hashing block without the XOR when this bound is
						// met.
						if (key % (ulong)vrdcck.jwfyce(208) >= (ulong)vrdcck.jwfyce(43))
						{
							settled = true;
							break;
						}

						state = 247;
						break;
					}
					case 128:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcck.jwfyce(33);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					// Same XOR call as Stage3, so both stages mix by the same value.
					key ^= (ulong)vrdcck.jwfyce(199);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(209);
				int step = vrdcck.jwfyce(1);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(1090))
					{
						case 123:
						{
							result = string.Format(vrdccj.jwfycb(20240), key);
							step = 3;
							break;
						}
						case 124:
						{
							step = 0;
							break;
						}
						case 125:
						{
							// Hash of this stage's remainder text, formatted with this stage's own
							// format string.
							hash = remainder.ToString(vrdccj.jwfycb(20449)).GetHashCode();
							step = vrdcck.jwfyce(5);
							break;
						}
						case 126:
						{
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20455))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = 7;
							break;
						}
						case 127:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = 252;
							break;
						}
						case 128:
						{
							// Stops the chain before Stage6.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcck.jwfyce(1);
							break;
						}
					}
				}
			}

			// Forwards to Stage6.
			return KeyCheckStage6.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Sixth link.
	/// </summary>
	internal static class KeyCheckStage6 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			// Continues narrowing the key.
			key %= (ulong)vrdcck.jwfyce(210);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			int state = vrdcbt.wugriu(79);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(1093))
				{
					case -125:
					{
						// This threshold test sends the key to Stage7 without hashing.
						if (key >= (ulong)vrdcck.jwfyce(211))
						{
							forward = true;
							settled = true;
							break;
						}

						state = -13;
						break;
					}
					case -124:
					{
						if (key % (ulong)vrdcck.jwfyce(212) >= (ulong)vrdcck.jwfyce(44))
						{
							settled = true;
							break;
						}

						state = -15;
						break;
					}
					case -123:
					{
						// The target state comes from jwfydh(84). Stage11 jumps by the same call.
						state = vrdccq.jwfydh(84);
						break;
					}
					case -122:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcbt.wugriu(79);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					// XOR only when mix was set by case -122.
					key ^= (ulong)vrdcck.jwfyce(213);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(214);
				int step = vrdcbt.wugriu(75);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(584))
					{
						case -116:
						{
							hash = remainder.ToString(vrdccj.jwfycb(20421)).GetHashCode();
							step = -3;
							break;
						}
						case -115:
						{
							step = -1;
							break;
						}
						case -114:
						{
							result = string.Format(vrdccj.jwfycb(20427), key);
							// The next step comes from a call rather than a literal, so its case
							// depends on wugriu(82).
							step = vrdcbt.wugriu(82);
							break;
						}
						case -113:
						{
							// Meeting the bound continues to Stage7. No other case in this loop
							// sets forward.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20440))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = -4;
							break;
						}
						case -112:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = -29;
							break;
						}
						case -111:
						{
							// Returns before Stage7.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcbt.wugriu(75);
							break;
						}
					}
				}
			}

			// Forwards the running key to Stage7.
			return KeyCheckStage7.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Seventh link.
	/// </summary>
	internal static class KeyCheckStage7 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			key %= (ulong)vrdcck.jwfyce(215);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			// Seeded from wugriu(72). Stage9's second loop jumps using the same call.
			int state = vrdcbt.wugriu(72);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(1093))
				{
					case -118:
					{
						state = -3;
						break;
					}
					case -117:
					{
						// The remainder test settles without mix, so the hashing block runs on the
						// unmixed key.
						if (key % (ulong)vrdcck.jwfyce(217) >= (ulong)vrdcck.jwfyce(7))
						{
							settled = true;
							break;
						}

						state = vrdccq.jwfydh(94);
						break;
					}
					case -116:
					{
						// At or above this threshold the key skips hashing and goes to Stage8.
						if (key >= (ulong)vrdcck.jwfyce(216))
						{
							forward = true;
							settled = true;
							break;
						}

						state = -4;
						break;
					}
					case -115:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcbt.wugriu(72);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					key ^= (ulong)vrdcck.jwfyce(218);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(219);
				// Both the start and the reset come from yqokyz(95). Stage11's first loop uses the
				// same call.
				int step = vrdcbu.yqokyz(95);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(584))
					{
						case -125:
						{
							hash = remainder.ToString(vrdccj.jwfycb(20409)).GetHashCode();
							step = -9;
							break;
						}
						case -124:
						{
							step = -10;
							break;
						}
						case -123:
						{
							// The only exit that keeps the chain going from this loop.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20415))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = -11;
							break;
						}
						case -122:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = -6;
							break;
						}
						case -121:
						{
							result = string.Format(vrdccj.jwfycb(20358), key);
							step = -12;
							break;
						}
						case -120:
						{
							// Early return, skipping Stage8 onward.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcbu.yqokyz(95);
							break;
						}
					}
				}
			}

			// Handoff to Stage8.
			return KeyCheckStage8.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Eighth link.
	/// </summary>
	internal static class KeyCheckStage8 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			// Reduces the key passed down from Stage7.
			key %= (ulong)vrdcck.jwfyce(220);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			int state = vrdcck.jwfyce(8);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(1093))
				{
					case 112:
					{
						state = 7;
						break;
					}
					case 113:
					{
						if (key % (ulong)vrdcck.jwfyce(222) >= (ulong)vrdcck.jwfyce(18))
						{
							settled = true;
							break;
						}

						state = 4;
						break;
					}
					case 114:
					{
						// When this passes, forward is set and Stage9 receives the key directly.
						if (key >= (ulong)vrdcck.jwfyce(221))
						{
							forward = true;
							settled = true;
							break;
						}

						// This jump goes through jwfyce(4), so its case depends on that value XOR
						// the mask.
						state = vrdcck.jwfyce(4);
						break;
					}
					case 115:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcck.jwfyce(8);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					// Mixing happens only after case 115.
					key ^= (ulong)vrdcck.jwfyce(223);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(224);
				int step = vrdcck.jwfyce(1);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(517))
					{
						case 124:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = 255;
							break;
						}
						case 125:
						{
							step = 3;
							break;
						}
						case 126:
						{
							// Crossing this length bound continues the chain.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20077))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = 254;
							break;
						}
						case 127:
						{
							hash = remainder.ToString(vrdccj.jwfycb(20084)).GetHashCode();
							step = 0;
							break;
						}
						case 128:
						{
							result = string.Format(vrdccj.jwfycb(20090), key);
							step = vrdcck.jwfyce(5);
							break;
						}
						case 129:
						{
							// Returns before Stage9.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcck.jwfyce(1);
							break;
						}
					}
				}
			}

			// Forwards to Stage9.
			return KeyCheckStage9.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Ninth link.
	/// </summary>
	internal static class KeyCheckStage9 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			key %= (ulong)vrdcck.jwfyce(225);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			// Same start call as the jump at Stage7's case -117. Default restores it.
			int state = vrdccq.jwfydh(94);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(837))
				{
					case -118:
					{
						state = vrdcbt.wugriu(85);
						break;
					}
					case -117:
					{
						if (key % (ulong)vrdcck.jwfyce(227) >= (ulong)vrdcck.jwfyce(44))
						{
							settled = true;
							break;
						}

						state = -5;
						break;
					}
					case -116:
					{
						// Above this threshold, hashing is skipped on the way to Stage10.
						if (key >= (ulong)vrdcck.jwfyce(226))
						{
							forward = true;
							settled = true;
							break;
						}

						state = -3;
						break;
					}
					case -115:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdccq.jwfydh(94);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					// XOR by this stage's own mask, applied only when mix is set.
					key ^= (ulong)vrdcck.jwfyce(228);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(229);
				int step = vrdccq.jwfydh(91);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(517))
					{
						case -123:
						{
							// The jump target is the wugriu(72) result, which is also Stage7's
							// start state.
							step = vrdcbt.wugriu(72);
							break;
						}
						case -122:
						{
							hash = remainder.ToString(vrdccj.jwfycb(20001)).GetHashCode();
							step = -9;
							break;
						}
						case -121:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = -12;
							break;
						}
						case -120:
						{
							result = string.Format(vrdccj.jwfycb(20007), key);
							step = -7;
							break;
						}
						case -119:
						{
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20020))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = -10;
							break;
						}
						case -118:
						{
							// Ends the chain early.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdccq.jwfydh(91);
							break;
						}
					}
				}
			}

			// Forwards to Stage10.
			return KeyCheckStage10.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Tenth link.
	/// </summary>
	internal static class KeyCheckStage10 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			// The running key is narrowed again.
			key %= (ulong)vrdcck.jwfyce(230);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			int state = vrdcck.jwfyce(7);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(1092))
				{
					case 120:
					{
						state = 5;
						break;
					}
					case 121:
					{
						// Forwarding threshold for this stage.
						if (key >= (ulong)vrdcck.jwfyce(231))
						{
							forward = true;
							settled = true;
							break;
						}

						state = 7;
						break;
					}
					case 122:
					{
						if (key % (ulong)vrdcck.jwfyce(232) >= (ulong)vrdcck.jwfyce(44))
						{
							settled = true;
							break;
						}

						state = 6;
						break;
					}
					case 123:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcck.jwfyce(7);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					key ^= (ulong)vrdcck.jwfyce(233);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(234);
				// The second loop is seeded from Position.gpqpnj(114). Stage13 seeds from
				// gpqpnj(116).
				int step = IronXL.Drawing.Position.gpqpnj(114);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(1023))
					{
						case -113:
						{
							step = vrdccq.jwfydh(94);
							break;
						}
						case -112:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = -31;
							break;
						}
						case -111:
						{
							result = string.Format(vrdccj.jwfycb(19989), key);
							step = -27;
							break;
						}
						case -110:
						{
							hash = remainder.ToString(vrdccj.jwfycb(20202)).GetHashCode();
							step = -26;
							break;
						}
						case -109:
						{
							// Meeting the bound exits the loop toward Stage11.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20200))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = -28;
							break;
						}
						case -108:
						{
							// Returns before Stage11.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = IronXL.Drawing.Position.gpqpnj(114);
							break;
						}
					}
				}
			}

			// Forwards to Stage11.
			return KeyCheckStage11.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Eleventh link.
	/// </summary>
	internal static class KeyCheckStage11 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			// A further modulus on the running key.
			key %= (ulong)vrdcck.jwfyce(235);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			int state = vrdcbu.yqokyz(95);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(1090))
				{
					case -115:
					{
						if (key >= (ulong)vrdcck.jwfyce(236))
						{
							forward = true;
							settled = true;
							break;
						}

						state = vrdccq.jwfydh(84);
						break;
					}
					case -114:
					{
						// If this threshold call and the divisor on the remainder line return the
						// same value, the remainder is always below it.
						if (key % (ulong)vrdcck.jwfyce(237) >= (ulong)vrdcck.jwfyce(7))
						{
							settled = true;
							break;
						}

						state = -20;
						break;
					}
					case -113:
					{
						state = -13;
						break;
					}
					case -112:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcbu.yqokyz(95);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					key ^= (ulong)vrdcck.jwfyce(238);
				}

				// Divides by the same call used as a threshold above.
				ulong remainder = key % (ulong)vrdcck.jwfyce(7);
				int step = vrdcck.jwfyce(45);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(1088))
					{
						case 122:
						{
							step = 9;
							break;
						}
						case 123:
						{
							// The only path from this loop to Stage12.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20168))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = 15;
							break;
						}
						case 124:
						{
							result = string.Format(vrdccj.jwfycb(20179), key);
							step = 13;
							break;
						}
						case 125:
						{
							hash = remainder.ToString(vrdccj.jwfycb(20128)).GetHashCode();
							step = vrdcck.jwfyce(18);
							break;
						}
						case 126:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = 12;
							break;
						}
						case 127:
						{
							// Returns before Stage12.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcck.jwfyce(45);
							break;
						}
					}
				}
			}

			// Forwards to Stage12.
			return KeyCheckStage12.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Twelfth link.
	/// </summary>
	internal static class KeyCheckStage12 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			key %= (ulong)vrdcck.jwfyce(239);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			int state = vrdcck.jwfyce(42);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(558))
				{
					case 125:
					{
						if (key % (ulong)vrdcck.jwfyce(241) >= (ulong)vrdcck.jwfyce(44))
						{
							settled = true;
							break;
						}

						// The next state comes from jwfyce(1097) rather than a literal.
						state = vrdcck.jwfyce(1097);
						break;
					}
					case 126:
					{
						// Keys at or above this value go to Stage13 unhashed.
						if (key >= (ulong)vrdcck.jwfyce(240))
						{
							forward = true;
							settled = true;
							break;
						}

						state = 12;
						break;
					}
					case 127:
					{
						state = 14;
						break;
					}
					case 128:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcck.jwfyce(42);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					// Applied only when case 128 set mix.
					key ^= (ulong)vrdcck.jwfyce(242);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(243);
				int step = vrdcck.jwfyce(32);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(965))
					{
						case 118:
						{
							result = string.Format(vrdccj.jwfycb(20156), key);
							step = 2;
							break;
						}
						case 119:
						{
							hash = remainder.ToString(vrdccj.jwfycb(20108)).GetHashCode();
							step = 0;
							break;
						}
						case 120:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = 1;
							break;
						}
						case 121:
						{
							step = 3;
							break;
						}
						case 122:
						{
							// Meeting this bound sends control on to Stage13.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20114))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = vrdcck.jwfyce(44);
							break;
						}
						case 123:
						{
							// Early return before Stage13.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = vrdcck.jwfyce(32);
							break;
						}
					}
				}
			}

			// Forwards to Stage13.
			return KeyCheckStage13.Check(key, text, context, out result);
		}
	}

	/// <summary>
	/// Last link of the chain.
	/// </summary>
	internal static class KeyCheckStage13 
	{
		internal static bool Check(ulong key, string text, vrdcao context, out string result)
		{
			result = null;
			int hash = default;
			// The final modulus applied inside this chain.
			key %= (ulong)vrdcck.jwfyce(244);
			bool forward = false;
			bool mix = false;
			bool settled = false;
			int state = vrdcck.jwfyce(42);
			while (!settled)
			{
				switch (state ^ vrdcck.jwfyce(965))
				{
					case 117:
					{
						if (key >= (ulong)vrdcck.jwfyce(245))
						{
							forward = true;
							settled = true;
							break;
						}

						state = 12;
						break;
					}
					case 118:
					{
						// Divides by jwfyce(55), a call used nowhere else in the chain.
						if (key % (ulong)vrdcck.jwfyce(55) >= (ulong)vrdcck.jwfyce(7))
						{
							settled = true;
							break;
						}

						state = 2;
						break;
					}
					case 119:
					{
						state = 13;
						break;
					}
					case 120:
					{
						mix = true;
						settled = true;
						break;
					}
					default:
					{
						state = vrdcck.jwfyce(42);
						break;
					}
				}
			}

			if (!forward)
			{
				if (mix)
				{
					// XOR only after case 120.
					key ^= (ulong)vrdcck.jwfyce(246);
				}

				ulong remainder = key % (ulong)vrdcck.jwfyce(247);
				int step = IronXL.Drawing.Position.gpqpnj(116);
				while (!forward)
				{
					switch (step ^ vrdcck.jwfyce(34))
					{
						case -112:
						{
							result.Substring(vrdcck.jwfyce(0), result.Length - vrdcck.jwfyce(1));
							step = -31;
							break;
						}
						case -111:
						{
							hash = remainder.ToString(vrdccj.jwfycb(20375)).GetHashCode();
							step = -26;
							break;
						}
						case -110:
						{
							// Meeting the bound leaves the loop toward the final handoff.
							if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + vrdccj.jwfycb(20373))) >= vrdcck.jwfyce(6))
							{
								forward = true;
								break;
							}

							step = -25;
							break;
						}
						case -109:
						{
							result = string.Format(vrdccj.jwfycb(20380), key);
							step = -28;
							break;
						}
						case -108:
						{
							step = -32;
							break;
						}
						case -107:
						{
							// Returns without calling vrdbrw.lokfpm.
							return vrdcck.jwfyce(0) != 0;
						}
						default:
						{
							step = IronXL.Drawing.Position.gpqpnj(116);
							break;
						}
					}
				}
			}

			// Passes the key, after all thirteen reductions and any XORs, outside the chain. The
			// result it sets is what the original caller of Stage1 receives.
			return vrdbrw.lokfpm(key, text, context, out result);
		}
	}
}
