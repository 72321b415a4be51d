/*
 * Checks and registers a license key by passing a ulong seed, the key and a tarhlw context down a
 * chain of static stage classes. Each stage is a loop that picks its next step from a switch on a
 * state value. Each Check stage has two places that can hand the reduced seed, the key and the
 * context to the next stage, and one branch that returns a boolean of its own instead.
 * KeyCheckFinal ends the check chain: it may set a static confirmation flag, and otherwise it
 * hands the key and context to tarhle.ivhpfa. KeyRegistration starts a separate five-stage Run
 * chain that returns nothing and can end in tarheh.eyyohs.
 */
#nullable enable
using System;
using System.Linq;
namespace AlleNo.Extensions;

/// <summary>
/// First check stage. It reduces the seed, then runs two switch loops that decide whether to
/// forward to KeyCheckStage2 or to return a result of its own.
/// </summary>
internal static class KeyCheckStage1
{
	/// <summary>
	/// message starts as null. It is set only by the branch that formats the seed or by a later
	/// stage, so callers must allow a null message.
	/// </summary>
	internal static bool Check(ulong seed, string? licenseKey, tarhlw context, out string? message)
	{
		message = null;
		int hash = 0;
		// Taking the seed modulo a fetched divisor keeps it below that divisor, so the tests that
		// follow work on a bounded value. For example, with a divisor of 1000 a seed of 12345
		// becomes 345.
		seed %= (ulong)tarhnv.ewqdju(232);
		int state = tarhnv.ewqdju(4);
		bool ready = false;
		// This loop ends only when a branch sets ready or returns the next stage's result. On each
		// pass state is XORed with a fetched key and the result picks the case. Any value without
		// a case resets state to its start value.
		while (!ready)
		{
			state ^= tarhnv.ewqdju(1096);
			switch (state)
			{
			case 100:
				// If the seed is at or above this bound, the rest of the stage is skipped and the
				// next stage's result and message become this stage's result and message.
				if (seed >= (ulong)tarhnv.ewqdju(233))
				{
					return KeyCheckStage2.Check(seed, licenseKey, context, out message);
				}
				state = 7;
				break;
			case 101:
				// If the seed's remainder is below the threshold, the loop goes on with another
				// state instead of leaving.
				if (seed % (ulong)tarhnv.ewqdju(234) >= (ulong)tarhnv.ewqdju(6))
				{
					ready = true;
				}
				else
				{
					state = 5;
				}
				break;
			case 102:
				state = tarhnv.ewqdju(7);
				break;
			case 103:
				// Flipping bits of the seed here changes the remainder below and the seed that
				// every later stage receives.
				seed ^= (ulong)tarhnv.ewqdju(235);
				ready = true;
				break;
			default:
				state = tarhnv.ewqdju(4);
				break;
			}
		}
		// remainder is used only for the hash step. The seed, not the remainder, is what gets
		// forwarded.
		ulong remainder = seed % (ulong)tarhnv.ewqdju(236);
		// The second loop uses the same XOR dispatch, with its own start value and key.
		int step = tarhmv.lgyetx.tssvpw(100);
		while (true)
		{
			step ^= tarhnv.ewqdju(387);
			switch (step)
			{
			case -89:
				// The current seed is formatted into message through a fetched format string.
				message = string.Format(tarhnu.ewqdjr(21819), seed);
				step = -54;
				break;
			case -88:
				step = -55;
				break;
			case -87:
				// Counts the characters of the hash's decimal text joined to a fetched string. A
				// negative hash adds one character for its minus sign: 12345 contributes 5
				// characters and -12345 contributes 6.
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(21771))).Count() >= tarhnv.ewqdju(6))
				{
					return KeyCheckStage2.Check(seed, licenseKey, context, out message);
				}
				step = -58;
				break;
			case -86:
				// string.GetHashCode is randomized per process on .NET Core. So for the same
				// remainder, this hash and the length test that uses it can differ from run to
				// run.
				hash = remainder.ToString(tarhnu.ewqdjr(21780)).GetHashCode();
				step = tarhmv.lgyetx.tssvpw(98);
				break;
			case -85:
				message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
				step = -51;
				break;
			case -84:
				// Returns this stage's own result without calling any later stage.
				return tarhnv.ewqdju(0) != 0;
			default:
				step = tarhmv.lgyetx.tssvpw(100);
				break;
			}
		}
	}
}
/// <summary>
/// Has the same shape as KeyCheckStage1, but with its own divisors, keys and case labels. It
/// forwards to KeyCheckStage3.
/// </summary>
internal static class KeyCheckStage2
{
	internal static bool Check(ulong seed, string? licenseKey, tarhlw context, out string? message)
	{
		message = null;
		int hash = 0;
		// The seed arrives already reduced by the previous stage and is reduced again by this
		// stage's divisor.
		seed %= (ulong)tarhnv.ewqdju(237);
		int state = tarhmh.nonyxy(77);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(272);
			switch (state)
			{
			case -104:
				state = -11;
				break;
			case -103:
				if (seed >= (ulong)tarhnv.ewqdju(238))
				{
					// The bound test forwards to KeyCheckStage3 and passes its result back
					// unchanged.
					return KeyCheckStage3.Check(seed, licenseKey, context, out message);
				}
				state = -9;
				break;
			case -102:
				if (seed % (ulong)tarhnv.ewqdju(239) >= (ulong)tarhnv.ewqdju(25))
				{
					ready = true;
				}
				else
				{
					state = -10;
				}
				break;
			case -101:
				// A different fetched value is XORed into the seed here than in the other stages.
				seed ^= (ulong)tarhnv.ewqdju(143);
				ready = true;
				break;
			default:
				state = tarhmh.nonyxy(77);
				break;
			}
		}
		ulong remainder = seed % (ulong)tarhnv.ewqdju(240);
		int step = tarhnq.vfiyhp(53);
		while (true)
		{
			step ^= tarhnv.ewqdju(32);
			switch (step)
			{
			case -103:
				step = -3;
				break;
			case -102:
				message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
				step = -6;
				break;
			case -101:
				hash = remainder.ToString(tarhnu.ewqdjr(21785)).GetHashCode();
				step = -8;
				break;
			case -100:
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(21856))).Count() >= tarhnv.ewqdju(6))
				{
					// This is the second path to the next stage, through the hash-length test.
					return KeyCheckStage3.Check(seed, licenseKey, context, out message);
				}
				step = tarhnq.vfiyhp(50);
				break;
			case -99:
				message = string.Format(tarhnu.ewqdjr(21879), seed);
				step = -2;
				break;
			case -98:
				// This stage's own result. Stages 3 and 4 are not reached on this path.
				return tarhnv.ewqdju(0) != 0;
			default:
				step = tarhnq.vfiyhp(53);
				break;
			}
		}
	}
}
/// <summary>
/// Third check stage, with the same structure. It forwards to KeyCheckStage4.
/// </summary>
internal static class KeyCheckStage3
{
	internal static bool Check(ulong seed, string? licenseKey, tarhlw context, out string? message)
	{
		message = null;
		int hash = 0;
		seed %= (ulong)tarhnv.ewqdju(241);
		int state = tarhnv.ewqdju(11);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(1099);
			switch (state)
			{
			case 97:
				if (seed >= (ulong)tarhnv.ewqdju(242))
				{
					// Forwarding here skips this stage's hash step entirely.
					return KeyCheckStage4.Check(seed, licenseKey, context, out message);
				}
				state = 11;
				break;
			case 98:
				if (seed % (ulong)tarhnv.ewqdju(243) >= (ulong)tarhnv.ewqdju(28))
				{
					ready = true;
				}
				else
				{
					state = 13;
				}
				break;
			case 99:
				state = 10;
				break;
			case 100:
				// The XOR leaves the loop at once through ready, so the remainder below uses the
				// changed seed.
				seed ^= (ulong)tarhnv.ewqdju(244);
				ready = true;
				break;
			default:
				state = tarhnv.ewqdju(11);
				break;
			}
		}
		ulong remainder = seed % (ulong)tarhnv.ewqdju(245);
		int step = tarhnv.ewqdju(7);
		while (true)
		{
			step ^= tarhnv.ewqdju(272);
			switch (step)
			{
			case 105:
				hash = remainder.ToString(tarhnu.ewqdjr(21838)).GetHashCode();
				step = tarhnv.ewqdju(0);
				break;
			case 106:
				message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
				step = 3;
				break;
			case 107:
				step = 6;
				break;
			case 108:
				message = string.Format(tarhnu.ewqdjr(21836), seed);
				step = 7;
				break;
			case 109:
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(21849))).Count() >= tarhnv.ewqdju(6))
				{
					// The hash-length test is the second route to KeyCheckStage4.
					return KeyCheckStage4.Check(seed, licenseKey, context, out message);
				}
				step = 1;
				break;
			case 110:
				return tarhnv.ewqdju(0) != 0;
			default:
				step = tarhnv.ewqdju(7);
				break;
			}
		}
	}
}
/// <summary>
/// Fourth check stage, forwarding to KeyCheckStage5.
/// </summary>
internal static class KeyCheckStage4
{
	internal static bool Check(ulong seed, string? licenseKey, tarhlw context, out string? message)
	{
		message = null;
		int hash = 0;
		seed %= (ulong)tarhnv.ewqdju(246);
		int state = tarhnv.ewqdju(25);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(519);
			switch (state)
			{
			case 105:
				if (seed >= (ulong)tarhnv.ewqdju(247))
				{
					// At or above the bound, the check continues in KeyCheckStage5 with this
					// stage's reduced seed.
					return KeyCheckStage5.Check(seed, licenseKey, context, out message);
				}
				state = tarhnv.ewqdju(29);
				break;
			case 106:
				if (seed % (ulong)tarhnv.ewqdju(159) >= (ulong)tarhnv.ewqdju(28))
				{
					ready = true;
				}
				else
				{
					state = 15;
				}
				break;
			case 107:
				state = 8;
				break;
			case 108:
				seed ^= (ulong)tarhnv.ewqdju(248);
				ready = true;
				break;
			default:
				state = tarhnv.ewqdju(25);
				break;
			}
		}
		ulong remainder = seed % (ulong)tarhnv.ewqdju(249);
		// The second loop's start value comes from tarhaz.svywcj instead of tarhnv.ewqdju.
		int step = tarhaz.svywcj(80);
		while (true)
		{
			step ^= tarhnv.ewqdju(1099);
			switch (step)
			{
			case -98:
				message = string.Format(tarhnu.ewqdjr(21682), seed);
				step = -56;
				break;
			case -97:
				hash = remainder.ToString(tarhnu.ewqdjr(21633)).GetHashCode();
				step = -55;
				break;
			case -96:
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(21647))).Count() >= tarhnv.ewqdju(6))
				{
					// The stage's result is whatever KeyCheckStage5 returns.
					return KeyCheckStage5.Check(seed, licenseKey, context, out message);
				}
				step = -9;
				break;
			case -95:
				message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
				step = -54;
				break;
			case -94:
				step = -53;
				break;
			case -93:
				return tarhnv.ewqdju(0) != 0;
			default:
				step = tarhaz.svywcj(80);
				break;
			}
		}
	}
}
/// <summary>
/// Fifth check stage, forwarding to KeyCheckStage6. Here the bound test has a higher case label
/// than the remainder test. The order in which the steps run is set by the XOR results, not by the
/// order of the labels.
/// </summary>
internal static class KeyCheckStage5
{
	internal static bool Check(ulong seed, string? licenseKey, tarhlw context, out string? message)
	{
		message = null;
		int hash = 0;
		seed %= (ulong)tarhnv.ewqdju(250);
		int state = tarhnv.ewqdju(29);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(519);
			switch (state)
			{
			case 104:
				state = tarhnv.ewqdju(28);
				break;
			case 105:
				if (seed % (ulong)tarhnv.ewqdju(252) >= (ulong)tarhnv.ewqdju(11))
				{
					ready = true;
				}
				else
				{
					state = 8;
				}
				break;
			case 106:
				if (seed >= (ulong)tarhnv.ewqdju(251))
				{
					// Forwards to KeyCheckStage6 when the reduced seed reaches the fetched bound.
					return KeyCheckStage6.Check(seed, licenseKey, context, out message);
				}
				state = 10;
				break;
			case 107:
				seed ^= (ulong)tarhnv.ewqdju(253);
				ready = true;
				break;
			default:
				state = tarhnv.ewqdju(29);
				break;
			}
		}
		ulong remainder = seed % (ulong)tarhnv.ewqdju(254);
		int step = tarhbi.oyvfhk(91);
		while (true)
		{
			step ^= tarhnv.ewqdju(1101);
			switch (step)
			{
			case -96:
				message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
				step = -51;
				break;
			case -95:
				hash = remainder.ToString(tarhnu.ewqdjr(21663)).GetHashCode();
				step = -53;
				break;
			case -94:
				message = string.Format(tarhnu.ewqdjr(21661), seed);
				step = -56;
				break;
			case -93:
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(21749))).Count() >= tarhnv.ewqdju(6))
				{
					// The hash-length route to KeyCheckStage6.
					return KeyCheckStage6.Check(seed, licenseKey, context, out message);
				}
				step = tarhbi.oyvfhk(95);
				break;
			case -92:
				step = -52;
				break;
			case -91:
				return tarhnv.ewqdju(0) != 0;
			default:
				step = tarhbi.oyvfhk(91);
				break;
			}
		}
	}
}
/// <summary>
/// Sixth check stage, forwarding to KeyCheckStage7.
/// </summary>
internal static class KeyCheckStage6
{
	internal static bool Check(ulong seed, string? licenseKey, tarhlw context, out string? message)
	{
		message = null;
		int hash = 0;
		seed %= (ulong)tarhnv.ewqdju(255);
		int state = tarhnq.vfiyhp(53);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(568);
			switch (state)
			{
			case -106:
				if (seed % (ulong)tarhnv.ewqdju(257) >= (ulong)tarhnv.ewqdju(7))
				{
					ready = true;
				}
				else
				{
					state = -2;
				}
				break;
			case -105:
				state = -16;
				break;
			case -104:
				if (seed >= (ulong)tarhnv.ewqdju(256))
				{
					// Reaching the bound hands the check on to KeyCheckStage7.
					return KeyCheckStage7.Check(seed, licenseKey, context, out message);
				}
				state = -15;
				break;
			case -103:
				// Changes the seed before the remainder is computed.
				seed ^= (ulong)tarhnv.ewqdju(100);
				ready = true;
				break;
			default:
				state = tarhnq.vfiyhp(53);
				break;
			}
		}
		ulong remainder = seed % (ulong)tarhnv.ewqdju(258);
		int step = tarhnv.ewqdju(29);
		while (true)
		{
			step ^= tarhnv.ewqdju(1101);
			switch (step)
			{
			case 96:
				step = 8;
				break;
			case 97:
				hash = remainder.ToString(tarhnu.ewqdjr(21699)).GetHashCode();
				step = 10;
				break;
			case 98:
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(21697))).Count() >= tarhnv.ewqdju(6))
				{
					// The second forwarding point to KeyCheckStage7.
					return KeyCheckStage7.Check(seed, licenseKey, context, out message);
				}
				step = tarhnv.ewqdju(35);
				break;
			case 99:
				message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
				step = 13;
				break;
			case 100:
				message = string.Format(tarhnu.ewqdjr(21706), seed);
				step = 11;
				break;
			case 101:
				return tarhnv.ewqdju(0) != 0;
			default:
				step = tarhnv.ewqdju(29);
				break;
			}
		}
	}
}
/// <summary>
/// Seventh and last reducing stage. It forwards to KeyCheckFinal instead of another numbered stage.
/// </summary>
internal static class KeyCheckStage7
{
	internal static bool Check(ulong seed, string? licenseKey, tarhlw context, out string? message)
	{
		message = null;
		int hash = 0;
		seed %= (ulong)tarhnv.ewqdju(259);
		int state = tarhnv.ewqdju(28);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(1100);
			switch (state)
			{
			case 96:
				if (seed >= (ulong)tarhnv.ewqdju(260))
				{
					// From here on, the seed reaches KeyCheckFinal without being reduced again.
					return KeyCheckFinal.Check(seed, licenseKey, context, out message);
				}
				state = 10;
				break;
			case 97:
				if (seed % (ulong)tarhnv.ewqdju(261) >= (ulong)tarhnv.ewqdju(28))
				{
					ready = true;
				}
				else
				{
					state = tarhnv.ewqdju(11);
				}
				break;
			case 98:
				state = 9;
				break;
			case 99:
				seed ^= (ulong)tarhnv.ewqdju(262);
				ready = true;
				break;
			default:
				state = tarhnv.ewqdju(28);
				break;
			}
		}
		ulong remainder = seed % (ulong)tarhnv.ewqdju(263);
		int step = tarhaz.svywcj(80);
		while (true)
		{
			step ^= tarhnv.ewqdju(1099);
			switch (step)
			{
			case -98:
				message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
				step = -54;
				break;
			case -97:
				hash = remainder.ToString(tarhnu.ewqdjr(21536)).GetHashCode();
				step = -56;
				break;
			case -96:
				step = -55;
				break;
			case -95:
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(21559))).Count() >= tarhnv.ewqdju(6))
				{
					// The hash-length route to KeyCheckFinal.
					return KeyCheckFinal.Check(seed, licenseKey, context, out message);
				}
				step = -53;
				break;
			case -94:
				message = string.Format(tarhnu.ewqdjr(21566), seed);
				step = -9;
				break;
			case -93:
				return tarhnv.ewqdju(0) != 0;
			default:
				step = tarhaz.svywcj(80);
				break;
			}
		}
	}
}
/// <summary>
/// Last check stage. It does not reduce the seed, and it holds the only state kept between calls.
/// </summary>
internal static class KeyCheckFinal
{
	/// <summary>
	/// Once this flag is true, later calls skip the comparison and take the confirmed branch. No
	/// code here sets it back to false.
	/// </summary>
	internal static bool isConfirmed;

