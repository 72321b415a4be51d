/*
 * Runs two chains of license-check stages, each a static method that passes a ulong seed, the
 * license key and a product value on to the next stage. The public entry mxpugs.yhsqed starts a
 * bool chain from mxpugt.aqhxwx through mxpugy.slouni to mxpugz.blbhno, and it rewraps any
 * exception as a LicensingException. In that chain each stage reduces the seed modulo a table
 * value, then either forwards it or returns a table-derived bool. The void chain from
 * mxpugj.brykde to mxpugr.oxbbjx works the same way, but any stage can also return and end the
 * chain early. Its last stage compares a string built from the seed and, while the shared static
 * licenseVerified flag stays false, passes the key and product to mxpumc.vtbqde. The moduli,
 * thresholds and XOR keys come from lookups such as mxpuot.jvjini and mxpuos.jvjinf, and switch
 * loops driven by XOR pick the order of steps.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions
{

	/// <summary>
	/// First stage of the void chain. It keeps no state of its own and only passes the seed, key
	/// and product on to mxpugk.jvjlks.
	/// </summary>
	internal static class mxpugj
	{
		/// <summary>
		/// Has three exits: an early forward when the reduced seed reaches a threshold, a bare
		/// return from the second loop that ends the whole chain here, and the normal forward at
		/// the end.
		/// </summary>
		internal static void brykde(ulong seed, string? licenseKey, mxpumu product)
		{
			// Starts at zero and is only assigned inside the second loop, so a length test that
			// runs before that assignment sees the single digit 0.
			int hash = default;
			// The table value is cast to ulong before the modulo, so a zero entry throws
			// DivideByZeroException; a negative entry becomes a very large divisor that leaves any
			// smaller seed unchanged.
			seed %= (ulong)mxpuot.jvjini(434);
			int state = mxpude.exucvn(50);
			// Each pass XORs the state with a table key and dispatches on the result. A case
			// either stores a new raw state and continues, or breaks out of the switch, and the
			// break after the switch then leaves the loop; unmatched values restart from the
			// initial state.
			while (true)
			{
				state ^= mxpuot.jvjini(1096);
				switch (state)
				{
				case -101:
					state = -2;
					continue;
				case -100:
					// Early exit: a reduced seed at or above this threshold skips the rest of this
					// stage and goes straight to the next one.
					if (seed >= (ulong)mxpuot.jvjini(435))
					{
						mxpugk.jvjlks(seed, licenseKey, product);
						return;
					}
					state = mxpude.exucvn(54);
					continue;
				case -99:
					// Breaking here leaves the loop without the XOR in case -98, so the seed
					// reaches the second loop unmodified.
					if (seed % (ulong)mxpuot.jvjini(436) >= (ulong)mxpuot.jvjini(4))
					{
						break;
					}
					state = -5;
					continue;
				case -98:
					// Mixes a table constant into the seed, and both the remainder and the forward
					// call below see this changed seed.
					seed ^= (ulong)mxpuot.jvjini(437);
					break;
				default:
					state = mxpude.exucvn(50);
					continue;
				}
				break;
			}
			// Only feeds the string whose hash is measured below; the seed passed onward is not
			// affected by it.
			ulong remainder = seed % (ulong)mxpuot.jvjini(438);
			int step = mxpunn.ragjyl(84);
			while (true)
			{
				step ^= mxpuot.jvjini(990);
				switch (step)
				{
				case -110:
					step = -29;
					continue;
				case -109:
					// On .NET Core and later, string hash codes are randomized per process, so
					// this value and the digit count taken from it can differ between runs.
					hash = remainder.ToString(mxpuos.jvjinf(30257)).GetHashCode();
					step = -27;
					continue;
				case -108:
					// Counts the characters of the hash's decimal text plus a table suffix; for
					// example, a hash of -12345 adds six characters before the suffix. A long
					// enough result leaves the loop and reaches the forward call.
					if (Enumerable.Count(Enumerable.ToArray(hash + mxpuos.jvjinf(30259))) >= mxpuot.jvjini(6))
					{
						break;
					}
					step = -28;
					continue;
				case -107:
					// Returning here ends the void chain at this stage, so mxpugr.oxbbjx is not
					// reached on this path.
					return;
				default:
					step = mxpunn.ragjyl(84);
					continue;
				}
				break;
			}
			// Normal path: hands the seed, possibly XOR-modified, to the next stage.
			mxpugk.jvjlks(seed, licenseKey, product);
		}
	}

	internal static class mxpugk
	{
		internal static void jvjlks(ulong seed, string? licenseKey, mxpumu product)
		{
			int hash = default;
			// Reduces with its own table modulus, so the seed range shrinks again independently of
			// the previous stage.
			seed %= (ulong)mxpuot.jvjini(439);
			int state = mxpuot.jvjini(8);
			while (true)
			{
				state ^= mxpuot.jvjini(475);
				switch (state)
				{
				// The early forward. The literal 4 stored on failure only selects a case after the
				// next XOR with the table key.
				case 112:
					if (seed >= (ulong)mxpuot.jvjini(440))
					{
						mxpugl.ngqwwr(seed, licenseKey, product);
						return;
					}
					state = 4;
					continue;
				case 113:
					// A break leaves the seed as it is; a failed test redirects through a
					// table-derived state instead.
					if (seed % (ulong)mxpuot.jvjini(441) >= (ulong)mxpuot.jvjini(25))
					{
						break;
					}
					state = mxpuot.jvjini(4);
					continue;
				case 114:
					state = 7;
					continue;
				case 115:
					// The only place in this stage where the seed value is changed.
					seed ^= (ulong)mxpuot.jvjini(442);
					break;
				default:
					state = mxpuot.jvjini(8);
					continue;
				}
				break;
			}
			ulong remainder = seed % (ulong)mxpuot.jvjini(443);
			int step = mxpude.exucvn(54);
			while (true)
			{
				step ^= mxpuot.jvjini(1100);
				switch (step)
				{
				case -111:
					// If this case runs before case -109, hash is still 0, so only the digit 0 and
					// the suffix are counted.
					if (Enumerable.Count(Enumerable.ToArray(hash + mxpuos.jvjinf(30679))) >= mxpuot.jvjini(6))
					{
						break;
					}
					step = mxpunn.ragjyl(97);
					continue;
				case -110:
					step = -7;
					continue;
				case -109:
					hash = remainder.ToString(mxpuos.jvjinf(30687)).GetHashCode();
					step = -6;
					continue;
				case -108:
					// Ends the chain here without calling mxpugl.ngqwwr.
					return;
				default:
					step = mxpude.exucvn(54);
					continue;
				}
				break;
			}
			// Reached only when the second loop breaks instead of returning.
			mxpugl.ngqwwr(seed, licenseKey, product);
		}
	}

	internal static class mxpugl
	{
		internal static void ngqwwr(ulong seed, string? licenseKey, mxpumu product)
		{
			int hash = default;
			seed %= (ulong)mxpuot.jvjini(444);
			int state = mxpude.exucvn(42);
			while (true)
			{
				state ^= mxpuot.jvjini(1096);
				switch (state)
				{
				case -110:
					state = -9;
					continue;
				case -109:
					// The inner remainder must reach a table minimum to break out with the seed
					// untouched.
					if (seed % (ulong)mxpuot.jvjini(342) >= (ulong)mxpuot.jvjini(25))
					{
						break;
					}
					state = -16;
					continue;
				case -108:
					// An early forward to mxpugm.urvqds that skips the hash loop entirely.
					if (seed >= (ulong)mxpuot.jvjini(445))
					{
						mxpugm.urvqds(seed, licenseKey, product);
						return;
					}
					state = -10;
					continue;
				case -107:
					// Applies the XOR, then leaves the loop with the changed seed.
					seed ^= (ulong)mxpuot.jvjini(446);
					break;
				default:
					state = mxpude.exucvn(42);
					continue;
				}
				break;
			}
			ulong remainder = seed % (ulong)mxpuot.jvjini(447);
			int step = mxpunn.ragjyl(83);
			while (true)
			{
				step ^= mxpuot.jvjini(475);
				switch (step)
				{
				case -105:
					step = mxpunn.ragjyl(84);
					continue;
				case -104:
					// Measures the same kind of string as the other void stages; a short result
					// loops back through the dispatcher.
					if (Enumerable.Count(Enumerable.ToArray(hash + mxpuos.jvjinf(30708))) >= mxpuot.jvjini(6))
					{
						break;
					}
					step = -17;
					continue;
				case -103:
					hash = remainder.ToString(mxpuos.jvjinf(30716)).GetHashCode();
					step = -19;
					continue;
				case -102:
					// Silent end of the chain; no later stage runs.
					return;
				default:
					step = mxpunn.ragjyl(83);
					continue;
				}
				break;
			}
			// Forwards after the hash loop breaks normally.
			mxpugm.urvqds(seed, licenseKey, product);
		}
	}

	internal static class mxpugm
	{
		internal static void urvqds(ulong seed, string? licenseKey, mxpumu product)
		{
			int hash = default;
			seed %= (ulong)mxpuot.jvjini(448);
			// The start state here comes from IronXL.Options.LoadingOptions.lmiwxi, and the
			// default branch reloads the same value, so a reset always returns to it.
			int state = IronXL.Options.LoadingOptions.lmiwxi(66);
			while (true)
			{
				state ^= mxpuot.jvjini(1097);
				switch (state)
				{
				case -110:
					state = -5;
					continue;
				case -109:
					if (seed % (ulong)mxpuot.jvjini(450) >= (ulong)mxpuot.jvjini(11))
					{
						break;
					}
					state = -4;
					continue;
				case -108:
					// Seeds at or above this table threshold jump directly to mxpugn.mdfgan.
					if (seed >= (ulong)mxpuot.jvjini(449))
					{
						mxpugn.mdfgan(seed, licenseKey, product);
						return;
					}
					state = mxpude.exucvn(49);
					continue;
				case -107:
					// Alters the seed before the remainder is taken below.
					seed ^= (ulong)mxpuot.jvjini(451);
					break;
				default:
					state = IronXL.Options.LoadingOptions.lmiwxi(66);
					continue;
				}
				break;
			}
			ulong remainder = seed % (ulong)mxpuot.jvjini(452);
			int step = mxpuot.jvjini(748);
			while (true)
			{
				step ^= mxpuot.jvjini(1102);
				switch (step)
				{
				case 105:
					if (Enumerable.Count(Enumerable.ToArray(hash + mxpuos.jvjinf(30699))) >= mxpuot.jvjini(6))
					{
						break;
					}
					step = 24;
					continue;
				case 106:
					hash = remainder.ToString(mxpuos.jvjinf(30621)).GetHashCode();
					step = 29;
					continue;
				case 107:
					step = 31;
					continue;
				case 108:
					// Ends the chain without reaching mxpugn.mdfgan.
					return;
				default:
					step = mxpuot.jvjini(748);
					continue;
				}
				break;
			}
			// Normal forward after the length test breaks the loop.
			mxpugn.mdfgan(seed, licenseKey, product);
		}
	}

	internal static class mxpugn
	{
		internal static void mdfgan(ulong seed, string? licenseKey, mxpumu product)
		{
			int hash = default;
			// Same reduction pattern; a zero table entry would throw and be caught only at the
			// public entry.
			seed %= (ulong)mxpuot.jvjini(453);
			int state = mxpude.exucvn(54);
			while (true)
			{
				state ^= mxpuot.jvjini(1103);
				switch (state)
				{
				case -110:
					state = -2;
					continue;
				case -109:
					if (seed % (ulong)mxpuot.jvjini(455) >= (ulong)mxpuot.jvjini(23))
					{
						break;
					}
					state = mxpude.exucvn(50);
					continue;
				case -108:
					// The early forward to mxpugo.ioukhy when the reduced seed is large enough.
					if (seed >= (ulong)mxpuot.jvjini(454))
					{
						mxpugo.ioukhy(seed, licenseKey, product);
						return;
					}
					state = -1;
					continue;
				case -107:
					// XOR path; the only change to the seed in this stage.
					seed ^= (ulong)mxpuot.jvjini(456);
					break;
				default:
					state = mxpude.exucvn(54);
					continue;
				}
				break;
			}
			ulong remainder = seed % (ulong)mxpuot.jvjini(457);
			int step = mxpuot.jvjini(111);
			while (true)
			{
				step ^= mxpuot.jvjini(990);
				switch (step)
				{
				case 103:
					step = 22;
					continue;
				case 104:
					if (Enumerable.Count(Enumerable.ToArray(hash + mxpuos.jvjinf(30602))) >= mxpuot.jvjini(6))
					{
						break;
					}
					step = 27;
					continue;
				case 105:
					hash = remainder.ToString(mxpuos.jvjinf(30642)).GetHashCode();
					// The next step value is taken from the table rather than a literal, so it
					// only lands on a case after the XOR in the next pass.
					step = mxpuot.jvjini(524);
					continue;
				case 106:
					// Stops the chain at this stage.
					return;
				default:
					step = mxpuot.jvjini(111);
					continue;
				}
				break;
			}
			// Passes control on to mxpugo.ioukhy.
			mxpugo.ioukhy(seed, licenseKey, product);
		}
	}

	internal static class mxpugo
	{
		internal static void ioukhy(ulong seed, string? licenseKey, mxpumu product)
		{
			int hash = default;
			seed %= (ulong)mxpuot.jvjini(458);
			// Takes its start state from mxpunh.ejbgxv; the default branch resets to the same
			// call.
			int state = mxpunh.ejbgxv(58);
			while (true)
			{
				state ^= mxpuot.jvjini(1097);
				switch (state)
				{
				case -111:
					if (seed % (ulong)mxpuot.jvjini(460) >= (ulong)mxpuot.jvjini(8))
					{
						break;
					}
					state = -3;
					continue;
				case -110:
					// Early forward to mxpugp.dplaki.
					if (seed >= (ulong)mxpuot.jvjini(459))
					{
						mxpugp.dplaki(seed, licenseKey, product);
						return;
					}
					state = mxpude.exucvn(54);
					continue;
				case -109:
					state = -6;
					continue;
				case -108:
					// Modifies the seed, then leaves the first loop.
					seed ^= (ulong)mxpuot.jvjini(461);
					break;
				default:
					state = mxpunh.ejbgxv(58);
					continue;
				}
				break;
			}
			ulong remainder = seed % (ulong)mxpuot.jvjini(462);
			int step = mxpuot.jvjini(748);
			while (true)
			{
				step ^= mxpuot.jvjini(272);
				switch (step)
				{
				case 115:
					hash = remainder.ToString(mxpuos.jvjinf(30632)).GetHashCode();
					step = 25;
					continue;
				case 116:
					if (Enumerable.Count(Enumerable.ToArray(hash + mxpuos.jvjinf(30634))) >= mxpuot.jvjini(6))
					{
						break;
					}
					step = 27;
					continue;
				case 117:
					step = mxpuot.jvjini(111);
					continue;
				case 118:
					// Stops the chain here.
					return;
				default:
					step = mxpuot.jvjini(748);
					continue;
				}
				break;
			}
			// Normal forward to mxpugp.dplaki.
			mxpugp.dplaki(seed, licenseKey, product);
		}
	}

	internal static class mxpugp
	{
		internal static void dplaki(ulong seed, string? licenseKey, mxpumu product)
		{
			int hash = default;
			seed %= (ulong)mxpuot.jvjini(463);
			// Start and reset state both come from mxpunn.ragjyl(97).
			int state = mxpunn.ragjyl(97);
			while (true)
			{
				state ^= mxpuot.jvjini(964);
				switch (state)
				{
				case -112:
					if (seed % (ulong)mxpuot.jvjini(465) >= (ulong)mxpuot.jvjini(7))
					{
						break;
					}
					state = -3;
					continue;
				case -111:
					// Seeds at or above the threshold skip directly to mxpugq.ksplof.
					if (seed >= (ulong)mxpuot.jvjini(464))
					{
						mxpugq.ksplof(seed, licenseKey, product);
						return;
					}
					state = -2;
					continue;
				case -110:
					state = mxpude.exucvn(46);
					continue;
				case -109:
					// Applies the XOR before the remainder below is taken.
					seed ^= (ulong)mxpuot.jvjini(466);
					break;
				default:
					state = mxpunn.ragjyl(97);
					continue;
				}
				break;
			}
			ulong remainder = seed % (ulong)mxpuot.jvjini(467);
			int step = mxpude.exucvn(51);
			while (true)
			{
				step ^= mxpuot.jvjini(32);
				switch (step)
				{
				case -109:
					step = mxpunn.ragjyl(87);
					continue;
				case -108:
					hash = remainder.ToString(mxpuos.jvjinf(30543)).GetHashCode();
					step = -15;
					continue;
				case -107:
					if (Enumerable.Count(Enumerable.ToArray(hash + mxpuos.jvjinf(30537))) >= mxpuot.jvjini(6))
					{
						break;
					}
					step = -14;
					continue;
				case -106:
					// Ends the chain without calling mxpugq.ksplof.
					return;
				default:
					step = mxpude.exucvn(51);
					continue;
				}
				break;
			}
			// Forwards to the last intermediate stage.
			mxpugq.ksplof(seed, licenseKey, product);
		}
	}

	internal static class mxpugq
	{
		internal static void ksplof(ulong seed, string? licenseKey, mxpumu product)
		{
			int hash = default;
			seed %= (ulong)mxpuot.jvjini(468);
			// Start and reset state are the same table value, so an unmatched dispatch replays the
			// first pass.
			int state = mxpuot.jvjini(74);
			while (true)
			{
				state ^= mxpuot.jvjini(1026);
				switch (state)
				{
				case 109:
					if (seed % (ulong)mxpuot.jvjini(470) >= (ulong)mxpuot.jvjini(23))
					{
						break;
					}
					// A failed remainder test stores a table-derived state instead of a literal.
					state = mxpuot.jvjini(0);
					continue;
				case 110:
					state = 30;
					continue;
				case 111:
					// Early forward to mxpugr.oxbbjx, the stage that performs the comparison.
					if (seed >= (ulong)mxpuot.jvjini(469))
					{
						mxpugr.oxbbjx(seed, licenseKey, product);
						return;
					}
					state = 29;
					continue;
				case 112:
					// Last possible seed change before the final stage.
					seed ^= (ulong)mxpuot.jvjini(471);
					break;
				default:
					state = mxpuot.jvjini(74);
					continue;
				}
				break;
			}
			ulong remainder = seed % (ulong)mxpuot.jvjini(472);
			int step = mxpuot.jvjini(33);
			while (true)
			{
				step ^= mxpuot.jvjini(1097);
				switch (step)
				{
				case 100:
					if (Enumerable.Count(Enumerable.ToArray(hash + mxpuos.jvjinf(30392))) >= mxpuot.jvjini(6))
					{
						break;
					}
					step = 14;
					continue;
				case 101:
					step = 12;
					continue;
				case 102:
					hash = remainder.ToString(mxpuos.jvjinf(30369)).GetHashCode();
					step = 13;
					continue;
				case 103:
					// Returning here means the final comparison in mxpugr never runs for this
					// call.
					return;
				default:
					step = mxpuot.jvjini(33);
					continue;
				}
				break;
			}
			// Hands the seed to the comparison stage.
			mxpugr.oxbbjx(seed, licenseKey, product);
		}
	}

	internal static class mxpugr
	{
		/// <summary>
		/// Shared across all calls. It is only ever set, never cleared, in this method, so once it
		/// becomes true the comparison below is skipped on later calls.
		/// </summary>
		internal static bool licenseVerified;

		/// <summary>
		/// Final stage of the void chain: builds a string from the seed and key, compares it with a
		/// formatted seed, and falls back to mxpumc.vtbqde while the flag stays false.
		/// </summary>
		internal static void oxbbjx(ulong seed, string? licenseKey, mxpumu product)
		{
			// Adds the current local millisecond, 0 to 999, so the same input can produce a
			// different seed on each call; for example, 1000 at millisecond 250 becomes 1250.
			seed += unchecked((ulong)System.DateTime.Now.Millisecond);
			// Concatenation turns the seed into decimal text and a null key into an empty string,
			// so a null key does not throw here.
			string text = seed + mxpuos.jvjinf(30378) + licenseKey + mxpuos.jvjinf(30292);
			if (!licenseVerified)
			{
				// A true result requires the seed's text followed by the table strings and the key
				// to equal the seed formatted with the table format string.
				licenseVerified = text == seed.ToString(mxpuos.jvjinf(30303));
			}
			// Checked again because the comparison above may have just set the flag.
			if (!licenseVerified)
			{
				// Runs on every call for as long as the flag stays false, including calls after
				// the comparison has already failed.
				mxpumc.vtbqde(licenseKey, product);
			}
		}
	}

	/// <summary>
	/// Public entry point of the bool chain.
	/// </summary>
	internal static class mxpugs
	{
		/// <summary>
		/// Returns whatever the bool chain produces. Any exception from any stage surfaces as a
		/// LicensingException instead of its own type.
		/// </summary>
		public static bool yhsqed(string? licenseKey, mxpumu product)
		{
			try
			{
				// The starting seed is a table value; each stage reduces it further with its own
				// modulus.
				ulong seed = (ulong)mxpuot.jvjini(473);
				return mxpugt.aqhxwx(seed, licenseKey, product);
			}
			catch (Exception ex)
			{
				// The message is trimmed, and a null message becomes an empty string, so the
				// LicensingException always receives non-null text.
				throw new IronSoftware.Exceptions.LicensingException(product, ((ex.Message != null) ? ex.Message : "").Trim());
			}
		}
	}

	/// <summary>
	/// First stage of the bool chain.
	/// </summary>
	internal static class mxpugt
	{
		/// <summary>
		/// Forwards directly to mxpugu.vtqrej when the reduced seed is not below the threshold.
		/// Otherwise a nested state machine either forwards or returns a table-derived bool.
		/// </summary>
		internal static bool aqhxwx(ulong seed, string? licenseKey, mxpumu product)
		{
			// Stays null until the remainder is formatted. In C#, null plus a string yields just
			// that string, so an earlier length test counts only the suffix.
			string? text = default;
			seed %= (ulong)mxpuot.jvjini(474);
			// The decimal cast allows the unsigned seed to be compared exactly with a signed int;
			// a negative table value makes the test false, and the seed is forwarded without the
			// XOR.
			if ((decimal)seed < mxpuot.jvjini(475))
			{
				// The XOR applies only when this inner remainder is below the table limit; either
				// way the seed continues into the loop.
				if (seed % (ulong)mxpuot.jvjini(48) < (ulong)mxpuot.jvjini(476))
				{
					seed ^= (ulong)mxpuot.jvjini(477);
				}
				ulong remainder = seed % (ulong)mxpuot.jvjini(478);
				int step = mxpunn.ragjyl(84);
				int state = 6;
				// The outer state chooses between dispatching on step (113), resetting both values
				// (114), redirecting (115) and XORing step (116). After any break the end of the
				// body reloads state from the table.
				while (true)
				{
					state ^= mxpuot.jvjini(1104);
					switch (state)
					{
					case 113:
						// Raw step values set inside this switch are XORed with a table key after
						// it, so each literal is not by itself the next case value.
						switch (step)
						{
						case -116:
							if (Enumerable.Count(Enumerable.ToArray(text + mxpuos.jvjinf(30272))) >= mxpuot.jvjini(6))
							{
								return mxpugu.vtqrej(seed, licenseKey, product);
							}
							step = -29;
							break;
						case -115:
							step = IronXL.Options.LoadingOptions.lmiwxi(70);
							break;
						case -114:
							text = remainder.ToString(mxpuos.jvjinf(30322));
							step = -32;
							break;
						case -113:
							// Ends the whole bool chain with a table-derived result; later stages
							// are not called.
							return mxpuot.jvjini(0) != 0;
						default:
							// Unmatched step values set state and continue, which skips the step
							// XOR below.
							state = 0;
							continue;
						}
						// Runs after every inner case that breaks, before state is reloaded.
						step ^= mxpuot.jvjini(1103);
						break;
					case 114:
						step = mxpunn.ragjyl(84);
						state = 6;
						continue;
					case 115:
						state = 1;
						continue;
					case 116:
						step ^= mxpuot.jvjini(1103);
						break;
					}
					state = mxpuot.jvjini(6);
				}
			}
			return mxpugu.vtqrej(seed, licenseKey, product);
		}
	}

	/// <summary>
	/// Second stage of the bool chain, built like mxpugt with its own table indices and XOR key.
	/// </summary>
	internal static class mxpugu
	{
		internal static bool vtqrej(ulong seed, string? licenseKey, mxpumu product)
		{
			string? text = default;
			seed %= (ulong)mxpuot.jvjini(479);
			// Below the threshold, the nested machine runs; otherwise the seed goes straight to
			// mxpugv.qvidgx.
			if ((decimal)seed < mxpuot.jvjini(33))
			{
				if (seed % (ulong)mxpuot.jvjini(480) < (ulong)mxpuot.jvjini(481))
				{
					seed ^= (ulong)mxpuot.jvjini(482);
				}
				ulong remainder = seed % (ulong)mxpuot.jvjini(483);
				int step = mxpunn.ragjyl(84);
				int state = mxpude.exucvn(52);
				while (true)
				{
					state ^= mxpuot.jvjini(1026);
					switch (state)
					{
					case -110:
						switch (step)
						{
						case -116:
							// The length test decides between forwarding to mxpugv.qvidgx and
							// another pass through the dispatcher.
							if (Enumerable.Count(Enumerable.ToArray(text + mxpuos.jvjinf(30311))) >= mxpuot.jvjini(6))
							{
								return mxpugv.qvidgx(seed, licenseKey, product);
							}
							step = -32;
							break;
						case -115:
							text = remainder.ToString(mxpuos.jvjinf(30224));
							step = mxpude.exucvn(48);
							break;
						case -114:
							step = -31;
							break;
						case -113:
							// Returns a table-derived bool, ending the chain at this stage.
							return mxpuot.jvjini(0) != 0;
						default:
							state = -28;
							continue;
						}
						step ^= mxpuot.jvjini(1071);
						break;
					case -109:
						state = -29;
						continue;
					case -108:
						step = mxpunn.ragjyl(84);
						state = mxpude.exucvn(52);
						continue;
					case -107:
						step ^= mxpuot.jvjini(1071);
						break;
					}
					state = mxpunn.ragjyl(84);
				}
			}
			// Reached when the threshold test fails.
			return mxpugv.qvidgx(seed, licenseKey, product);
		}
	}

	/// <summary>
	/// Third stage of the bool chain.
	/// </summary>
	internal static class mxpugv
	{
		internal static bool qvidgx(ulong seed, string? licenseKey, mxpumu product)
		{
			string? text = default;
			seed %= (ulong)mxpuot.jvjini(484);
			// A reduced seed below the threshold enters the state machine; any other seed is
			// forwarded unchanged.
			if ((decimal)seed < mxpuot.jvjini(32))
			{
				if (seed % (ulong)mxpuot.jvjini(485) < (ulong)mxpuot.jvjini(257))
				{
					seed ^= (ulong)mxpuot.jvjini(486);
				}
				ulong remainder = seed % (ulong)mxpuot.jvjini(487);
				int step = mxpude.exucvn(54);
				int state = -2;
				while (true)
				{
					state ^= mxpuot.jvjini(568);
					switch (state)
					{
					case -106:
						switch (step)
						{
						case -106:
							step = -7;
							break;
						case -105:
							text = remainder.ToString(mxpuos.jvjinf(30234));
							step = -9;
							break;
						case -104:
							if (Enumerable.Count(Enumerable.ToArray(text + mxpuos.jvjinf(30212))) >= mxpuot.jvjini(6))
							{
								return mxpugw.irqlkj(seed, licenseKey, product);
							}
							step = -10;
							break;
						case -103:
							// Returns early with the table-derived bool.
							return mxpuot.jvjini(0) != 0;
						default:
							state = -16;
							continue;
						}
						step ^= mxpuot.jvjini(1071);
						break;
					case -105:
						step = mxpude.exucvn(54);
						state = -2;
						continue;
					case -104:
						state = mxpunn.ragjyl(97);
						continue;
					case -103:
						step ^= mxpuot.jvjini(1071);
						break;
					}
					state = mxpude.exucvn(42);
				}
			}
			// Direct forward to mxpugw.irqlkj.
			return mxpugw.irqlkj(seed, licenseKey, product);
		}
	}

	/// <summary>
	/// Fourth stage of the bool chain.
	/// </summary>
	internal static class mxpugw
	{
		internal static bool irqlkj(ulong seed, string? licenseKey, mxpumu product)
		{
			string? text = default;
			seed %= (ulong)mxpuot.jvjini(488);
			if ((decimal)seed < mxpuot.jvjini(489))
			{
				if (seed % (ulong)mxpuot.jvjini(490) < (ulong)mxpuot.jvjini(26))
				{
					seed ^= (ulong)mxpuot.jvjini(491);
				}
				ulong remainder = seed % (ulong)mxpuot.jvjini(492);
				// Start step and reset step both come from mxpudc.jldwvn, but with different
				// indices in case -100 and case 104.
				int step = mxpudc.jldwvn(45);
				int state = 0;
				while (true)
				{
					state ^= mxpuot.jvjini(1097);
					switch (state)
					{
					case 102:
						switch (step)
						{
						case -101:
							if (Enumerable.Count(Enumerable.ToArray(text + mxpuos.jvjinf(30264))) >= mxpuot.jvjini(6))
							{
								return mxpugx.tsdbbj(seed, licenseKey, product);
							}
							step = -15;
							break;
						case -100:
							step = mxpudc.jldwvn(37);
							break;
						case -99:
							text = remainder.ToString(mxpuos.jvjinf(30677));
							step = -12;
							break;
						case -98:
							// Ends the bool chain here.
							return mxpuot.jvjini(0) != 0;
						default:
							state = 1;
							continue;
						}
						step ^= mxpuot.jvjini(1071);
						break;
					case 103:
						state = mxpuot.jvjini(36);
						continue;
					case 104:
						step = mxpudc.jldwvn(45);
						state = 0;
						continue;
					case 105:
						step ^= mxpuot.jvjini(1071);
						break;
					}
					state = mxpuot.jvjini(33);
				}
			}
			// Forwards to mxpugx.tsdbbj.
			return mxpugx.tsdbbj(seed, licenseKey, product);
		}
	}

	/// <summary>
	/// Fifth stage of the bool chain.
	/// </summary>
	internal static class mxpugx
	{
		internal static bool tsdbbj(ulong seed, string? licenseKey, mxpumu product)
		{
			string? text = default;
			seed %= (ulong)mxpuot.jvjini(493);
			if ((decimal)seed < mxpuot.jvjini(494))
			{
				if (seed % (ulong)mxpuot.jvjini(495) < (ulong)mxpuot.jvjini(29))
				{
					seed ^= (ulong)mxpuot.jvjini(496);
				}
				ulong remainder = seed % (ulong)mxpuot.jvjini(497);
				// Start and reset step both come from IronXL.Options.LoadingOptions.lmiwxi(86).
				int step = IronXL.Options.LoadingOptions.lmiwxi(86);
				int state = 3;
				while (true)
				{
					state ^= mxpuot.jvjini(1098);
					switch (state)
					{
					case 104:
						switch (step)
						{
						case -108:
							if (Enumerable.Count(Enumerable.ToArray(text + mxpuos.jvjinf(30681))) >= mxpuot.jvjini(6))
							{
								return mxpugy.slouni(seed, licenseKey, product);
							}
							step = mxpunn.ragjyl(84);
							break;
						case -107:
							text = remainder.ToString(mxpuos.jvjinf(30666));
							step = -31;
							break;
						case -106:
							step = -29;
							break;
						case -105:
							// Returns a table-derived bool without calling mxpugy.slouni.
							return mxpuot.jvjini(0) != 0;
						default:
							state = mxpuot.jvjini(5);
							continue;
						}
						step ^= mxpuot.jvjini(475);
						break;
					case 105:
						state = 1;
						continue;
					case 106:
						step = IronXL.Options.LoadingOptions.lmiwxi(86);
						state = 3;
						continue;
					case 107:
						step ^= mxpuot.jvjini(475);
						break;
					}
					state = mxpuot.jvjini(0);
				}
			}
			// Forwarded when the reduced seed is at or above the threshold.
			return mxpugy.slouni(seed, licenseKey, product);
		}
	}

	/// <summary>
	/// Last stage shown in the bool chain.
	/// </summary>
	internal static class mxpugy
	{
		internal static bool slouni(ulong seed, string? licenseKey, mxpumu product)
		{
			string? text = default;
			seed %= (ulong)mxpuot.jvjini(498);
			// Only a reduced seed below this table threshold runs the state machine.
			if ((decimal)seed < mxpuot.jvjini(46))
			{
				if (seed % (ulong)mxpuot.jvjini(499) < (ulong)mxpuot.jvjini(48))
				{
					seed ^= (ulong)mxpuot.jvjini(500);
				}
				ulong remainder = seed % (ulong)mxpuot.jvjini(501);
				int step = mxpuot.jvjini(524);
				// Starts from the literal -26, and case -116 resets to the same value, so a reset
				// replays the first pass.
				int state = -26;
				while (true)
				{
					state ^= mxpuot.jvjini(1097);
					switch (state)
					{
					case -116:
						step = mxpuot.jvjini(524);
						state = -26;
						continue;
					case -115:
						state = -28;
						continue;
					case -114:
						switch (step)
						{
						case 114:
							// A long enough string forwards to mxpugz.blbhno; otherwise step is
							// changed and the dispatch repeats.
							if (Enumerable.Count(Enumerable.ToArray(text + mxpuos.jvjinf(30718))) >= mxpuot.jvjini(6))
							{
								return mxpugz.blbhno(seed, licenseKey, product);
							}
							step = 24;
							break;
						case 115:
							step = mxpuot.jvjini(748);
							break;
						case 116:
							text = remainder.ToString(mxpuos.jvjinf(30611));
							step = 31;
							break;
						case 117:
							// Ends the chain with the table-derived result.
							return mxpuot.jvjini(0) != 0;
						default:
							state = -27;
							continue;
						}
						step ^= mxpuot.jvjini(272);
						break;
					case -113:
						step ^= mxpuot.jvjini(272);
						break;
					}
					state = mxpude.exucvn(55);
				}
			}
			// Hands the reduced and possibly XOR-modified seed to mxpugz.blbhno.
			return mxpugz.blbhno(seed, licenseKey, product);
		}
	}
}
