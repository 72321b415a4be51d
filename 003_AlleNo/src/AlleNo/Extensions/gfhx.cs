/*
 * A relay of ten generic static classes, each with one Loop method that takes the same arguments.
 * Each Loop folds the number by a modulus from gfviii.cnjjhw, then runs two switch-driven loops
 * whose state is set by XORing in values from cnjjhw and other helper methods. Depending on those
 * values, a Loop either returns gfviii.cnjjhw(1) != 0 or hands all its arguments, with its altered
 * number, to the next class (gfvhap, gfvhaq and so on through gfvhay, then gfvhaz) and returns
 * that call's result unchanged. The classes hold no fields, and Key, Product and
 * AssemblyBeingLicensed are only passed along.
 */
using System;
using System.Linq;
using System.Reflection;
namespace AlleNo.Extensions
{
	internal static class gfvhap<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// The TLicense constraint on this class must match the next class's constraint, because
		/// TLicense is forwarded unchanged to gfvhaq&lt;TLicense&gt;.
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			// An out parameter must be assigned before every return; null covers the paths that
			// return before the format step runs.
			Message = null;
			int hash = 0;
			// Folding by a cnjjhw value keeps the number below that modulus; a modulus of zero
			// would throw DivideByZeroException, as ulong remainder by zero does.
			pointless_number %= (ulong)gfviii.cnjjhw(3188);
			// Every pass XORs the state with cnjjhw(208) and adds 116, so only XOR results from
			// -116 to -113 reach cases 0 to 3; any other result falls to default and restarts from
			// this value.
			int state = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(208);
				switch (state + 116)
				{
				case 0:
					// Leaves the first loop when the remainder test passes; otherwise stores a
					// fixed state that the next XOR maps to another case.
					if (pointless_number % (ulong)gfviii.cnjjhw(3190) >= (ulong)gfviii.cnjjhw(29))
					{
						scanning = false;
						break;
					}
					state = -29;
					break;
				case 1:
					// A number still at or above this threshold is not handled here: the whole
					// call is forwarded and its result and Message come back unchanged.
					if (pointless_number >= (ulong)gfviii.cnjjhw(3189))
					{
						return gfvhaq<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = -32;
					break;
				case 2:
					state = -30;
					break;
				case 3:
					// The XOR alters the number that every later step and any forwarded call
					// receive.
					pointless_number ^= (ulong)gfviii.cnjjhw(3191);
					scanning = false;
					break;
				default:
					state = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
					break;
				}
			}
			// The remainder's only use is as input to the hash below.
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3192);
			int step = gfviii.cnjjhw(0);
			while (true)
			{
				step ^= gfviii.cnjjhw(295);
				// Unlike the first loop, the XOR result is matched directly against 115 to 119,
				// with no offset.
				switch (step)
				{
				case 115:
					step = 7;
					break;
				case 116:
					// pointless_number is the single format argument, so the message reflects the
					// value after folding and any XOR.
					Message = string.Format(gfviil.cnjjig("ɭɷ˻ɬʋ˙˟˝̷ήϕ̘̄Ό̬͌ͅь϶Ѫы҈м҆҆ԞӬҘԄԆԪ՚ѴԆіїҰס؜", 59101), pointless_number);
					step = 3;
					break;
				case 117:
					// The hash comes from the remainder formatted with a decoded format string,
					// then the string's GetHashCode.
					hash = remainder.ToString(gfviil.cnjjig("|ŶŸõĴ««ų°ķĽŪŷłżİŠĹć", 61516)).GetHashCode();
					step = gfviii.cnjjhw(4);
					break;
				case 118:
					// Counts the characters of the hash's decimal text plus a decoded suffix. A
					// negative hash adds its sign: -12345 gives six characters before the suffix.
					// A short result keeps looping; otherwise the call is forwarded.
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("", 58172)).ToArray()) < gfviii.cnjjhw(5))
					{
						step = 0;
						break;
					}
					return gfvhaq<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 119:
					// The result rests entirely on the value cnjjhw(1) returns.
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(0);
					break;
				}
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class gfvhaq<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// Same two-loop shape as the previous class, with its own moduli and XOR values,
		/// forwarding to gfvhar.
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3193);
			// The start state comes from ppntgc(49). It is XORed with cnjjhw(186) and offset by
			// +115, so XOR results -115 to -112 select cases 0 to 3.
			int state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(49);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(186);
				switch (state + 115)
				{
				case 0:
					// Forwarding happens before any hashing when the folded number meets this
					// threshold.
					if (pointless_number >= (ulong)gfviii.cnjjhw(3194))
					{
						return gfvhar<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = -30;
					break;
				case 1:
					// This case reloads the state from a separate helper, enggae(87), so the path
					// also depends on that method.
					state = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
					break;
				case 2:
					if (pointless_number % (ulong)gfviii.cnjjhw(3195) >= (ulong)gfviii.cnjjhw(13))
					{
						scanning = false;
						break;
					}
					state = -3;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3196);
					scanning = false;
					break;
				default:
					state = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(49);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(191);
			// The step starts at cnjjhw(5) and is XORed with cnjjhw(208) on every pass; only
			// results 110 to 114 match a case.
			int step = gfviii.cnjjhw(5);
			while (true)
			{
				step ^= gfviii.cnjjhw(208);
				switch (step)
				{
				case 110:
					step = 2;
					break;
				case 111:
					hash = remainder.ToString(gfviil.cnjjig("ŉƇţŁʂǃˏʌķʅ͆Ѕͣǥ˧ŰŒŅƹ", 58341)).GetHashCode();
					step = 29;
					break;
				case 112:
					Message = string.Format(gfviil.cnjjig("ˉǔȡȱそȔȐӍ֠݊щӫΠϛʜΜͿ͡ӦӼвԜՊԁӉՕ˓Н", 58847), pointless_number);
					step = 30;
					break;
				case 113:
					// A concatenation shorter than cnjjhw(5) characters sets another step and
					// keeps looping; at or above it, the call moves on to gfvhar.
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("", 59466)).ToArray()) < gfviii.cnjjhw(5))
					{
						step = 28;
						break;
					}
					return gfvhar<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 114:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(5);
					break;
				}
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class gfvhar<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// Mirrors the earlier Loops but subtracts rather than adds its offset, and forwards to
		/// gfvhas.
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3197);
			int state = gfviii.cnjjhw(28);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(187);
				// With the -118 offset, XOR results 118 to 121 select cases 0 to 3.
				switch (state - 118)
				{
				case 0:
					if (pointless_number % (ulong)gfviii.cnjjhw(3199) >= (ulong)gfviii.cnjjhw(23))
					{
						scanning = false;
						break;
					}
					state = 10;
					break;
				case 1:
					state = 4;
					break;
				case 2:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3198))
					{
						return gfvhas<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					// This fallback state comes from cnjjhw(3), not a literal, so the next case
					// reached depends on that value.
					state = gfviii.cnjjhw(3);
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3200);
					scanning = false;
					break;
				default:
					state = gfviii.cnjjhw(28);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3201);
			// The step starts from prxies(21) and is XORed with cnjjhw(201), so only results -108
			// to -104 match.
			int step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
			while (true)
			{
				step ^= gfviii.cnjjhw(201);
				switch (step)
				{
				case -108:
					// The comparison is inverted from the earlier classes: at or above the
					// threshold the call is forwarded, and below it the step is reloaded from
					// gbqrlh(25).
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("", 60828)).ToArray()) >= gfviii.cnjjhw(5))
					{
						return gfvhas<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					step = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
					break;
				case -107:
					Message = string.Format(gfviil.cnjjig("", 61512), pointless_number);
					step = -16;
					break;
				case -106:
					step = -2;
					break;
				case -105:
					hash = remainder.ToString(gfviil.cnjjig("", 57738)).GetHashCode();
					step = -4;
					break;
				case -104:
					// Reached only when no earlier case forwarded or threw.
					return gfviii.cnjjhw(1) != 0;
				default:
					step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
					break;
				}
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class gfvhas<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// Forwards to gfvhat under the same two kinds of test: a threshold on the folded number
		/// and a character-count check on the hash text.
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3202);
			int state = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(184);
				// State starts from enggae(87); after XORing with cnjjhw(184), the +115 offset
				// maps results -115 to -112 onto cases 0 to 3.
				switch (state + 115)
				{
				case 0:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3203))
					{
						return gfvhat<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = -31;
					break;
				case 1:
					state = -32;
					break;
				case 2:
					// The modulus and bound here are cnjjhw(137) and cnjjhw(12), unlike the other
					// classes' larger indices.
					if (pointless_number % (ulong)gfviii.cnjjhw(137) >= (ulong)gfviii.cnjjhw(12))
					{
						scanning = false;
						break;
					}
					state = -2;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3204);
					scanning = false;
					break;
				default:
					state = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3205);
			int step = gfviii.cnjjhw(4);
			while (true)
			{
				step ^= gfviii.cnjjhw(295);
				switch (step)
				{
				case 115:
					// The non-empty suffix literal adds its decoded length to the hash's digits
					// before the comparison with cnjjhw(5).
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("Ō͚͉͛ͬͮ͟͏Ϋɥɨʥʟ˅ΜŶϦΓ̞ɄɉȉɛǮʐŌ", 62941)).ToArray()) >= gfviii.cnjjhw(5))
					{
						return gfvhat<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					step = 0;
					break;
				case 116:
					Message = string.Format(gfviil.cnjjig("", 58115), pointless_number);
					step = 3;
					break;
				case 117:
					step = gfviii.cnjjhw(0);
					break;
				case 118:
					// Assigning the hash is the only thing that changes the count tested in case
					// 115, since hash starts at 0.
					hash = remainder.ToString(gfviil.cnjjig("", 61806)).GetHashCode();
					step = 7;
					break;
				case 119:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(4);
					break;
				}
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class gfvhat<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// Forwards to gfvhau; its first loop uses offset +112 and XOR value cnjjhw(185).
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3206);
			int state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(185);
				// XOR results -112 to -109 select cases 0 to 3; every other value falls back to
				// gbqrlh(25).
				switch (state + 112)
				{
				case 0:
					if (pointless_number % (ulong)gfviii.cnjjhw(3172) >= (ulong)gfviii.cnjjhw(13))
					{
						scanning = false;
						break;
					}
					state = -4;
					break;
				case 1:
					state = -2;
					break;
				case 2:
					// When the folded number meets this threshold, the call forwards to gfvhau
					// immediately, with Message still null unless gfvhau sets it.
					if (pointless_number >= (ulong)gfviii.cnjjhw(3207))
					{
						return gfvhau<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = -1;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3208);
					scanning = false;
					break;
				default:
					state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3209);
			int step = gfviii.cnjjhw(3);
			while (true)
			{
				// Starting from cnjjhw(3) and XORing with cnjjhw(170) on every pass, only results
				// 106 to 110 match a case.
				step ^= gfviii.cnjjhw(170);
				switch (step)
				{
				case 106:
					Message = string.Format(gfviil.cnjjig("ǕƉŗÌʠɧɨǤϔͤ͟ϋхϹϾр҄ШϽРʫɫɮƲ", 61764), pointless_number);
					step = 7;
					break;
				case 107:
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("", 61458)).ToArray()) >= gfviii.cnjjhw(5))
					{
						return gfvhau<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					step = 3;
					break;
				case 108:
					// If the decoded format string is not valid for ulong, ToString would throw
					// FormatException before any hashing.
					hash = remainder.ToString(gfviil.cnjjig("Ƽ̸·ɃŲǳǡě˭ϲʳˎֱԫԪ٦ʸɗ͈ɀŋ", 58552)).GetHashCode();
					step = 2;
					break;
				case 109:
					step = gfviii.cnjjhw(6);
					break;
				case 110:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(3);
					break;
				}
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class gfvhau<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// Forwards to gfvhav; its state loop XORs with cnjjhw(295) and adds 117.
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3210);
			int state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(295);
				// XOR results -117 to -114 reach cases 0 to 3; case 0 reloads from prxies(21)
				// rather than a literal.
				switch (state + 117)
				{
				case 0:
					state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
					break;
				case 1:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3211))
					{
						return gfvhav<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = -7;
					break;
				case 2:
					if (pointless_number % (ulong)gfviii.cnjjhw(3212) >= (ulong)gfviii.cnjjhw(9))
					{
						scanning = false;
						break;
					}
					state = -6;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3213);
					scanning = false;
					break;
				default:
					state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
					break;
				}
			}
			// The remainder modulus here is cnjjhw(289), so the value being hashed stays below
			// that number.
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(289);
			int step = gfviii.cnjjhw(66);
			while (true)
			{
				step ^= gfviii.cnjjhw(174);
				switch (step)
				{
				case 118:
					hash = remainder.ToString(gfviil.cnjjig("", 59161)).GetHashCode();
					step = 19;
					break;
				case 119:
					step = 29;
					break;
				case 120:
					Message = string.Format(gfviil.cnjjig("ŶǤɤŠǶӟ҅ƽֿźźŻΪΰѠ̇Ɂ͙ĺ", 61096), pointless_number);
					// The next step comes from cnjjhw(36) rather than a literal, so the case that
					// follows depends on that value.
					step = gfviii.cnjjhw(36);
					break;
				case 121:
					// Below the threshold the loop continues at step 18; otherwise gfvhav takes
					// over the call.
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("ʎùưʃȬǩşůΰ͗ͭʜִѨѿҝԗʑɸʎ", 57646)).ToArray()) < gfviii.cnjjhw(5))
					{
						step = 18;
						break;
					}
					return gfvhav<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 122:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(66);
					break;
				}
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class gfvhav<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// Forwards to gfvhaw; both loops here start from cnjjhw(71).
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3214);
			int state = gfviii.cnjjhw(71);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(186);
				// Subtracting 117 means XOR results 117 to 120 select cases 0 to 3.
				switch (state - 117)
				{
				case 0:
					state = gfviii.cnjjhw(70);
					break;
				case 1:
					// The forwarding threshold comes from cnjjhw(1118), an index outside the range
					// the neighbouring classes use.
					if (pointless_number >= (ulong)gfviii.cnjjhw(1118))
					{
						return gfvhaw<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = 26;
					break;
				case 2:
					if (pointless_number % (ulong)gfviii.cnjjhw(3215) >= (ulong)gfviii.cnjjhw(23))
					{
						scanning = false;
						break;
					}
					state = 21;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3216);
					scanning = false;
					break;
				default:
					state = gfviii.cnjjhw(71);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3217);
			int step = gfviii.cnjjhw(71);
			while (true)
			{
				// With the XOR key cnjjhw(201), only results 112 to 116 match; case 116 ends the
				// relay here with a plain boolean.
				step ^= gfviii.cnjjhw(201);
				switch (step)
				{
				case 112:
					Message = string.Format(gfviil.cnjjig("ˑɉ˽˳Ɋɂȟȟ˓Ϙ͈ΫOqϛτЉ", 60961), pointless_number);
					step = 28;
					break;
				case 113:
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("ŧǹƷǕßƑópǮĸųſũAt˹̱ͤžŀ", 58491)).ToArray()) >= gfviii.cnjjhw(5))
					{
						return gfvhaw<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					step = 24;
					break;
				case 114:
					step = 26;
					break;
				case 115:
					hash = remainder.ToString(gfviil.cnjjig("", 58620)).GetHashCode();
					step = gfviii.cnjjhw(80);
					break;
				case 116:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(71);
					break;
				}
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class gfvhaw<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// Forwards to gfvhax; the first fold uses cnjjhw(2986) and the remainder uses
		/// cnjjhw(2703).
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(2986);
			int state = gfviii.cnjjhw(70);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(182);
				// XOR results 115 to 118 select cases 0 to 3 after the -115 offset.
				switch (state - 115)
				{
				case 0:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3218))
					{
						return gfvhax<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					// The fallback state is loaded from cnjjhw(65), not a literal.
					state = gfviii.cnjjhw(65);
					break;
				case 1:
					if (pointless_number % (ulong)gfviii.cnjjhw(3149) >= (ulong)gfviii.cnjjhw(29))
					{
						scanning = false;
						break;
					}
					state = 29;
					break;
				case 2:
					state = 30;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3219);
					scanning = false;
					break;
				default:
					state = gfviii.cnjjhw(70);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(2703);
			// The step starts from prxies(14), and case -107 reloads it from prxies(16), so both
			// helper values steer this loop.
			int step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
			while (true)
			{
				step ^= gfviii.cnjjhw(184);
				switch (step)
				{
				case -110:
					// At or above cnjjhw(5) characters the call moves to gfvhax; below it, the
					// step becomes -3 for the next XOR.
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("ağ˲˱˒ʤʦʎɎȏ•ÄĮĽуϻЀ҅", 58849)).ToArray()) >= gfviii.cnjjhw(5))
					{
						return gfvhax<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					step = -3;
					break;
				case -109:
					Message = string.Format(gfviil.cnjjig("ÿõýŪ»ÿɏ̏˅ˆυљϫ̙ˋ΋ǿ°", 59951), pointless_number);
					step = -8;
					break;
				case -108:
					hash = remainder.ToString(gfviil.cnjjig("", 57794)).GetHashCode();
					step = -4;
					break;
				case -107:
					step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(16);
					break;
				case -106:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
					break;
				}
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class gfvhax<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// Forwards to gfvhay; this follows the same order of tests as gfvhap but with XOR key
		/// cnjjhw(135) and offset +112.
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3220);
			int state = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(135);
				// XOR results -112 to -109 select cases 0 to 3; case 2 only sets another state.
				switch (state + 112)
				{
				case 0:
					if (pointless_number % (ulong)gfviii.cnjjhw(3222) >= (ulong)gfviii.cnjjhw(29))
					{
						scanning = false;
						break;
					}
					state = -29;
					break;
				case 1:
					if (pointless_number >= (ulong)gfviii.cnjjhw(3221))
					{
						return gfvhay<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = -32;
					break;
				case 2:
					state = -30;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3223);
					scanning = false;
					break;
				default:
					state = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
					break;
				}
			}
			// The remainder modulus is cnjjhw(271), which bounds the value whose formatted text is
			// hashed.
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(271);
			int step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
			while (true)
			{
				step ^= gfviii.cnjjhw(174);
				switch (step)
				{
				case -114:
					Message = string.Format(gfviil.cnjjig("§ƧąʙˣȬɉɘǄȝ˳̆Ϲ̔ɊʈĹʔ", 60492), pointless_number);
					step = -8;
					break;
				case -113:
					step = -27;
					break;
				case -112:
					hash = remainder.ToString(gfviil.cnjjig("", 61528)).GetHashCode();
					step = -5;
					break;
				case -111:
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("ӤӧӿɸʪˢːɭʵϺãē͐ÍņͲ҅Զʩ̀", 63095)).ToArray()) < gfviii.cnjjhw(5))
					{
						// The short-count branch reloads the step from ppntgc(46) instead of a
						// literal.
						step = NPOI.HSSF.Record.PivotTable.DataItemRecord.ppntgc(46);
						break;
					}
					return gfvhay<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case -110:
					return gfviii.cnjjhw(1) != 0;
				default:
					step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
					break;
				}
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class gfvhay<TLicense> where TLicense : gfvgww, new()
	{
		/// <summary>
		/// Last class in this relay: instead of gfvhay, it forwards to gfvhaz.
		/// </summary>
		internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)gfviii.cnjjhw(3224);
			int state = gfviii.cnjjhw(91);
			bool scanning = true;
			while (scanning)
			{
				state ^= gfviii.cnjjhw(170);
				// Subtracting 117 makes XOR results 117 to 120 select cases 0 to 3.
				switch (state - 117)
				{
				case 0:
					state = gfviii.cnjjhw(66);
					break;
				case 1:
					if (pointless_number % (ulong)gfviii.cnjjhw(3226) >= (ulong)gfviii.cnjjhw(23))
					{
						scanning = false;
						break;
					}
					state = 17;
					break;
				case 2:
					// Meeting this threshold hands the call to gfvhaz, and its result becomes the
					// result of the whole relay.
					if (pointless_number >= (ulong)gfviii.cnjjhw(3225))
					{
						return gfvhaz<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
					}
					state = 31;
					break;
				case 3:
					pointless_number ^= (ulong)gfviii.cnjjhw(3227);
					scanning = false;
					break;
				default:
					state = gfviii.cnjjhw(91);
					break;
				}
			}
			// The remainder here is taken modulo cnjjhw(8).
			ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(8);
			int step = gfviii.cnjjhw(80);
			while (true)
			{
				step ^= gfviii.cnjjhw(187);
				switch (step)
				{
				case 105:
					step = 26;
					break;
				case 106:
					hash = remainder.ToString(gfviil.cnjjig("̙ɹ͚̈̄ΉԜԤԅӍԉۦܼü؝֯ј҆ҹ", 60645)).GetHashCode();
					step = gfviii.cnjjhw(65);
					break;
				case 107:
					Message = string.Format(gfviil.cnjjig("Ļǿǩɝɧ͌ʙɇƏƀŃʌĊ̈ˀͅƵǰņ", 62122), pointless_number);
					step = 30;
					break;
				case 108:
					// Both possible outcomes rest on the count: a short string continues at step
					// 24, and a long enough one goes on to gfvhaz.
					if (Enumerable.Count(string.Concat(hash, gfviil.cnjjig("ȵɹɧʯʧʦʲǻʴ˺˽ˎʴÂʇľ", 63095)).ToArray()) < gfviii.cnjjhw(5))
					{
						step = 24;
						break;
					}
					return gfvhaz<TLicense>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
				case 109:
					// If this return is reached, the relay ends with whatever boolean cnjjhw(1)
					// produces.
					return gfviii.cnjjhw(1) != 0;
				default:
					step = gfviii.cnjjhw(80);
					break;
				}
			}
		}
	}
}
