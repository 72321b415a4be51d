/*
 * Defines a chain of generic static classes, pymomh through pymoms, each with one Loop method of
 * the same signature that passes its work on to the next class, ending in a call to
 * pymomt<T>.Loop. Every Loop first reduces pointless_number modulo a value from pymsha.mckicj,
 * then runs two switch-driven loops whose state is XORed with a fixed value on each pass. Either
 * loop may return the next class's result directly. Key, Product and AssemblyBeingLicensed are
 * read nowhere here and are only forwarded unchanged. Message comes either from the next class or
 * from a local string.Format of pointless_number, and T is only carried along under the pymolh and
 * new() constraint.
 */
using System;
using System.Linq;
using System.Reflection;
namespace AlleNo.Extensions;
/// <summary>
/// Entry point of the chain. It accepts pointless_number as given, so any value up to
/// ulong.MaxValue can arrive, and its first step reduces that value before anything else reads it.
/// </summary>
static internal class
	pymomh<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop(
			ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed,
			out string Message)
	{
		// Stays 0 unless the hash step in the second loop runs first. In that case the length test
		// later sees the text "0" (one character) plus the suffix.
		int
			pointless_hash = 0;
		// Assigned up front because an out parameter must be set on every path. On paths that
		// return the boolean without visiting the formatting case, it stays null.
		Message = null;
		// Reduces by the integer from pymsha.mckicj(3442), widened to ulong, so pointless_number
		// ends up below that divisor. A divisor of 0 would throw DivideByZeroException. A negative
		// int widened in an unchecked context becomes huge, for example -1 becomes
		// 18446744073709551615, and most inputs would then pass through unchanged.
		pointless_number %= (ulong)pymsha.mckicj(3442);
		int
			pointless_blub = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(44);
		bool
			pointless_reached = false;
		// First state machine. Each pass XORs pointless_blub with mckicj(672) and dispatches on
		// the result plus 115, so only XORed values -115 to -112 reach a named case. Any other
		// value falls to default, which restores the starting value.
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(672);
			switch (pointless_blub + 115)
			{
				case 0:
					// Leaves the loop with pointless_number untouched when its remainder by
					// mckicj(3444) is at least mckicj(29). Otherwise it moves to the state
					// returned by pracsy(55).
					if (pointless_number % (ulong)pymsha.mckicj(3444) >= (ulong)pymsha.mckicj(29))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(55);
					break;
				case 1:
					pointless_blub = -7;
					break;
				case 2:
					// Because of the earlier modulo, this can only be true when mckicj(3443) is
					// below the mckicj(3442) divisor. If the threshold is at or above the divisor,
					// the reduced number is always smaller.
					if (pointless_number >= (ulong)pymsha.mckicj(3443))
					{
						// Hands off to pymomi with the reduced number. The callee must assign its
						// out parameter, so Message ends up as whatever pymomi sets, and its bool
						// becomes this method's result.
						return pymomi<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = -6;
					break;
				case 3:
					// Flips bits of the reduced number, so the result may exceed the earlier
					// modulo bound again. The next class reduces it again on entry.
					pointless_number ^= (ulong)pymsha.mckicj(3445);
					pointless_reached = true;
					break;
				default:
					pointless_blub = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(44);
					break;
			}
		}
		// This remainder by mckicj(2360) feeds only the hash step and is never written back to
		// pointless_number.
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(2360);
		// Second state machine. It starts from mckicj(0) and XORs with mckicj(653) on each pass;
		// only cases 115 to 119 are named, and default returns to this starting value.
		int
			pointless_switch = pymsha.mckicj(0);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(653);
			switch (pointless_switch)
			{
				// Uses the format string from pymsgz.mckicg(393403) with pointless_number as
				// argument {0}. The text survives only if the loop later ends through the boolean
				// case rather than forwarding.
				case 115:
					Message =
						string.Format(
							pymsgz.mckicg(393403),
							pointless_number);
					pointless_switch = 2;
					break;
				case 116:
					// Formats the remainder with the format string from pymsgz.mckicg(393388) and
					// hashes the resulting string. String hashes are randomized per process on
					// .NET Core and later, so this value can differ between runs there.
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393388)).GetHashCode();
					pointless_switch = 3;
					break;
				case 117:
					pointless_switch = pymsha.mckicj(1);
					break;
				case 118:
					// ToArray().Count() is the character count of the hash digits plus the suffix
					// from pymsgz.mckicg(393390). An int prints as 1 to 11 characters, "0" through
					// "-2147483648". A count below mckicj(5) moves to state 6; any other count
					// forwards to pymomi.
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393390)).ToArray().Count() <
						pymsha.mckicj(5))
					{
						pointless_switch = 6;
						break;
					}
					return pymomi<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 119:
					// Returns true exactly when mckicj(1) is nonzero. Message is then either null
					// or the text from case 115, depending on which states were visited.
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymsha.mckicj(0);
					break;
			}
		}
	}
}
/// <summary>
/// Second link, with the same two-loop shape as pymomh but its own constants. Re-reducing modulo
/// mckicj(3446) on entry bounds any value left large by a previous XOR.
/// </summary>
static internal class
	pymomi<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop(
			ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed,
			out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		// After this line the number is below mckicj(3446). The comparison with mckicj(3447) in
		// case 1 can only succeed when that threshold is smaller than this divisor.
		pointless_number %= (ulong)pymsha.mckicj(3446);
		int
			pointless_blub = pymsha.mckicj(0);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(374);
			// Subtracts 112 here, so the named cases are XORed values 112 to 115. The value 0 from
			// mckicj(0) is the start and the reset.
			switch (pointless_blub - 112)
			{
				case 0:
					pointless_blub = pymsha.mckicj(1);
					break;
				case 1:
					if (pointless_number >= (ulong)pymsha.mckicj(3447))
					{
						return pymomj<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = 2;
					break;
				case 2:
					if (pointless_number % (ulong)pymsha.mckicj(703) >= (ulong)pymsha.mckicj(27))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = 3;
					break;
				case 3:
					// Changes only pointless_number, not the gibberish remainder, which is
					// computed after the loop from whatever value this leaves.
					pointless_number ^= (ulong)pymsha.mckicj(3448);
					pointless_reached = true;
					break;
				default:
					pointless_blub = pymsha.mckicj(0);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(558);
		int
			pointless_switch = pymokz.itlxxq(62);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(333);
			switch (pointless_switch)
			{
				case -119:
					Message =
						string.Format(
							pymsgz.mckicg(393381),
							pointless_number);
					pointless_switch = -11;
					break;
				case -118:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393366)).GetHashCode();
					pointless_switch = -12;
					break;
				case -117:
					pointless_switch = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(50);
					break;
				case -116:
					// Same length rule as in pymomh with the suffix from pymsgz.mckicg(393352). A
					// short count goes to state -15; otherwise the call forwards to pymomj.
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393352)).ToArray().Count() <
						pymsha.mckicj(5))
					{
						pointless_switch = -15;
						break;
					}
					return pymomj<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case -115:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymokz.itlxxq(62);
					break;
			}
		}
	}
}
/// <summary>
/// Third link, reducing modulo mckicj(3449) and forwarding to pymomk. Its first machine starts at
/// mckicj(29) and dispatches on the XORed value minus 121.
/// </summary>
static internal class
	pymomj<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop(
			ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed,
			out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3449);
		int
			pointless_blub = pymsha.mckicj(29);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(432);
			switch (pointless_blub - 121)
			{
				case 0:
					pointless_blub = 10;
					break;
				case 1:
					// Forwards early, before any Message or hash work, when the reduced number
					// reaches mckicj(3450). This skips the second loop entirely.
					if (pointless_number >= (ulong)pymsha.mckicj(3450))
					{
						return pymomk<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = 8;
					break;
				case 2:
					if (pointless_number % (ulong)pymsha.mckicj(3451) >= (ulong)pymsha.mckicj(9))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = 15;
					break;
				case 3:
					// Applies mckicj(3452) by XOR and stops the first loop; the second loop then
					// reads this changed value.
					pointless_number ^= (ulong)pymsha.mckicj(3452);
					pointless_reached = true;
					break;
				default:
					pointless_blub = pymsha.mckicj(29);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(369);
		// Starts at mckicj(26) and XORs with mckicj(637); named states are 120 to 124.
		int
			pointless_switch = pymsha.mckicj(26);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(637);
			switch (pointless_switch)
			{
				case 120:
					Message =
						string.Format(
							pymsgz.mckicg(393358),
							pointless_number);
					pointless_switch = pymsha.mckicj(12);
					break;
				case 121:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393599)).GetHashCode();
					pointless_switch = 15;
					break;
				case 122:
					pointless_switch = 14;
					break;
				case 123:
					// The suffix comes from pymsgz.mckicg(393585); a count below mckicj(5) goes to
					// state 12, and any other count forwards to pymomk.
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393585)).ToArray().Count() <
						pymsha.mckicj(5))
					{
						pointless_switch = 12;
						break;
					}
					return pymomk<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 124:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymsha.mckicj(26);
					break;
			}
		}
	}
}
/// <summary>
/// Fourth link, forwarding to pymoml. Its cases appear in a different source order from earlier
/// links, but only the state values decide what runs, so reordering them changes nothing.
/// </summary>
static internal class
	pymomk<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop(
			ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed,
			out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3453);
		int
			pointless_blub = pymsha.mckicj(5);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(680);
			// Named first-loop states are 121 to 124 after XOR with mckicj(680). Case 2 only
			// redirects to state 1.
			switch (pointless_blub - 121)
			{
				case 0:
					if (pointless_number >= (ulong)pymsha.mckicj(3454))
					{
						return pymoml<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = pymsha.mckicj(1);
					break;
				case 1:
					if (pointless_number % (ulong)pymsha.mckicj(3455) >= (ulong)pymsha.mckicj(12))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = 6;
					break;
				case 2:
					pointless_blub = 1;
					break;
				case 3:
					pointless_number ^= (ulong)pymsha.mckicj(3456);
					pointless_reached = true;
					break;
				default:
					pointless_blub = pymsha.mckicj(5);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(3457);
		int
			pointless_switch = pymokz.itlxxq(68);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(334);
			switch (pointless_switch)
			{
				case -119:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393576)).GetHashCode();
					pointless_switch = -9;
					break;
				case -118:
					// The next state comes from pymqwp.uajbon(22) and is XORed with mckicj(334)
					// before the following dispatch.
					pointless_switch = pymqwp.uajbon(22);
					break;
				case -117:
					// Pairs the hash text with the suffix from pymsgz.mckicg(393578). Fewer than
					// mckicj(5) characters leads to state -16; otherwise this forwards to pymoml.
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393578)).ToArray().Count() <
						pymsha.mckicj(5))
					{
						pointless_switch = -16;
						break;
					}
					return pymoml<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case -116:
					Message =
						string.Format(
							pymsgz.mckicg(393569),
							pointless_number);
					pointless_switch = -15;
					break;
				case -115:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymokz.itlxxq(68);
					break;
			}
		}
	}
}
/// <summary>
/// Fifth link, forwarding to pymomm. Here the length test is written with &gt;= and forwards inside
/// the if, which splits counts at the same mckicj(5) boundary as the earlier links.
/// </summary>
static internal class
	pymoml<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop(
			ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed,
			out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3458);
		int
			pointless_blub = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(53);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(672);
			// Adds 116, so named cases are XORed values -116 to -113, starting from pracsy(53).
			switch (pointless_blub + 116)
			{
				case 0:
					pointless_blub = pymqwp.uajbon(24);
					break;
				case 1:
					if (pointless_number % (ulong)pymsha.mckicj(3460) >= (ulong)pymsha.mckicj(23))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = -8;
					break;
				case 2:
					if (pointless_number >= (ulong)pymsha.mckicj(3459))
					{
						return pymomm<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = -6;
					break;
				case 3:
					pointless_number ^= (ulong)pymsha.mckicj(3461);
					pointless_reached = true;
					break;
				default:
					pointless_blub = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(53);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(3462);
		int
			pointless_switch = pymsha.mckicj(4);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(394);
			switch (pointless_switch)
			{
				case 125:
					// A count of at least mckicj(5) returns pymomm's result. Smaller counts move
					// to state 3.
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393554)).ToArray().Count() >=
						pymsha.mckicj(5))
					{
						return pymomm<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_switch = 3;
					break;
				case 126:
					Message =
						string.Format(
							pymsgz.mckicg(393545),
							pointless_number);
					// The value 252 is XORed with mckicj(394) on the next pass, so the raw value
					// is not itself a case label.
					pointless_switch = 252;
					break;
				case 127:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393530)).GetHashCode();
					pointless_switch = pymsha.mckicj(1);
					break;
				case 128:
					pointless_switch = 253;
					break;
				case 129:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymsha.mckicj(4);
					break;
			}
		}
	}
}
/// <summary>
/// Sixth link, reducing modulo mckicj(3463) and forwarding to pymomn. It follows the same shape as
/// pymoml, with the forwarding branch inside the &gt;= test.
/// </summary>
static internal class
	pymomm<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop(
			ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed,
			out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3463);
		int
			pointless_blub = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(637);
			switch (pointless_blub + 125)
			{
				case 0:
					if (pointless_number >= (ulong)pymsha.mckicj(3464))
					{
						return pymomn<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = -15;
					break;
				case 1:
					pointless_blub = -16;
					break;
				case 2:
					// Uses mckicj(680) as divisor and mckicj(9) as bound. Meeting the bound ends
					// the loop with the number left as is.
					if (pointless_number % (ulong)pymsha.mckicj(680) >= (ulong)pymsha.mckicj(9))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = -14;
					break;
				case 3:
					pointless_number ^= (ulong)pymsha.mckicj(3465);
					pointless_reached = true;
					break;
				default:
					pointless_blub = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(3466);
		int
			pointless_switch = pymsha.mckicj(1);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(653);
			switch (pointless_switch)
			{
				case 115:
					Message =
						string.Format(
							pymsgz.mckicg(393532),
							pointless_number);
					pointless_switch = 2;
					break;
				case 116:
					// The suffix from pymsgz.mckicg(393517) is appended before counting; enough
					// characters forward to pymomn, otherwise the state becomes 6.
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393517)).ToArray().Count() >=
						pymsha.mckicj(5))
					{
						return pymomn<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_switch = 6;
					break;
				case 117:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393509)).GetHashCode();
					pointless_switch = 1;
					break;
				case 118:
					pointless_switch = pymsha.mckicj(5);
					break;
				case 119:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymsha.mckicj(1);
					break;
			}
		}
	}
}
/// <summary>
/// Seventh link, forwarding to pymomo. Both machines start from ekjqkd(43) and uajbon(26)
/// respectively, and default restores those starts.
/// </summary>
static internal class
	pymomn<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop(
			ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed,
			out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3467);
		int
			pointless_blub = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(374);
			switch (pointless_blub + 123)
			{
				case 0:
					if (pointless_number % (ulong)pymsha.mckicj(3468) >= (ulong)pymsha.mckicj(9))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = -8;
					break;
				case 1:
					pointless_blub = -10;
					break;
				case 2:
					// Compared against mckicj(3393) after the modulo by mckicj(3467), so whether
					// this can succeed depends on how those two values relate.
					if (pointless_number >= (ulong)pymsha.mckicj(3393))
					{
						return pymomo<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = pymokz.itlxxq(68);
					break;
				case 3:
					pointless_number ^= (ulong)pymsha.mckicj(3469);
					pointless_reached = true;
					break;
				default:
					pointless_blub = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(3470);
		int
			pointless_switch = pymqwp.uajbon(26);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(637);
			switch (pointless_switch)
			{
				case -117:
					// Forwards when the count reaches mckicj(5); otherwise the next state comes
					// from pracsy(53).
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393511)).ToArray().Count() >=
						pymsha.mckicj(5))
					{
						return pymomo<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_switch = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(53);
					break;
				case -116:
					pointless_switch = -8;
					break;
				case -115:
					Message =
						string.Format(
							pymsgz.mckicg(393503),
							pointless_number);
					pointless_switch = -5;
					break;
				case -114:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393472)).GetHashCode();
					pointless_switch = -1;
					break;
				case -113:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymqwp.uajbon(26);
					break;
			}
		}
	}
}
/// <summary>
/// Eighth link, forwarding to pymomp. The first machine XORs with mckicj(559) and adds 115; the
/// second XORs with mckicj(374).
/// </summary>
static internal class
	pymomo<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop
		(ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed, out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3471);
		int
			pointless_blub = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(42);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(559);
			switch (pointless_blub + 115)
			{
				case 0:
					pointless_blub = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(49);
					break;
				case 1:
					if (pointless_number >= (ulong)pymsha.mckicj(3472))
					{
						return pymomp<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = -2;
					break;
				case 2:
					// Uses mckicj(3435) as divisor and mckicj(9) as bound; a remainder below the
					// bound sends the state to -31.
					if (pointless_number % (ulong)pymsha.mckicj(3435) >= (ulong)pymsha.mckicj(9))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = -31;
					break;
				case 3:
					pointless_number ^= (ulong)pymsha.mckicj(3473);
					pointless_reached = true;
					break;
				default:
					pointless_blub = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(42);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(3474);
		int
			pointless_switch = pymsha.mckicj(9);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(374);
			switch (pointless_switch)
			{
				case 117:
					pointless_switch = 5;
					break;
				case 118:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393474)).GetHashCode();
					pointless_switch = 8;
					break;
				case 119:
					Message =
						string.Format(
							pymsgz.mckicg(393476),
							pointless_number);
					pointless_switch = 9;
					break;
				case 120:
					// A count below mckicj(5) sets the state from mckicj(23); otherwise this
					// forwards to pymomp.
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393717)).ToArray().Count() <
						pymsha.mckicj(5))
					{
						pointless_switch = pymsha.mckicj(23);
						break;
					}
					return pymomp<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 121:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymsha.mckicj(9);
					break;
			}
		}
	}
}
/// <summary>
/// Ninth link, forwarding to pymomq. Several of its state values come from
/// JPakeRound3Payload.bdrmiy, which also supplies the first loop's start and reset.
/// </summary>
static internal class
	pymomp<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop
		(ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed, out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3475);
		int
			pointless_blub = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(86);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(334);
			switch (pointless_blub + 113)
			{
				case 0:
					pointless_blub = -13;
					break;
				case 1:
					if (pointless_number >= (ulong)pymsha.mckicj(3476))
					{
						return pymomq<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(91);
					break;
				case 2:
					// Uses mckicj(3440) as divisor against the mckicj(29) bound; failing it moves
					// to state -18.
					if (pointless_number % (ulong)pymsha.mckicj(3440) >= (ulong)pymsha.mckicj(29))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = -18;
					break;
				case 3:
					pointless_number ^= (ulong)pymsha.mckicj(3477);
					pointless_reached = true;
					break;
				default:
					pointless_blub = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(86);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(3478);
		int
			pointless_switch = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(333);
			switch (pointless_switch)
			{
				case -113:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393708)).GetHashCode();
					pointless_switch = -24;
					break;
				case -112:
					// Counts at or above mckicj(5) forward to pymomq. Shorter ones take the next
					// state from bdrmiy(92).
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393710)).ToArray().Count() >=
						pymsha.mckicj(5))
					{
						return pymomq<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_switch = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(92);
					break;
				case -111:
					pointless_switch = -23;
					break;
				case -110:
					Message =
						string.Format(
							pymsgz.mckicg(393701),
							pointless_number);
					pointless_switch = -21;
					break;
				case -109:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
					break;
			}
		}
	}
}
/// <summary>
/// Tenth link, reducing modulo mckicj(3479) and forwarding to pymomr. Its second machine XORs with
/// mckicj(677) and names states 112 to 116.
/// </summary>
static internal class
	pymomq<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop
		(ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed, out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3479);
		int
			pointless_blub = pymsha.mckicj(4);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(559);
			switch (pointless_blub - 115)
			{
				case 0:
					if (pointless_number >= (ulong)pymsha.mckicj(3480))
					{
						return pymomr<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = 4;
					break;
				case 1:
					pointless_blub = 5;
					break;
				case 2:
					// Uses divisor mckicj(3373) with bound mckicj(4); a smaller remainder moves to
					// the state from mckicj(23).
					if (pointless_number % (ulong)pymsha.mckicj(3373) >= (ulong)pymsha.mckicj(4))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = pymsha.mckicj(23);
					break;
				case 3:
					pointless_number ^= (ulong)pymsha.mckicj(3481);
					pointless_reached = true;
					break;
				default:
					pointless_blub = pymsha.mckicj(4);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(3482);
		int
			pointless_switch = pymsha.mckicj(12);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(677);
			switch (pointless_switch)
			{
				case 112:
					pointless_switch = 9;
					break;
				case 113:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393686)).GetHashCode();
					pointless_switch = 11;
					break;
				case 114:
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393672)).ToArray().Count() <
						pymsha.mckicj(5))
					{
						pointless_switch = 10;
						break;
					}
					return pymomr<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 115:
					// The formatting case here sets the next state from mckicj(26) instead of a
					// literal value.
					Message =
						string.Format(
							pymsgz.mckicg(393679),
							pointless_number);
					pointless_switch = pymsha.mckicj(26);
					break;
				case 116:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymsha.mckicj(12);
					break;
			}
		}
	}
}
/// <summary>
/// Eleventh link, forwarding to pymoms. The first machine starts from ekjqkd(50) and dispatches on
/// the XORed value plus 122.
/// </summary>
static internal class
	pymomr<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop
		(ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed, out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3483);
		int
			pointless_blub = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(50);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(637);
			switch (pointless_blub + 122)
			{
				case 0:
					// Divides by mckicj(41) and compares with mckicj(27); a smaller remainder
					// leads to state -3.
					if (pointless_number % (ulong)pymsha.mckicj(41) >= (ulong)pymsha.mckicj(27))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = -3;
					break;
				case 1:
					if (pointless_number >= (ulong)pymsha.mckicj(3484))
					{
						return pymoms<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = pymokz.itlxxq(62);
					break;
				case 2:
					pointless_blub = -4;
					break;
				case 3:
					pointless_number ^= (ulong)pymsha.mckicj(3485);
					pointless_reached = true;
					break;
				default:
					pointless_blub = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(50);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(3486);
		int
			pointless_switch = pymsha.mckicj(33);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(672);
			switch (pointless_switch)
			{
				case 118:
					pointless_switch = 1;
					break;
				case 119:
					Message =
						string.Format(
							pymsgz.mckicg(393648),
							pointless_number);
					pointless_switch = 13;
					break;
				case 120:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393633)).GetHashCode();
					pointless_switch = 14;
					break;
				case 121:
					// Counts below mckicj(5) move to state 0, which is XORed with mckicj(672)
					// next; longer ones forward to pymoms.
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393635)).ToArray().Count() <
						pymsha.mckicj(5))
					{
						pointless_switch = 0;
						break;
					}
					return pymoms<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 122:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymsha.mckicj(33);
					break;
			}
		}
	}
}
/// <summary>
/// Last link shown, reducing modulo mckicj(3487) and forwarding to pymomt. It is the only second
/// machine here with six named states, 122 to 126.
/// </summary>
static internal class
	pymoms<T>
	where T : pymolh,
	new()
{
	static internal bool
		Loop(
			ulong pointless_number,
			string Key,
			string Product,
			Assembly AssemblyBeingLicensed,
			out string Message)
	{
		int
			pointless_hash = 0;
		Message = null;
		pointless_number %= (ulong)pymsha.mckicj(3487);
		int
			pointless_blub = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(65);
		bool
			pointless_reached = false;
		while (!pointless_reached)
		{
			pointless_blub ^= pymsha.mckicj(334);
			switch (pointless_blub + 118)
			{
				case 0:
					pointless_blub = pymqwp.uajbon(22);
					break;
				case 1:
					if (pointless_number % (ulong)pymsha.mckicj(3489) >= (ulong)pymsha.mckicj(9))
					{
						pointless_reached = true;
						break;
					}
					pointless_blub = -15;
					break;
				case 2:
					// Forwards to pymomt straight from the first loop when the reduced number
					// reaches mckicj(3488), with Message still null at the hand-off.
					if (pointless_number >= (ulong)pymsha.mckicj(3488))
					{
						return pymomt<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					pointless_blub = -9;
					break;
				case 3:
					pointless_number ^= (ulong)pymsha.mckicj(3490);
					pointless_reached = true;
					break;
				default:
					pointless_blub = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(65);
					break;
			}
		}
		ulong
			pointless_gibberish =
				pointless_number % (ulong)pymsha.mckicj(3491);
		int
			pointless_switch = pymsha.mckicj(23);
		while (true)
		{
			pointless_switch ^= pymsha.mckicj(334);
			switch (pointless_switch)
			{
				case 122:
					Message =
						string.Format(
							pymsgz.mckicg(393627),
							pointless_number);
					pointless_switch = 2;
					break;
				case 123:
					pointless_hash =
						pointless_gibberish.ToString(
							pymsgz.mckicg(393612)).GetHashCode();
					pointless_switch = 0;
					break;
				case 124:
					// The suffix comes from pymsgz.mckicg(393614). Fewer than mckicj(5) characters
					// go to state 6; otherwise the call returns pymomt's result and message.
					if (string.Concat(pointless_hash.ToString(), pymsgz.mckicg(393614)).ToArray().Count() <
						pymsha.mckicj(5))
					{
						pointless_switch = 6;
						break;
					}
					return pymomt<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 125:
					// Only redirects; the mckicj(0) value is XORed with mckicj(334) before the
					// next dispatch.
					pointless_switch = pymsha.mckicj(0);
					break;
				case 126:
					return pymsha.mckicj(1) != 0;
				default:
					pointless_switch = pymsha.mckicj(23);
					break;
			}
		}
	}
}