	internal static bool Check(ulong seed, string? licenseKey, tarhlw context, out string? message)
	{
		message = null;
		// Adds the current millisecond (0 to 999), so the same inputs can give a different seed on
		// each call. For example, a seed of 500 at millisecond 250 becomes 750. ulong addition
		// wraps instead of throwing in the default unchecked context.
		seed += (ulong)System.DateTime.Now.Millisecond;
		// text is the seed's decimal digits followed by the key and context formatted through a
		// fetched format string. For a seed of 750, text begins with 750.
		string text = string.Concat(seed.ToString(), string.Format(tarhnu.ewqdjr(21526), licenseKey, context));
		if (!isConfirmed)
		{
			// The flag is set only when text equals the seed formatted with a second fetched
			// format string. The comparison is skipped once the flag is true.
			isConfirmed = text == seed.ToString(tarhnu.ewqdjr(21604));
		}
		if (isConfirmed)
		{
			// In the confirmed branch two counters drive the flow. outer is XORed on each pass and
			// chooses whether to reset, run an inner step or XOR inner. inner picks the step that
			// formats message or returns.
			int inner = tarhnv.ewqdju(1);
			int outer = tarhmh.nonyxy(77);
			while (true)
			{
				outer ^= tarhnv.ewqdju(964);
				switch (outer)
				{
				case -105:
					inner = tarhnv.ewqdju(1);
					outer = tarhmh.nonyxy(77);
					continue;
				case -104:
					switch (inner)
					{
					case 108:
						// message has the context formatted into it, not the key or the seed.
						message = string.Format(tarhnu.ewqdjr(21602), context);
						inner = 3;
						break;
					case 109:
						inner = 0;
						break;
					case 110:
						message.Substring(tarhnv.ewqdju(0), message.Length - tarhnv.ewqdju(1));
						inner = 2;
						break;
					case 111:
						// The only way out of the confirmed branch. Its result is tarhnv.ewqdju(1)
						// != 0, and tarhle.ivhpfa below is not called.
						return tarhnv.ewqdju(1) != 0;
					default:
						outer = -7;
						continue;
					}
					// After each inner step, inner is XORed before its next dispatch and outer is
					// reloaded from its start value.
					inner ^= tarhnv.ewqdju(272);
					outer = tarhaz.svywcj(80);
					continue;
				case -103:
					outer = -9;
					continue;
				case -102:
					inner ^= tarhnv.ewqdju(272);
					outer = tarhaz.svywcj(80);
					continue;
				default:
					outer = tarhaz.svywcj(80);
					continue;
				}
			}
		}
		// While the flag is false, the result and message come entirely from tarhle.ivhpfa. The
		// seed is not passed to it.
		return tarhle.ivhpfa(licenseKey, context, out message);
	}
}
/// <summary>
/// Entry point for registration. It reports no result to its caller.
/// </summary>
internal static class KeyRegistration
{
	public static void Register(string? licenseKey, tarhlw context)
	{
		// The starting seed comes from a fetched constant, not from the key or context. The key
		// and context pass through every stage unchanged.
		ulong seed = (ulong)tarhnv.ewqdju(264);
		KeyRegistrationStage1.Run(seed, licenseKey, context);
	}
}
/// <summary>
/// Registration counterpart of the check stages. It has the same two-loop shape but no message and
/// no return value. It either calls KeyRegistrationStage2 and returns, or returns without going
/// further.
/// </summary>
internal static class KeyRegistrationStage1
{
	internal static void Run(ulong seed, string? licenseKey, tarhlw context)
	{
		int hash = 0;
		// Reduces the incoming seed by this stage's divisor before any test.
		seed %= (ulong)tarhnv.ewqdju(265);
		int state = tarhnv.ewqdju(7);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(1101);
			switch (state)
			{
			case 108:
				if (seed >= (ulong)tarhnv.ewqdju(266))
				{
					// Returns right after forwarding so that this stage's second loop does not run
					// as well.
					KeyRegistrationStage2.Run(seed, licenseKey, context);
					return;
				}
				state = 6;
				break;
			case 109:
				state = 5;
				break;
			case 110:
				if (seed % (ulong)tarhnv.ewqdju(267) >= (ulong)tarhnv.ewqdju(7))
				{
					ready = true;
				}
				else
				{
					state = 7;
				}
				break;
			case 111:
				seed ^= (ulong)tarhnv.ewqdju(268);
				ready = true;
				break;
			default:
				state = tarhnv.ewqdju(7);
				break;
			}
		}
		// remainder feeds only the hash. The seed is what the next stage receives.
		ulong remainder = seed % (ulong)tarhnv.ewqdju(269);
		int step = tarhaz.svywcj(80);
		while (true)
		{
			step ^= tarhnv.ewqdju(958);
			switch (step)
			{
			case -107:
				step = -11;
				break;
			case -106:
				hash = remainder.ToString(tarhnu.ewqdjr(21630)).GetHashCode();
				step = -9;
				break;
			case -105:
				// The hash-length test is the second route to KeyRegistrationStage2.
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(21573))).Count() >= tarhnv.ewqdju(6))
				{
					KeyRegistrationStage2.Run(seed, licenseKey, context);
					return;
				}
				step = -8;
				break;
			case -104:
				// Ends registration here. The later stages and tarheh.eyyohs are not called.
				return;
			default:
				step = tarhaz.svywcj(80);
				break;
			}
		}
	}
}
/// <summary>
/// Second registration stage, forwarding to KeyRegistrationStage3.
/// </summary>
internal static class KeyRegistrationStage2
{
	internal static void Run(ulong seed, string? licenseKey, tarhlw context)
	{
		int hash = 0;
		seed %= (ulong)tarhnv.ewqdju(270);
		int state = tarhnv.ewqdju(28);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(1096);
			switch (state)
			{
			case 103:
				// If the seed's remainder is below the threshold, the loop goes on with another
				// state.
				if (seed % (ulong)tarhnv.ewqdju(272) >= (ulong)tarhnv.ewqdju(7))
				{
					ready = true;
				}
				else
				{
					state = 8;
				}
				break;
			case 104:
				state = 10;
				break;
			case 105:
				if (seed >= (ulong)tarhnv.ewqdju(271))
				{
					// Forwards to the next stage when the reduced seed reaches the bound.
					KeyRegistrationStage3.Run(seed, licenseKey, context);
					return;
				}
				state = 5;
				break;
			case 106:
				seed ^= (ulong)tarhnv.ewqdju(273);
				ready = true;
				break;
			default:
				state = tarhnv.ewqdju(28);
				break;
			}
		}
		ulong remainder = seed % (ulong)tarhnv.ewqdju(274);
		int step = tarhnv.ewqdju(6);
		while (true)
		{
			step ^= tarhnv.ewqdju(1097);
			switch (step)
			{
			case 103:
				// hash is still 0 here unless the hash step ran earlier in this loop. A zero hash
				// contributes one character.
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(21587))).Count() >= tarhnv.ewqdju(6))
				{
					KeyRegistrationStage3.Run(seed, licenseKey, context);
					return;
				}
				step = tarhnv.ewqdju(0);
				break;
			case 104:
				step = 2;
				break;
			case 105:
				hash = remainder.ToString(tarhnu.ewqdjr(21596)).GetHashCode();
				step = 13;
				break;
			case 106:
				// Stops registration without calling later stages.
				return;
			default:
				step = tarhnv.ewqdju(6);
				break;
			}
		}
	}
}
/// <summary>
/// Third registration stage, forwarding to KeyRegistrationStage4.
/// </summary>
internal static class KeyRegistrationStage3
{
	internal static void Run(ulong seed, string? licenseKey, tarhlw context)
	{
		int hash = 0;
		seed %= (ulong)tarhnv.ewqdju(275);
		int state = tarhnq.vfiyhp(46);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(1099);
			switch (state)
			{
			case -108:
				if (seed >= (ulong)tarhnv.ewqdju(276))
				{
					// Reaching the bound continues in KeyRegistrationStage4.
					KeyRegistrationStage4.Run(seed, licenseKey, context);
					return;
				}
				state = tarhnq.vfiyhp(53);
				break;
			case -107:
				state = -4;
				break;
			case -106:
				if (seed % (ulong)tarhnv.ewqdju(277) >= (ulong)tarhnv.ewqdju(4))
				{
					ready = true;
				}
				else
				{
					state = -2;
				}
				break;
			case -105:
				seed ^= (ulong)tarhnv.ewqdju(278);
				ready = true;
				break;
			default:
				state = tarhnq.vfiyhp(46);
				break;
			}
		}
		ulong remainder = seed % (ulong)tarhnv.ewqdju(279);
		int step = tarhnq.vfiyhp(46);
		while (true)
		{
			step ^= tarhnv.ewqdju(387);
			switch (step)
			{
			case -100:
				hash = remainder.ToString(tarhnu.ewqdjr(22433)).GetHashCode();
				step = -4;
				break;
			case -99:
				// The second way to reach KeyRegistrationStage4, through the hash text length.
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(22447))).Count() >= tarhnv.ewqdju(6))
				{
					KeyRegistrationStage4.Run(seed, licenseKey, context);
					return;
				}
				step = tarhnq.vfiyhp(60);
				break;
			case -98:
				step = -1;
				break;
			case -97:
				// Registration ends at this stage.
				return;
			default:
				step = tarhnq.vfiyhp(46);
				break;
			}
		}
	}
}
/// <summary>
/// Fourth registration stage, forwarding to KeyRegistrationStage5.
/// </summary>
internal static class KeyRegistrationStage4
{
	internal static void Run(ulong seed, string? licenseKey, tarhlw context)
	{
		int hash = 0;
		seed %= (ulong)tarhnv.ewqdju(280);
		int state = tarhaz.svywcj(80);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(1102);
			switch (state)
			{
			case -102:
				if (seed >= (ulong)tarhnv.ewqdju(281))
				{
					// Forwards when the reduced seed is at or above the fetched bound.
					KeyRegistrationStage5.Run(seed, licenseKey, context);
					return;
				}
				state = tarhaz.svywcj(71);
				break;
			case -101:
				state = -9;
				break;
			case -100:
				// This remainder test uses the same divisor index as no other stage here, so its
				// threshold applies to a different range.
				if (seed % (ulong)tarhnv.ewqdju(184) >= (ulong)tarhnv.ewqdju(5))
				{
					ready = true;
				}
				else
				{
					state = -15;
				}
				break;
			case -99:
				seed ^= (ulong)tarhnv.ewqdju(282);
				ready = true;
				break;
			default:
				state = tarhaz.svywcj(80);
				break;
			}
		}
		ulong remainder = seed % (ulong)tarhnv.ewqdju(283);
		int step = tarhnv.ewqdju(5);
		while (true)
		{
			step ^= tarhnv.ewqdju(1102);
			switch (step)
			{
			case 110:
				hash = remainder.ToString(tarhnu.ewqdjr(22448)).GetHashCode();
				step = 28;
				break;
			case 111:
				step = tarhnv.ewqdju(6);
				break;
			case 112:
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(22462))).Count() >= tarhnv.ewqdju(6))
				{
					// The hash-length route to KeyRegistrationStage5.
					KeyRegistrationStage5.Run(seed, licenseKey, context);
					return;
				}
				step = 29;
				break;
			case 113:
				return;
			default:
				step = tarhnv.ewqdju(5);
				break;
			}
		}
	}
}
/// <summary>
/// Last registration stage. It can pass the seed, key and context out to tarheh.eyyohs.
/// </summary>
internal static class KeyRegistrationStage5
{
	internal static void Run(ulong seed, string? licenseKey, tarhlw context)
	{
		int hash = 0;
		seed %= (ulong)tarhnv.ewqdju(284);
		int state = tarhnv.ewqdju(7);
		bool ready = false;
		while (!ready)
		{
			state ^= tarhnv.ewqdju(1096);
			switch (state)
			{
			case 101:
				state = 7;
				break;
			case 102:
				if (seed >= (ulong)tarhnv.ewqdju(285))
				{
					// Here and at the hash test below are the only two places where the
					// registration chain calls outside these classes.
					tarheh.eyyohs(seed, licenseKey, context);
					return;
				}
				state = 5;
				break;
			case 103:
				if (seed % (ulong)tarhnv.ewqdju(286) >= (ulong)tarhnv.ewqdju(23))
				{
					ready = true;
				}
				else
				{
					state = tarhnv.ewqdju(25);
				}
				break;
			case 104:
				seed ^= (ulong)tarhnv.ewqdju(287);
				ready = true;
				break;
			default:
				state = tarhnv.ewqdju(7);
				break;
			}
		}
		// The hash divisor is fetched with a lower index than in the other stages.
		ulong remainder = seed % (ulong)tarhnv.ewqdju(89);
		int step = tarhnq.vfiyhp(70);
		while (true)
		{
			step ^= tarhnv.ewqdju(32);
			switch (step)
			{
			case -104:
				hash = remainder.ToString(tarhnu.ewqdjr(22413)).GetHashCode();
				step = -3;
				break;
			case -103:
				if (System.Linq.Enumerable.ToArray(string.Concat(hash, tarhnu.ewqdjr(22411))).Count() >= tarhnv.ewqdju(6))
				{
					// Hands the seed, key and context to tarheh.eyyohs when the hash text is long
					// enough.
					tarheh.eyyohs(seed, licenseKey, context);
					return;
				}
				step = tarhnq.vfiyhp(53);
				break;
			case -102:
				step = -2;
				break;
			case -101:
				// Returns without calling tarheh.eyyohs, so registration has no further effect
				// here.
				return;
			default:
				step = tarhnq.vfiyhp(70);
				break;
			}
		}
	}
}
