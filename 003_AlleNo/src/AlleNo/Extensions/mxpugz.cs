/*
 * Thirteen static methods form a chain: each takes a ulong key, an optional string and an mxpumu
 * object, and passes them to the next method, with the last one handing off to mxpuhm.wkspcw. Each
 * method first reduces the key modulo a value from mxpuot.jvjini. If the reduced key is not below
 * a threshold from the same source, the method forwards it at once. Otherwise it may XOR the key
 * and take a further remainder, then run a loop steered by two ints, state and step, which are
 * XORed with table values and routed through nested switches. That loop ends only by returning
 * jvjini(0) != 0 or by forwarding the key; text and data are passed along unchanged and never read
 * here.
 */
#nullable enable

namespace AlleNo.Extensions
{
	/// <summary>
	/// First link of the chain. Every later step receives a key that has already been reduced
	/// modulo jvjini(502) here, and on one branch XORed, so no later step sees the value passed
	/// into this method.
	/// </summary>
	internal static class VerificationStep01
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			// formatted stays null until an inner case assigns it. string.Concat treats null as
			// empty, so a length check reached before that assignment measures only the suffix.
			string? formatted = null;
			// The int from the table is cast through long to ulong, so a negative value
			// sign-extends. For example, -1 becomes 18446744073709551615 and the modulo then
			// leaves the key unchanged. A zero value would make the modulo throw
			// DivideByZeroException.
			key %= (ulong)(long)mxpuot.jvjini(502);
			// The comparison is done in decimal so that the unsigned key and the signed int
			// threshold compare exactly. With a negative threshold no key enters the block, and
			// the key goes straight to the next step.
			if ((decimal)key < new decimal(mxpuot.jvjini(503)))
			{
				// This test on a second remainder decides whether the key is XORed, which changes
				// both the remainder below and the key forwarded from this method.
				if (key % (ulong)(long)mxpuot.jvjini(504) < (ulong)(long)mxpuot.jvjini(29))
				{
					// XOR with an int cast to ulong; a negative value sign-extends, so the top 32
					// bits of the key are flipped as well.
					key ^= (ulong)mxpuot.jvjini(505);
				}
				// remainder is computed once from the possibly XORed key and is used only when an
				// inner case formats it.
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(506);
				// The outer switch never sees these starting values directly, because state is
				// XORed at the top of each pass before dispatch.
				int step = mxpunn.ragjyl(97);
				int state = mxpude.exucvn(51);
				// The loop has no exit condition of its own; it is left only through a return
				// inside the inner switch.
				while (true)
				{
					state ^= mxpuot.jvjini(32);
					switch (state)
					{
					// Reloads both counters with their starting values, sending the loop back to
					// where it began.
					case -111:
						step = mxpunn.ragjyl(97);
						state = mxpude.exucvn(51);
						continue;
					// This is the only outer case that dispatches on step. Each matched inner case
					// either returns, or changes step and drops to the shared tail below.
					case -110:
						switch (step)
						{
						case -103:
							// The format string comes from mxpuos.jvjinf; ulong.ToString throws
							// FormatException if that string is not a valid numeric format.
							formatted = remainder.ToString(mxpuos.jvjinf(30623));
							step = -3;
							break;
						case -102:
							step = -4;
							break;
						case -101:
							// The key is forwarded only when formatted plus a suffix reaches the
							// length from jvjini(6); otherwise step moves on and the loop goes
							// round again.
							if (string.Concat(formatted, mxpuos.jvjinf(30617)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep02.Verify(key, text, data);
							}
							step = mxpude.exucvn(49);
							break;
						case -100:
							// Ends the whole chain here with a boolean taken from table entry 0,
							// without calling any later step.
							return mxpuot.jvjini(0) != 0;
						// An unmatched step sets state to a literal and continues without the
						// tail, so step keeps its value into the next pass.
						default:
							state = -11;
							continue;
						}
						// Shared tail after a matched inner case: step is XORed with a mask and
						// state is reloaded, so the next pass picks an outer case after its own
						// XOR.
						step ^= mxpuot.jvjini(815);
						state = mxpudc.jldwvn(32);
						continue;
					case -109:
						state = -9;
						continue;
					// Applies the same tail without running any inner case.
					case -108:
						step ^= mxpuot.jvjini(815);
						state = mxpudc.jldwvn(32);
						continue;
					default:
						state = mxpudc.jldwvn(32);
						continue;
					}
				}
			}
			// Reached when the reduced key is not below the threshold; this key has only been
			// taken modulo, never XORed.
			return VerificationStep02.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Second link, with the same shape as the first but its own table entries. It forwards to
	/// VerificationStep03 on the early path and on the length-check path.
	/// </summary>
	internal static class VerificationStep02
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			// Reduces a key that the previous step already reduced. If this modulus is larger than
			// the earlier one, for example a key of 40 taken modulo 1000, the value is unchanged.
			key %= (ulong)(long)mxpuot.jvjini(507);
			if ((decimal)key < new decimal(mxpuot.jvjini(508)))
			{
				if (key % (ulong)(long)mxpuot.jvjini(509) < (ulong)(long)mxpuot.jvjini(510))
				{
					key ^= (ulong)mxpuot.jvjini(511);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(512);
				int step = mxpunn.ragjyl(87);
				// The starting state is a literal here, but it is still XORed with jvjini(475)
				// before the first dispatch.
				int state = 2;
				while (true)
				{
					state ^= mxpuot.jvjini(475);
					switch (state)
					{
					case 116:
						state = mxpuot.jvjini(1);
						continue;
					case 117:
						switch (step)
						{
						case -111:
							// If case -109 has not run yet, formatted is null, and only the suffix
							// length counts toward the threshold.
							if (string.Concat(formatted, mxpuos.jvjinf(30652)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep03.Verify(key, text, data);
							}
							step = -16;
							break;
						case -110:
							step = -10;
							break;
						case -109:
							formatted = remainder.ToString(mxpuos.jvjinf(30638));
							step = -11;
							break;
						case -108:
							return mxpuot.jvjini(0) != 0;
						default:
							// Unmatched steps set state to the literal 3 and skip the step XOR.
							state = 3;
							continue;
						}
						// The step mask here is jvjini(32), the same entry that the first step
						// uses as its state mask.
						step ^= mxpuot.jvjini(32);
						state = mxpuot.jvjini(0);
						continue;
					case 118:
						step = mxpunn.ragjyl(87);
						state = 2;
						continue;
					case 119:
						step ^= mxpuot.jvjini(32);
						state = mxpuot.jvjini(0);
						continue;
					default:
						state = mxpuot.jvjini(0);
						continue;
					}
				}
			}
			return VerificationStep03.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Third link; its starting step comes from mxpude.exucvn(51), the call that seeds state in the
	/// first step.
	/// </summary>
	internal static class VerificationStep03
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(513);
			if ((decimal)key < new decimal(mxpuot.jvjini(514)))
			{
				// The divisor for this inner test is jvjini(199), not an entry from the run that
				// the neighbouring lines use.
				if (key % (ulong)(long)mxpuot.jvjini(199) < (ulong)(long)mxpuot.jvjini(515))
				{
					key ^= (ulong)mxpuot.jvjini(516);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(517);
				int step = mxpude.exucvn(51);
				int state = 25;
				while (true)
				{
					state ^= mxpuot.jvjini(1097);
					switch (state)
					{
					case 109:
						state = mxpuot.jvjini(7);
						continue;
					case 110:
						switch (step)
						{
						case -105:
							step = -2;
							break;
						case -104:
							if (string.Concat(formatted, mxpuos.jvjinf(30547)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep04.Verify(key, text, data);
							}
							step = -13;
							break;
						case -103:
							formatted = remainder.ToString(mxpuos.jvjinf(30541));
							// After formatting, step is loaded from mxpude.exucvn(42) rather than
							// a literal, and it is XORed in the tail before the next dispatch.
							step = mxpude.exucvn(42);
							break;
						case -102:
							return mxpuot.jvjini(0) != 0;
						default:
							state = 6;
							continue;
						}
						step ^= mxpuot.jvjini(1097);
						state = mxpuot.jvjini(23);
						continue;
					case 111:
						step = mxpude.exucvn(51);
						state = 25;
						continue;
					case 112:
						step ^= mxpuot.jvjini(1097);
						state = mxpuot.jvjini(23);
						continue;
					default:
						state = mxpuot.jvjini(23);
						continue;
					}
				}
			}
			return VerificationStep04.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Fourth link; some of its state values come from IronXL.Options.LoadingOptions.lmiwxi, so
	/// this step also depends on that method.
	/// </summary>
	internal static class VerificationStep04
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(518);
			if ((decimal)key < new decimal(mxpuot.jvjini(519)))
			{
				if (key % (ulong)(long)mxpuot.jvjini(520) < (ulong)(long)mxpuot.jvjini(521))
				{
					key ^= (ulong)mxpuot.jvjini(522);
				}
				// The remainder divisor is jvjini(503), the same entry that the first step uses as
				// its threshold.
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(503);
				int step = mxpunn.ragjyl(87);
				int state = -26;
				while (true)
				{
					// State is XORed with jvjini(1104), while the tail XORs step with
					// jvjini(1071), so the two counters are masked with different values.
					state ^= mxpuot.jvjini(1104);
					switch (state)
					{
					case -111:
						step = mxpunn.ragjyl(87);
						state = -26;
						continue;
					case -110:
						// This case moves to a state from lmiwxi(86); every other reload in this
						// method uses lmiwxi(70).
						state = IronXL.Options.LoadingOptions.lmiwxi(86);
						continue;
					case -109:
						switch (step)
						{
						case -106:
							step = -7;
							break;
						case -105:
							if (string.Concat(formatted, mxpuos.jvjinf(30582)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep05.Verify(key, text, data);
							}
							step = -10;
							break;
						case -104:
							formatted = remainder.ToString(mxpuos.jvjinf(30563));
							step = mxpude.exucvn(54);
							break;
						case -103:
							return mxpuot.jvjini(0) != 0;
						default:
							state = -29;
							continue;
						}
						step ^= mxpuot.jvjini(1071);
						state = IronXL.Options.LoadingOptions.lmiwxi(70);
						continue;
					case -108:
						step ^= mxpuot.jvjini(1071);
						state = IronXL.Options.LoadingOptions.lmiwxi(70);
						continue;
					default:
						state = IronXL.Options.LoadingOptions.lmiwxi(70);
						continue;
					}
				}
			}
			return VerificationStep05.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Fifth link; its inner switch matches positive step values, whereas the first four steps
	/// match negative ones.
	/// </summary>
	internal static class VerificationStep05
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(523);
			if ((decimal)key < new decimal(mxpuot.jvjini(37)))
			{
				if (key % (ulong)(long)mxpuot.jvjini(524) < (ulong)(long)mxpuot.jvjini(525))
				{
					key ^= (ulong)mxpuot.jvjini(526);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(527);
				// step starts from jvjini(0), the same entry whose comparison with zero becomes
				// the return value in case 118.
				int step = mxpuot.jvjini(0);
				int state = -11;
				while (true)
				{
					state ^= mxpuot.jvjini(815);
					switch (state)
					{
					case -112:
						switch (step)
						{
						case 115:
							step = mxpuot.jvjini(23);
							break;
						case 116:
							formatted = remainder.ToString(mxpuos.jvjinf(30489));
							step = 1;
							break;
						case 117:
							if (string.Concat(formatted, mxpuos.jvjinf(30491)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep06.Verify(key, text, data);
							}
							step = 2;
							break;
						case 118:
							return mxpuot.jvjini(0) != 0;
						default:
							state = -9;
							continue;
						}
						step ^= mxpuot.jvjini(1102);
						state = mxpudc.jldwvn(32);
						continue;
					case -111:
						step = mxpuot.jvjini(0);
						state = -11;
						continue;
					case -110:
						// This case reloads state from jldwvn(34); every other reload here uses
						// jldwvn(32).
						state = mxpudc.jldwvn(34);
						continue;
					case -109:
						step ^= mxpuot.jvjini(1102);
						state = mxpudc.jldwvn(32);
						continue;
					default:
						state = mxpudc.jldwvn(32);
						continue;
					}
				}
			}
			return VerificationStep06.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Sixth link; it seeds state from mxpucw.coppco(111) and reloads it from mxpunn.ragjyl(80).
	/// </summary>
	internal static class VerificationStep06
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(528);
			if ((decimal)key < new decimal(mxpuot.jvjini(529)))
			{
				// The XOR branch is taken when the inner remainder is below jvjini(7).
				if (key % (ulong)(long)mxpuot.jvjini(530) < (ulong)(long)mxpuot.jvjini(7))
				{
					key ^= (ulong)mxpuot.jvjini(531);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(532);
				int step = mxpuot.jvjini(10);
				int state = mxpucw.coppco(111);
				while (true)
				{
					state ^= mxpuot.jvjini(1096);
					switch (state)
					{
					case -116:
						step = mxpuot.jvjini(10);
						state = mxpucw.coppco(111);
						continue;
					case -115:
						switch (step)
						{
						case 113:
							step = mxpuot.jvjini(41);
							break;
						case 114:
							formatted = remainder.ToString(mxpuos.jvjinf(30499));
							step = 23;
							break;
						case 115:
							if (string.Concat(formatted, mxpuos.jvjinf(30509)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep07.Verify(key, text, data);
							}
							step = 16;
							break;
						case 116:
							return mxpuot.jvjini(0) != 0;
						default:
							// An unmatched step sets state to -23 and leaves step unchanged for
							// the next pass.
							state = -23;
							continue;
						}
						step ^= mxpuot.jvjini(32);
						state = mxpunn.ragjyl(80);
						continue;
					case -114:
						state = -21;
						continue;
					case -113:
						step ^= mxpuot.jvjini(32);
						state = mxpunn.ragjyl(80);
						continue;
					default:
						state = mxpunn.ragjyl(80);
						continue;
					}
				}
			}
			return VerificationStep07.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Seventh link; its threshold is jvjini(10), and state is both seeded and reloaded from
	/// mxpuot.jvjini.
	/// </summary>
	internal static class VerificationStep07
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(533);
			if ((decimal)key < new decimal(mxpuot.jvjini(10)))
			{
				if (key % (ulong)(long)mxpuot.jvjini(534) < (ulong)(long)mxpuot.jvjini(535))
				{
					key ^= (ulong)mxpuot.jvjini(536);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(537);
				int step = mxpuot.jvjini(4);
				int state = mxpuot.jvjini(27);
				while (true)
				{
					state ^= mxpuot.jvjini(1096);
					switch (state)
					{
					case 110:
						state = 11;
						continue;
					case 111:
						switch (step)
						{
						case 114:
							formatted = remainder.ToString(mxpuos.jvjinf(28874));
							// After formatting, step is set to jvjini(0) and then XORed with
							// jvjini(1102) in the tail.
							step = mxpuot.jvjini(0);
							break;
						case 115:
							step = 7;
							break;
						case 116:
							if (string.Concat(formatted, mxpuos.jvjinf(28916)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep08.Verify(key, text, data);
							}
							step = 1;
							break;
						case 117:
							return mxpuot.jvjini(0) != 0;
						default:
							state = 21;
							continue;
						}
						step ^= mxpuot.jvjini(1102);
						state = mxpuot.jvjini(25);
						continue;
					case 112:
						step = mxpuot.jvjini(4);
						state = mxpuot.jvjini(27);
						continue;
					case 113:
						step ^= mxpuot.jvjini(1102);
						state = mxpuot.jvjini(25);
						continue;
					default:
						state = mxpuot.jvjini(25);
						continue;
					}
				}
			}
			return VerificationStep08.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Eighth link; its outer switch lists the reset case before the dispatch case, which does not
	/// change behaviour because case order in a C# switch does not affect matching.
	/// </summary>
	internal static class VerificationStep08
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(538);
			if ((decimal)key < new decimal(mxpuot.jvjini(343)))
			{
				// The inner test divides by jvjini(51) and compares against jvjini(539).
				if (key % (ulong)(long)mxpuot.jvjini(51) < (ulong)(long)mxpuot.jvjini(539))
				{
					key ^= (ulong)mxpuot.jvjini(540);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(541);
				int step = mxpuot.jvjini(4);
				int state = mxpuot.jvjini(524);
				while (true)
				{
					state ^= mxpuot.jvjini(1103);
					switch (state)
					{
					case 114:
						state = 30;
						continue;
					case 115:
						step = mxpuot.jvjini(4);
						state = mxpuot.jvjini(524);
						continue;
					case 116:
						switch (step)
						{
						case 116:
							if (string.Concat(formatted, mxpuos.jvjinf(30573)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep09.Verify(key, text, data);
							}
							step = 4;
							break;
						case 117:
							formatted = remainder.ToString(mxpuos.jvjinf(30495));
							step = 7;
							break;
						case 118:
							step = 5;
							break;
						case 119:
							return mxpuot.jvjini(0) != 0;
						default:
							state = 31;
							continue;
						}
						step ^= mxpuot.jvjini(508);
						state = mxpuot.jvjini(111);
						continue;
					case 117:
						step ^= mxpuot.jvjini(508);
						state = mxpuot.jvjini(111);
						continue;
					default:
						state = mxpuot.jvjini(111);
						continue;
					}
				}
			}
			return VerificationStep09.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Ninth link; state starts at the literal -1 and is XORed with jvjini(815) on each pass.
	/// </summary>
	internal static class VerificationStep09
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(542);
			if ((decimal)key < new decimal(mxpuot.jvjini(27)))
			{
				if (key % (ulong)(long)mxpuot.jvjini(543) < (ulong)(long)mxpuot.jvjini(544))
				{
					key ^= (ulong)mxpuot.jvjini(545);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(546);
				int step = mxpuot.jvjini(23);
				int state = -1;
				while (true)
				{
					state ^= mxpuot.jvjini(815);
					switch (state)
					{
					case -106:
						switch (step)
						{
						case 111:
							formatted = remainder.ToString(mxpuos.jvjinf(30516));
							// After formatting, step is loaded from jvjini(524), the entry the
							// fifth step used as a modulus.
							step = mxpuot.jvjini(524);
							break;
						case 112:
							step = 24;
							break;
						case 113:
							if (string.Concat(formatted, mxpuos.jvjinf(30518)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep10.Verify(key, text, data);
							}
							step = 26;
							break;
						case 114:
							return mxpuot.jvjini(0) != 0;
						default:
							state = -2;
							continue;
						}
						step ^= mxpuot.jvjini(1098);
						state = mxpude.exucvn(51);
						continue;
					case -105:
						state = -15;
						continue;
					case -104:
						step = mxpuot.jvjini(23);
						state = -1;
						continue;
					case -103:
						step ^= mxpuot.jvjini(1098);
						state = mxpude.exucvn(51);
						continue;
					default:
						state = mxpude.exucvn(51);
						continue;
					}
				}
			}
			return VerificationStep10.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Tenth link; its starting step comes from mxpunh.ejbgxv(58).
	/// </summary>
	internal static class VerificationStep10
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(547);
			if ((decimal)key < new decimal(mxpuot.jvjini(42)))
			{
				if (key % (ulong)(long)mxpuot.jvjini(548) < (ulong)(long)mxpuot.jvjini(324))
				{
					key ^= (ulong)mxpuot.jvjini(549);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(550);
				int step = mxpunh.ejbgxv(58);
				int state = 25;
				while (true)
				{
					state ^= mxpuot.jvjini(1026);
					switch (state)
					{
					case 102:
						state = 22;
						continue;
					case 103:
						switch (step)
						{
						case -113:
							// This case takes its next step from lmiwxi(72) in
							// IronXL.Options.LoadingOptions.
							step = IronXL.Options.LoadingOptions.lmiwxi(72);
							break;
						case -112:
							formatted = remainder.ToString(mxpuos.jvjinf(28895));
							step = -6;
							break;
						case -111:
							if (string.Concat(formatted, mxpuos.jvjinf(28889)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep11.Verify(key, text, data);
							}
							step = -7;
							break;
						case -110:
							return mxpuot.jvjini(0) != 0;
						default:
							// Unmatched steps reload state from jvjini(111) rather than setting a
							// literal.
							state = mxpuot.jvjini(111);
							continue;
						}
						step ^= mxpuot.jvjini(1100);
						state = mxpuot.jvjini(1080);
						continue;
					case 104:
						step = mxpunh.ejbgxv(58);
						state = 25;
						continue;
					case 105:
						step ^= mxpuot.jvjini(1100);
						state = mxpuot.jvjini(1080);
						continue;
					default:
						state = mxpuot.jvjini(1080);
						continue;
					}
				}
			}
			return VerificationStep11.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Eleventh link; its state mask is jvjini(272), and the tail reloads state from jvjini(1092).
	/// </summary>
	internal static class VerificationStep11
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(551);
			if ((decimal)key < new decimal(mxpuot.jvjini(35)))
			{
				if (key % (ulong)(long)mxpuot.jvjini(324) < (ulong)(long)mxpuot.jvjini(552))
				{
					key ^= (ulong)mxpuot.jvjini(553);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(554);
				int step = mxpunn.ragjyl(87);
				int state = mxpuot.jvjini(74);
				while (true)
				{
					state ^= mxpuot.jvjini(272);
					switch (state)
					{
					case 111:
						state = 2;
						continue;
					case 112:
						switch (step)
						{
						case -111:
							if (string.Concat(formatted, mxpuos.jvjinf(28903)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep12.Verify(key, text, data);
							}
							step = -16;
							break;
						case -110:
							// step is loaded from mxpudc.jldwvn(32), the call the first step uses
							// to reload state.
							step = mxpudc.jldwvn(32);
							break;
						case -109:
							formatted = remainder.ToString(mxpuos.jvjinf(28817));
							step = -11;
							break;
						case -108:
							return mxpuot.jvjini(0) != 0;
						default:
							state = 28;
							continue;
						}
						step ^= mxpuot.jvjini(32);
						state = mxpuot.jvjini(1092);
						continue;
					case 113:
						step = mxpunn.ragjyl(87);
						state = mxpuot.jvjini(74);
						continue;
					case 114:
						step ^= mxpuot.jvjini(32);
						state = mxpuot.jvjini(1092);
						continue;
					default:
						state = mxpuot.jvjini(1092);
						continue;
					}
				}
			}
			return VerificationStep12.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Twelfth link; its outer switch lists the reset case first, and this reset restores step from
	/// jvjini(29) and state to 21.
	/// </summary>
	internal static class VerificationStep12
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(555);
			if ((decimal)key < new decimal(mxpuot.jvjini(106)))
			{
				if (key % (ulong)(long)mxpuot.jvjini(556) < (ulong)(long)mxpuot.jvjini(557))
				{
					key ^= (ulong)mxpuot.jvjini(558);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(559);
				int step = mxpuot.jvjini(29);
				int state = 21;
				while (true)
				{
					state ^= mxpuot.jvjini(1104);
					switch (state)
					{
					case 100:
						step = mxpuot.jvjini(29);
						state = 21;
						continue;
					case 101:
						state = 23;
						continue;
					case 102:
						switch (step)
						{
						case 102:
							if (string.Concat(formatted, mxpuos.jvjinf(28808)).Length >= mxpuot.jvjini(6))
							{
								return VerificationStep13.Verify(key, text, data);
							}
							step = mxpuot.jvjini(23);
							break;
						case 103:
							formatted = remainder.ToString(mxpuos.jvjinf(28836));
							step = 8;
							break;
						case 104:
							step = 6;
							break;
						case 105:
							return mxpuot.jvjini(0) != 0;
						default:
							state = 22;
							continue;
						}
						// The step mask here is jvjini(964); state is reloaded from jvjini(27),
						// the same entry the ninth step uses as its threshold.
						step ^= mxpuot.jvjini(964);
						state = mxpuot.jvjini(27);
						continue;
					case 103:
						step ^= mxpuot.jvjini(964);
						state = mxpuot.jvjini(27);
						continue;
					default:
						state = mxpuot.jvjini(27);
						continue;
					}
				}
			}
			return VerificationStep13.Verify(key, text, data);
		}
	}
	/// <summary>
	/// Last link: it forwards to mxpuhm.wkspcw instead of another VerificationStep, so the chain
	/// continues outside this file.
	/// </summary>
	internal static class VerificationStep13
	{
		internal static bool Verify(ulong key, string? text, mxpumu data)
		{
			string? formatted = null;
			key %= (ulong)(long)mxpuot.jvjini(560);
			if ((decimal)key < new decimal(mxpuot.jvjini(561)))
			{
				if (key % (ulong)(long)mxpuot.jvjini(562) < (ulong)(long)mxpuot.jvjini(563))
				{
					key ^= (ulong)mxpuot.jvjini(564);
				}
				ulong remainder = key % (ulong)(long)mxpuot.jvjini(565);
				int step = mxpuot.jvjini(8);
				int state = 18;
				while (true)
				{
					state ^= mxpuot.jvjini(475);
					switch (state)
					{
					case 100:
						step = mxpuot.jvjini(8);
						state = 18;
						continue;
					case 101:
						switch (step)
						{
						case 114:
							step = 3;
							break;
						case 115:
							if (string.Concat(formatted, mxpuos.jvjinf(28838)).Length >= mxpuot.jvjini(6))
							{
								// Hands off to mxpuhm.wkspcw with the key as reduced, and possibly
								// XORed, by this step.
								return mxpuhm.wkspcw(key, text, data);
							}
							step = mxpuot.jvjini(7);
							break;
						case 116:
							formatted = remainder.ToString(mxpuos.jvjinf(28755));
							step = 2;
							break;
						case 117:
							// As in every step, this return ends the chain without reaching
							// mxpuhm.wkspcw.
							return mxpuot.jvjini(0) != 0;
						default:
							state = 17;
							continue;
						}
						step ^= mxpuot.jvjini(990);
						state = mxpuot.jvjini(37);
						continue;
					case 102:
						state = 19;
						continue;
					case 103:
						step ^= mxpuot.jvjini(990);
						state = mxpuot.jvjini(37);
						continue;
					default:
						state = mxpuot.jvjini(37);
						continue;
					}
				}
			}
			// The early path also ends in mxpuhm.wkspcw, so every path that does not return the
			// table boolean leaves the chain through this method.
			return mxpuhm.wkspcw(key, text, data);
		}
	}
}
