/*
 * Twelve static classes each hold one method with the same signature, and each method can pass its
 * arguments to the next class's method, so a call entering at dxrdkr.tpnbph may go on through
 * dxrdks, dxrdkt and the rest to dxrdlc.nabadb and then dxrdld.wrvoko. Every method first reduces
 * value modulo a number from dxrdqs.kfvkos. A loop then XORs a state variable with a table number
 * on each pass, and the result decides whether to forward, to XOR value and leave, or to keep
 * looping. A second loop of the same kind may format value into result, hash a remainder of value,
 * forward, or return a bool. text and context are never read here, only passed along, and the
 * methods share no state beyond their arguments.
 */
#nullable enable
using System;
using System.Linq;
namespace AlleNo.Extensions
{
/// <summary>
/// Within this file nothing calls tpnbph, and each later method is called only by the one before
/// it.
/// </summary>
internal static class dxrdkr
{
internal static bool tpnbph(ulong value, string? text, dxrdos context, out string? result)
{
// result is an out parameter, so it is set to null up front; every return path then has it
// definitely assigned, either here, by the format step, or by a forwarded callee.
result = null;
// hash stays 0 unless the hashing step runs, so a length test reached before it sees the text "0"
// plus the suffix.
int hash = default(int);
// If dxrdqs.kfvkos returned 0 here, the % would throw DivideByZeroException, and the same holds
// for every modulo in this file.
value %= (ulong)(long)dxrdqs.kfvkos(710);
// Branches are chosen by state after the XOR below, never by its start value, and any result that
// matches no branch puts state back at this start.
int state = dxrdqs.kfvkos(1079);
while (true)
{
state ^= dxrdqs.kfvkos(534);
if (state == 98)
{
// A value at or above this bound skips the rest of this method and continues in dxrdks.iovrhg with
// the same text, context and out slot.
if (value >= (ulong)(long)dxrdqs.kfvkos(711))
{
return dxrdks.iovrhg(value, text, context, out result);
}
state = 49;
}
else if (state == 99)
{
state = 54;
}
else if (state == 100)
{
// This branch tests the remainder against a threshold and leaves the loop with value unchanged,
// while the branch below XORs value before it leaves.
if (value % (ulong)(long)dxrdqs.kfvkos(712) >= (ulong)(long)dxrdqs.kfvkos(35))
{
break;
}
state = dxrdqs.kfvkos(34);
}
else if (state == 101)
{
value ^= (ulong)dxrdqs.kfvkos(713);
break;
}
else
{
state = dxrdqs.kfvkos(1079);
}
}
// remainder is taken after the first loop, so it reflects any XOR applied there.
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(714);
// The second loop mirrors the first with a switch, and step values that match no case are reset to
// this start.
int step = dxrdeo.oniski(95);
while (true)
{
step ^= dxrdqs.kfvkos(1096);
switch (step)
{
case -96:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = -64;
break;
case -95:
// The test counts the characters in the hash's decimal text plus a suffix; an int prints as 1 to
// 11 characters, for example -123 gives 4 and 0 gives 1, so the outcome depends on the hash's sign
// and magnitude.
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(28429))) >= dxrdqs.kfvkos(6))
{
return dxrdks.iovrhg(value, text, context, out result);
}
step = -57;
break;
case -94:
// string.Format inserts value into the format string from dxrdqr.kfvkop; this is the only step
// here that gives result a non-null value without forwarding.
result = string.Format(dxrdqr.kfvkop(28420), value);
step = -59;
break;
case -93:
step = -58;
break;
case -92:
// string.GetHashCode is randomized per process on .NET Core, so the same remainder can give a
// different hash, and a different length test outcome, in another run.
hash = remainder.ToString(dxrdqr.kfvkop(28437)).GetHashCode();
step = dxrdeo.oniski(99);
break;
case -91:
// Returning here ends the sequence at this method, and result holds whatever the format step set,
// or null if that step did not run.
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdeo.oniski(95);
break;
}
}
}
}
/// <summary>
/// Reached from tpnbph; it keeps the same two-loop shape with its own divisors and thresholds and
/// forwards to dxrdkt.kflmdc.
/// </summary>
internal static class dxrdks
{
internal static bool iovrhg(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
// value may already be smaller than this divisor after the previous reduction, and then the modulo
// leaves it unchanged; for example 5 % 9 is 5.
value %= (ulong)(long)dxrdqs.kfvkos(715);
int state = dxrdeb.jiijse(70);
while (true)
{
state ^= dxrdqs.kfvkos(1094);
if (state == -86)
{
if (value % (ulong)(long)dxrdqs.kfvkos(423) >= (ulong)(long)dxrdqs.kfvkos(4))
{
break;
}
state = -6;
}
else if (state == -85)
{
// Forwarding passes value as it stands after the modulo, and the callee, not this method, fills
// result.
if (value >= (ulong)(long)dxrdqs.kfvkos(716))
{
return dxrdkt.kflmdc(value, text, context, out result);
}
state = -3;
}
else if (state == -84)
{
state = -5;
}
else if (state == -83)
{
// XOR can move value above or below the bounds tested later, so the remainder and any forward
// below see the altered number.
value ^= (ulong)dxrdqs.kfvkos(717);
break;
}
else
{
state = dxrdeb.jiijse(70);
}
}
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(718);
int step = dxrdpz.ryfncm(45);
while (true)
{
step ^= dxrdqs.kfvkos(428);
switch (step)
{
case -98:
step = dxrdeo.oniski(97);
break;
case -97:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = -11;
break;
case -96:
// The suffix comes from dxrdqr.kfvkop and differs per method, so the same hash can pass in one
// method and fail in another.
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(28472))) >= dxrdqs.kfvkos(6))
{
return dxrdkt.kflmdc(value, text, context, out result);
}
step = -12;
break;
case -95:
hash = remainder.ToString(dxrdqr.kfvkop(28467)).GetHashCode();
step = -10;
break;
case -94:
// This overwrites the null set at entry, and the formatted text stays in result if the loop then
// returns.
result = string.Format(dxrdqr.kfvkop(28465), value);
step = -55;
break;
case -93:
// The returned bool is computed from a table entry rather than from value, text or context.
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdpz.ryfncm(45);
break;
}
}
}
}
/// <summary>
/// Third in sequence; it reduces value again and may hand it on to dxrdku.duefpi.
/// </summary>
internal static class dxrdkt
{
internal static bool kflmdc(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(719);
int state = dxrdqs.kfvkos(36);
while (true)
{
// The XOR mask differs from the previous methods', so equal start values still lead to different
// branches.
state ^= dxrdqs.kfvkos(999);
if (state == 86)
{
if (value % (ulong)(long)dxrdqs.kfvkos(721) >= (ulong)(long)dxrdqs.kfvkos(35))
{
break;
}
state = 0;
}
else if (state == 87)
{
// The bound check sits in a different branch order here than in iovrhg, but the effect is the
// same: forward with value unchanged.
if (value >= (ulong)(long)dxrdqs.kfvkos(720))
{
return dxrdku.duefpi(value, text, context, out result);
}
state = 15;
}
else if (state == 88)
{
state = dxrdqs.kfvkos(1);
}
else if (state == 89)
{
value ^= (ulong)dxrdqs.kfvkos(722);
break;
}
else
{
state = dxrdqs.kfvkos(36);
}
}
// Taking remainder before hashing keeps the hashed text short, since its digits are bounded by the
// divisor.
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(723);
int step = dxrdqs.kfvkos(23);
while (true)
{
step ^= dxrdqs.kfvkos(30);
switch (step)
{
case 87:
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(28900))) >= dxrdqs.kfvkos(6))
{
return dxrdku.duefpi(value, text, context, out result);
}
step = 4;
break;
case 88:
// The format string passed to ToString controls how the remainder's digits are written, and so
// which string gets hashed.
hash = remainder.ToString(dxrdqr.kfvkop(28926)).GetHashCode();
step = 8;
break;
case 89:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = dxrdqs.kfvkos(6);
break;
case 90:
step = 5;
break;
case 91:
// result is assigned only on this path; if the loop returns before reaching it, the caller
// receives null.
result = string.Format(dxrdqr.kfvkop(28924), value);
step = 6;
break;
case 92:
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdqs.kfvkos(23);
break;
}
}
}
}
/// <summary>
/// Fourth in sequence; forwards to dxrdkv.nxhrpn.
/// </summary>
internal static class dxrdku
{
internal static bool duefpi(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(724);
int state = dxrdqs.kfvkos(8);
while (true)
{
state ^= dxrdqs.kfvkos(30);
if (state == 90)
{
// A value at the bound itself also forwards, since the comparison is >=.
if (value >= (ulong)(long)dxrdqs.kfvkos(725))
{
return dxrdkv.nxhrpn(value, text, context, out result);
}
state = 4;
}
else if (state == 91)
{
if (value % (ulong)(long)dxrdqs.kfvkos(520) >= (ulong)(long)dxrdqs.kfvkos(7))
{
break;
}
state = dxrdqs.kfvkos(5);
}
else if (state == 92)
{
state = 3;
}
else if (state == 93)
{
value ^= (ulong)dxrdqs.kfvkos(726);
break;
}
else
{
state = dxrdqs.kfvkos(8);
}
}
// The divisor comes from a different table entry than the one used at entry, so remainder is not
// simply value again.
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(727);
int step = dxrdeo.oniski(99);
while (true)
{
step ^= dxrdqs.kfvkos(568);
switch (step)
{
case -93:
hash = remainder.ToString(dxrdqr.kfvkop(28818)).GetHashCode();
step = -61;
break;
case -92:
// hash.ToString() uses the current culture's negative sign, so in some cultures a negative hash
// can print with a different number of characters.
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(28816))) >= dxrdqs.kfvkos(6))
{
return dxrdkv.nxhrpn(value, text, context, out result);
}
step = -64;
break;
case -91:
step = -62;
break;
case -90:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = -49;
break;
case -89:
result = string.Format(dxrdqr.kfvkop(28843), value);
step = dxrdeo.oniski(95);
break;
case -88:
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdeo.oniski(99);
break;
}
}
}
}
/// <summary>
/// Fifth in sequence; forwards to dxrdkw.vvcqib.
/// </summary>
internal static class dxrdkv
{
internal static bool nxhrpn(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(728);
int state = dxrdqs.kfvkos(1042);
while (true)
{
state ^= dxrdqs.kfvkos(999);
if (state == 96)
{
state = 57;
}
else if (state == 97)
{
if (value >= (ulong)(long)dxrdqs.kfvkos(729))
{
return dxrdkw.vvcqib(value, text, context, out result);
}
state = 59;
}
else if (state == 98)
{
// Leaving the loop with break, instead of returning, is what lets the second loop run; only break
// paths reach the remainder step.
if (value % (ulong)(long)dxrdqs.kfvkos(146) >= (ulong)(long)dxrdqs.kfvkos(7))
{
break;
}
state = dxrdqs.kfvkos(13);
}
else if (state == 99)
{
value ^= (ulong)dxrdqs.kfvkos(730);
break;
}
else
{
state = dxrdqs.kfvkos(1042);
}
}
// Because remainder is strictly smaller than its divisor, the text it formats to is bounded in
// length.
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(11);
int step = dxrdqs.kfvkos(503);
while (true)
{
step ^= dxrdqs.kfvkos(176);
switch (step)
{
case 101:
hash = remainder.ToString(dxrdqr.kfvkop(28763)).GetHashCode();
step = dxrdqs.kfvkos(1042);
break;
case 102:
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(28761))) >= dxrdqs.kfvkos(6))
{
return dxrdkw.vvcqib(value, text, context, out result);
}
step = 57;
break;
case 103:
result = string.Format(dxrdqr.kfvkop(28752), value);
step = 55;
break;
case 104:
step = 54;
break;
case 105:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = 52;
break;
case 106:
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdqs.kfvkos(503);
break;
}
}
}
}
/// <summary>
/// Sixth in sequence; forwards to dxrdkx.ahviqc.
/// </summary>
internal static class dxrdkw
{
internal static bool vvcqib(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(731);
int state = dxrdeo.oniski(92);
while (true)
{
state ^= dxrdqs.kfvkos(999);
if (state == -102)
{
state = -61;
}
else if (state == -101)
{
if (value % (ulong)(long)dxrdqs.kfvkos(732) >= (ulong)(long)dxrdqs.kfvkos(28))
{
break;
}
state = -60;
}
else if (state == -100)
{
// Comparing the reduced value to a bound means only values below the entry divisor can reach this
// check.
if (value >= (ulong)(long)dxrdqs.kfvkos(37))
{
return dxrdkx.ahviqc(value, text, context, out result);
}
state = -62;
}
else if (state == -99)
{
value ^= (ulong)dxrdqs.kfvkos(733);
break;
}
else
{
state = dxrdeo.oniski(92);
}
}
// Whatever happens in the second loop, value itself is not changed there, so a forward from it
// passes the post-first-loop number.
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(734);
int step = dxrdqs.kfvkos(29);
while (true)
{
step ^= dxrdqs.kfvkos(428);
switch (step)
{
case 91:
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(28791))) >= dxrdqs.kfvkos(6))
{
return dxrdkx.ahviqc(value, text, context, out result);
}
step = 11;
break;
case 92:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = 54;
break;
case 93:
result = string.Format(dxrdqr.kfvkop(28686), value);
step = 10;
break;
case 94:
step = dxrdqs.kfvkos(11);
break;
case 95:
hash = remainder.ToString(dxrdqr.kfvkop(28703)).GetHashCode();
step = 13;
break;
case 96:
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdqs.kfvkos(29);
break;
}
}
}
}
/// <summary>
/// Seventh in sequence; forwards to dxrdky.krxhdj.
/// </summary>
internal static class dxrdkx
{
internal static bool ahviqc(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(589);
int state = dxrdeb.jiijse(61);
while (true)
{
state ^= dxrdqs.kfvkos(515);
if (state == -93)
{
if (value % (ulong)(long)dxrdqs.kfvkos(736) >= (ulong)(long)dxrdqs.kfvkos(7))
{
break;
}
state = -6;
}
else if (state == -92)
{
state = -8;
}
else if (state == -91)
{
if (value >= (ulong)(long)dxrdqs.kfvkos(735))
{
return dxrdky.krxhdj(value, text, context, out result);
}
state = dxrdeb.jiijse(57);
}
else if (state == -90)
{
// This mask is distinct from the XOR mask used on state, so changing one does not affect the
// other.
value ^= (ulong)dxrdqs.kfvkos(737);
break;
}
else
{
state = dxrdeb.jiijse(61);
}
}
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(738);
int step = dxrdeo.oniski(99);
while (true)
{
step ^= dxrdqs.kfvkos(568);
switch (step)
{
case -95:
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(28690))) >= dxrdqs.kfvkos(6))
{
return dxrdky.krxhdj(value, text, context, out result);
}
step = -61;
break;
case -94:
step = -59;
break;
case -93:
hash = remainder.ToString(dxrdqr.kfvkop(28717)).GetHashCode();
step = -58;
break;
case -92:
result = string.Format(dxrdqr.kfvkop(28715), value);
step = dxrdeo.oniski(102);
break;
case -91:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = -63;
break;
case -90:
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdeo.oniski(99);
break;
}
}
}
}
/// <summary>
/// Eighth in sequence; forwards to dxrdkz.xcryej.
/// </summary>
internal static class dxrdky
{
internal static bool krxhdj(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(739);
int state = dxrdeb.jiijse(70);
while (true)
{
state ^= dxrdqs.kfvkos(815);
if (state == -103)
{
if (value % (ulong)(long)dxrdqs.kfvkos(741) >= (ulong)(long)dxrdqs.kfvkos(29))
{
break;
}
state = -6;
}
else if (state == -102)
{
if (value >= (ulong)(long)dxrdqs.kfvkos(740))
{
// The out parameter is passed straight through, so the callee's assignment becomes this method's
// result.
return dxrdkz.xcryej(value, text, context, out result);
}
state = dxrdeb.jiijse(57);
}
else if (state == -101)
{
state = -3;
}
else if (state == -100)
{
value ^= (ulong)dxrdqs.kfvkos(742);
break;
}
else
{
state = dxrdeb.jiijse(70);
}
}
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(743);
int step = dxrdpz.ryfncm(45);
while (true)
{
step ^= dxrdqs.kfvkos(1094);
switch (step)
{
case -97:
step = -56;
break;
case -96:
hash = remainder.ToString(dxrdqr.kfvkop(28721)).GetHashCode();
step = -11;
break;
case -95:
// Format exceptions from a malformed format string would surface here and propagate to the caller.
result = string.Format(dxrdqr.kfvkop(29133), value);
step = dxrdpz.ryfncm(49);
break;
case -94:
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29141))) >= dxrdqs.kfvkos(6))
{
return dxrdkz.xcryej(value, text, context, out result);
}
step = -10;
break;
case -93:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = -13;
break;
case -92:
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdpz.ryfncm(45);
break;
}
}
}
}
/// <summary>
/// Ninth in sequence; forwards to dxrdla.ebcrmd.
/// </summary>
internal static class dxrdkz
{
internal static bool xcryej(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(744);
int state = dxrdqs.kfvkos(1042);
while (true)
{
state ^= dxrdqs.kfvkos(1095);
if (state == 98)
{
if (value >= (ulong)(long)dxrdqs.kfvkos(745))
{
return dxrdla.ebcrmd(value, text, context, out result);
}
state = 57;
}
else if (state == 99)
{
if (value % (ulong)(long)dxrdqs.kfvkos(746) >= (ulong)(long)dxrdqs.kfvkos(4))
{
break;
}
state = 63;
}
else if (state == 100)
{
state = dxrdqs.kfvkos(1073);
}
else if (state == 101)
{
value ^= (ulong)dxrdqs.kfvkos(747);
break;
}
else
{
state = dxrdqs.kfvkos(1042);
}
}
// remainder stays a ulong, so a large divisor still yields a non-negative number for ToString and
// hashing.
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(748);
int step = dxrdqs.kfvkos(24);
while (true)
{
step ^= dxrdqs.kfvkos(428);
switch (step)
{
case 90:
step = 12;
break;
case 91:
hash = remainder.ToString(dxrdqr.kfvkop(29157)).GetHashCode();
step = 11;
break;
case 92:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = 9;
break;
case 93:
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29155))) >= dxrdqs.kfvkos(6))
{
return dxrdla.ebcrmd(value, text, context, out result);
}
step = 8;
break;
case 94:
result = string.Format(dxrdqr.kfvkop(29178), value);
step = 10;
break;
case 95:
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdqs.kfvkos(24);
break;
}
}
}
}
/// <summary>
/// Tenth in sequence; forwards to dxrdlb.usntbs.
/// </summary>
internal static class dxrdla
{
internal static bool ebcrmd(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(749);
int state = dxrdqs.kfvkos(11);
while (true)
{
state ^= dxrdqs.kfvkos(176);
if (state == 86)
{
if (value >= (ulong)(long)dxrdqs.kfvkos(750))
{
return dxrdlb.usntbs(value, text, context, out result);
}
state = 6;
}
else if (state == 87)
{
state = 9;
}
else if (state == 88)
{
if (value % (ulong)(long)dxrdqs.kfvkos(695) >= (ulong)(long)dxrdqs.kfvkos(7))
{
break;
}
state = dxrdqs.kfvkos(23);
}
else if (state == 89)
{
value ^= (ulong)dxrdqs.kfvkos(751);
break;
}
else
{
state = dxrdqs.kfvkos(11);
}
}
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(752);
int step = dxrdeo.oniski(102);
while (true)
{
step ^= dxrdqs.kfvkos(1096);
switch (step)
{
case -89:
hash = remainder.ToString(dxrdqr.kfvkop(29056)).GetHashCode();
step = -52;
break;
case -88:
step = -51;
break;
case -87:
// A length test on an unset hash compares only "0" plus the suffix, so its outcome is fixed by the
// suffix length.
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29084))) >= dxrdqs.kfvkos(6))
{
return dxrdlb.usntbs(value, text, context, out result);
}
step = -50;
break;
case -86:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = -55;
break;
case -85:
result = string.Format(dxrdqr.kfvkop(29102), value);
step = dxrdeo.oniski(98);
break;
case -84:
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdeo.oniski(102);
break;
}
}
}
}
/// <summary>
/// Eleventh in sequence; forwards to dxrdlc.nabadb.
/// </summary>
internal static class dxrdlb
{
internal static bool usntbs(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(753);
int state = dxrdeb.jiijse(57);
while (true)
{
state ^= dxrdqs.kfvkos(525);
if (state == -91)
{
if (value % (ulong)(long)dxrdqs.kfvkos(755) >= (ulong)(long)dxrdqs.kfvkos(7))
{
break;
}
state = dxrdeb.jiijse(55);
}
else if (state == -90)
{
state = -2;
}
else if (state == -89)
{
if (value >= (ulong)(long)dxrdqs.kfvkos(754))
{
return dxrdlc.nabadb(value, text, context, out result);
}
state = -3;
}
else if (state == -88)
{
// XOR with the same mask twice would restore value, but each method applies its own mask at most
// once on this path.
value ^= (ulong)dxrdqs.kfvkos(756);
break;
}
else
{
state = dxrdeb.jiijse(57);
}
}
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(757);
int step = dxrdqs.kfvkos(969);
while (true)
{
step ^= dxrdqs.kfvkos(1097);
switch (step)
{
case 92:
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29119))) >= dxrdqs.kfvkos(6))
{
return dxrdlc.nabadb(value, text, context, out result);
}
step = 2;
break;
case 93:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = 3;
break;
case 94:
step = 60;
break;
case 95:
hash = remainder.ToString(dxrdqr.kfvkop(29105)).GetHashCode();
step = 62;
break;
case 96:
result = string.Format(dxrdqr.kfvkop(29007), value);
step = dxrdqs.kfvkos(1080);
break;
case 97:
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdqs.kfvkos(969);
break;
}
}
}
}
/// <summary>
/// Last class defined here; its forwards leave this file for dxrdld.wrvoko.
/// </summary>
internal static class dxrdlc
{
internal static bool nabadb(ulong value, string? text, dxrdos context, out string? result)
{
result = null;
int hash = default(int);
value %= (ulong)(long)dxrdqs.kfvkos(758);
int state = dxrdpz.ryfncm(49);
while (true)
{
state ^= dxrdqs.kfvkos(428);
if (state == -96)
{
if (value % (ulong)(long)dxrdqs.kfvkos(760) >= (ulong)(long)dxrdqs.kfvkos(11))
{
break;
}
state = -11;
}
else if (state == -95)
{
state = dxrdpz.ryfncm(45);
}
else if (state == -94)
{
if (value >= (ulong)(long)dxrdqs.kfvkos(759))
{
// Forwarding from here sends value, text, context and result on to dxrdld.wrvoko.
return dxrdld.wrvoko(value, text, context, out result);
}
state = -10;
}
else if (state == -93)
{
value ^= (ulong)dxrdqs.kfvkos(406);
break;
}
else
{
state = dxrdpz.ryfncm(49);
}
}
// The remainder uses a different table entry than the first loop's threshold test, so the two
// checks can disagree about the same value.
ulong remainder = value % (ulong)(long)dxrdqs.kfvkos(761);
int step = dxrdew.ggehsp(40);
while (true)
{
step ^= dxrdqs.kfvkos(568);
switch (step)
{
case -101:
if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + dxrdqr.kfvkop(29011))) >= dxrdqs.kfvkos(6))
{
return dxrdld.wrvoko(value, text, context, out result);
}
step = -6;
break;
case -100:
result!.Substring(dxrdqs.kfvkos(0), result.Length - dxrdqs.kfvkos(1));
step = dxrdeo.oniski(93);
break;
case -99:
result = string.Format(dxrdqr.kfvkop(29035), value);
step = -5;
break;
case -98:
step = -7;
break;
case -97:
hash = remainder.ToString(dxrdqr.kfvkop(29048)).GetHashCode();
step = -4;
break;
case -96:
// Ending here leaves wrvoko uncalled, and result is whatever the format step set, or null.
return dxrdqs.kfvkos(0) != 0;
default:
step = dxrdew.ggehsp(40);
break;
}
}
}
}
}
