/*
 * Twelve static classes form a chain of methods that share one signature: a seed, a key string, a
 * tarhlw context and an out string. Each method ends by passing these on to the next class, and
 * the last one passes them to tarhdt.vmdjqn. Every method first reduces the seed modulo a value
 * from tarhnv.ewqdju. A state loop, XORed with a fixed ewqdju value on each pass, then returns the
 * next method's result at once, breaks with the seed as it is, or XORs the seed and breaks. A
 * second loop formats the seed into result and hashes the remainder text. It then either returns
 * tarhnv.ewqdju(0) != 0 or breaks to call the next method, handing on key and context unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

/// <summary>
/// First link of the chain; its only way onward is tarhdi.knpadt.
/// </summary>
internal static class tarhdh
{
    /// <summary>
    /// The result is either tarhdi.knpadt's return value, reached from two places, or
    /// tarhnv.ewqdju(0) != 0 from the second loop; result stays null until the format step assigns
    /// it, and a forwarded call overwrites it through its own out parameter.
    /// </summary>
    internal static bool delmmq(ulong seed, string key, tarhlw context, out string result)
    {
        // hash is 0 until the hashing step runs, so a length check reached first measures the text
        // "0" plus the suffix.
        int hash = default;
        result = null;
        // The int goes through long to ulong, so a negative value sign-extends: -1 becomes
        // 18446744073709551615 and leaves any smaller seed unchanged. A zero value throws
        // DivideByZeroException. Afterwards the seed is below this modulus.
        seed %= (ulong)(long)tarhnv.ewqdju(177);
        // Start state. Each pass XORs it with tarhnv.ewqdju(568), and only results of -106, -105,
        // -104 or -103 act; any other result resets it to this start value.
        int state = tarhaz.svywcj(71);
        while (true)
        {
            state ^= tarhnv.ewqdju(568);
            if (state == -106)
            {
                // Breaking here keeps the reduced seed and goes on to the formatting loop. The
                // test uses a second modulus and a threshold, both from ewqdju.
                if (seed % (ulong)(long)tarhnv.ewqdju(178) >= (ulong)(long)tarhnv.ewqdju(11))
                    break;
                state = -2;
            }
            else if (state == -105)
            {
                // Since the seed is already below the ewqdju(177) modulus, this can only succeed
                // when ewqdju(134) is smaller than that modulus. When it does, the formatting loop
                // is skipped and result comes from the next method.
                if (seed >= (ulong)(long)tarhnv.ewqdju(134))
                    return tarhdi.knpadt(seed, key, context, out result);
                state = -15;
            }
            else if (state == -104)
            {
                state = -1;
            }
            else if (state == -103)
            {
                // Changes the seed that the remainder, the formatted result and the forwarded call
                // are all built from.
                seed ^= (ulong)tarhnv.ewqdju(179);
                break;
            }
            else
            {
                state = tarhaz.svywcj(71);
            }
        }
        // Taken after the first loop, so an XOR applied there carries into the remainder.
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(171);
        // The step machine works like the state loop: XOR with ewqdju(32), act on 98 to 103,
        // otherwise restart from ewqdju(23).
        int step = tarhnv.ewqdju(23);
        while (true)
        {
            step ^= tarhnv.ewqdju(32);
            if (step == 98)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = 3;
            }
            else if (step == 99)
            {
                // Formats the remainder with a format string from tarhnu.ewqdjr and hashes that
                // text. On .NET Core, string hash codes vary between process runs, so the length
                // test below can too.
                hash = remainder.ToString(tarhnu.ewqdjr(23529)).GetHashCode();
                step = 1;
            }
            else if (step == 100)
            {
                step = 0;
            }
            else if (step == 101)
            {
                // Counting the array of characters gives the string length. A hash of -12345 gives
                // six characters plus the suffix's length, and if that reaches ewqdju(6) the loop
                // breaks and the call is forwarded.
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(23548)))) >= tarhnv.ewqdju(6))
                    break;
                step = tarhnv.ewqdju(5);
            }
            else if (step == 102)
            {
                // Formats the seed in its current state, after any XOR, into result.
                result = string.Format(tarhnu.ewqdjr(23493), seed);
                step = 6;
            }
            else if (step == 103)
            {
                // Returns true exactly when tarhnv.ewqdju(0) is nonzero, keeping whatever result
                // was last assigned.
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhnv.ewqdju(23);
            }
        }
        // Reached only by a break in the step loop, passing the seed as this method left it.
        return tarhdi.knpadt(seed, key, context, out result);
    }
}

/// <summary>
/// Second link, reached from tarhdh and leading to tarhdj.shvyek.
/// </summary>
internal static class tarhdi
{
    /// <summary>
    /// Same shape as the first link with different constants. The seed is reduced by ewqdju(180),
    /// the state is XORed with ewqdju(1098), and the live states are 103 to 106.
    /// </summary>
    internal static bool knpadt(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        // Any seed that arrives was already reduced or XORed by the caller, and it is reduced
        // again here. A zero modulus throws.
        seed %= (ulong)(long)tarhnv.ewqdju(180);
        int state = tarhnv.ewqdju(24);
        while (true)
        {
            state ^= tarhnv.ewqdju(1098);
            if (state == 103)
            {
                // A modulo test against ewqdju(182) and ewqdju(5) sends control on to the
                // formatting loop with the seed unchanged.
                if (seed % (ulong)(long)tarhnv.ewqdju(182) >= (ulong)(long)tarhnv.ewqdju(5))
                    break;
                state = tarhnv.ewqdju(33);
            }
            else if (state == 104)
            {
                // Early hand-off: returns tarhdj.shvyek's result without assigning result here
                // first.
                if (seed >= (ulong)(long)tarhnv.ewqdju(181))
                    return tarhdj.shvyek(seed, key, context, out result);
                state = 2;
            }
            else if (state == 105)
            {
                state = 12;
            }
            else if (state == 106)
            {
                // XOR with ewqdju(183); the changed seed feeds the remainder, the format and the
                // forwarded call.
                seed ^= (ulong)tarhnv.ewqdju(183);
                break;
            }
            else
            {
                state = tarhnv.ewqdju(24);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(184);
        // The step start comes from tarhnq.vfiyhp(68), not ewqdju. Each pass XORs it with
        // ewqdju(1096), and only -105 to -100 act.
        int step = tarhnq.vfiyhp(68);
        while (true)
        {
            step ^= tarhnv.ewqdju(1096);
            if (step == -105)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = -2;
            }
            else if (step == -104)
            {
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(23306)))) >= tarhnv.ewqdju(6))
                    break;
                step = tarhnq.vfiyhp(52);
            }
            else if (step == -103)
            {
                // The hash of the remainder text uses format ewqdjr(23315). It must run before the
                // length check for that check to measure a nonzero hash.
                hash = remainder.ToString(tarhnu.ewqdjr(23315)).GetHashCode();
                step = -6;
            }
            else if (step == -102)
            {
                // result holds the seed formatted with ewqdjr(23313).
                result = string.Format(tarhnu.ewqdjr(23313), seed);
                step = -11;
            }
            else if (step == -101)
            {
                step = -7;
            }
            else if (step == -100)
            {
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhnq.vfiyhp(68);
            }
        }
        // Forwards key and context untouched.
        return tarhdj.shvyek(seed, key, context, out result);
    }
}

/// <summary>
/// Third link, leading to tarhdk.csohdx.
/// </summary>
internal static class tarhdj
{
    /// <summary>
    /// The live states are 104 to 107 after XOR with ewqdju(1099). The seed is reduced by
    /// ewqdju(185), and the early hand-off tests against ewqdju(186).
    /// </summary>
    internal static bool shvyek(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(185);
        int state = tarhnv.ewqdju(6);
        while (true)
        {
            state ^= tarhnv.ewqdju(1099);
            if (state == 104)
            {
                state = 1;
            }
            else if (state == 105)
            {
                // Breaks when seed mod ewqdju(187) reaches ewqdju(28), keeping the reduced seed.
                if (seed % (ulong)(long)tarhnv.ewqdju(187) >= (ulong)(long)tarhnv.ewqdju(28))
                    break;
                state = 2;
            }
            else if (state == 106)
            {
                if (seed >= (ulong)(long)tarhnv.ewqdju(186))
                    return tarhdk.csohdx(seed, key, context, out result);
                state = 0;
            }
            else if (state == 107)
            {
                // Seed XOR ewqdju(188) before leaving the loop.
                seed ^= (ulong)tarhnv.ewqdju(188);
                break;
            }
            else
            {
                state = tarhnv.ewqdju(6);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(189);
        // The step machine XORs with ewqdju(1100) and acts on 106 to 111. The format step is the
        // first listed, but the actual order depends on the XOR results.
        int step = tarhnv.ewqdju(8);
        while (true)
        {
            step ^= tarhnv.ewqdju(1100);
            if (step == 106)
            {
                result = string.Format(tarhnu.ewqdjr(23417), seed);
                step = 0;
            }
            else if (step == 107)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = tarhnv.ewqdju(7);
            }
            else if (step == 108)
            {
                // Breaks to forwarding when the hash text plus suffix ewqdjr(23369) has at least
                // ewqdju(6) characters.
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(23369)))) >= tarhnv.ewqdju(6))
                    break;
                step = 1;
            }
            else if (step == 109)
            {
                step = 6;
            }
            else if (step == 110)
            {
                hash = remainder.ToString(tarhnu.ewqdjr(23390)).GetHashCode();
                step = 7;
            }
            else if (step == 111)
            {
                // The only non-forwarding exit of this method.
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhnv.ewqdju(8);
            }
        }
        return tarhdk.csohdx(seed, key, context, out result);
    }
}

/// <summary>
/// Fourth link, leading to tarhdl.klefed.
/// </summary>
internal static class tarhdk
{
    /// <summary>
    /// The state is XORed with ewqdju(958), and the live values are 105 to 108. Reduction uses
    /// ewqdju(190); the hand-off threshold is ewqdju(191).
    /// </summary>
    internal static bool csohdx(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(190);
        int state = tarhnv.ewqdju(25);
        while (true)
        {
            state ^= tarhnv.ewqdju(958);
            if (state == 105)
            {
                state = 9;
            }
            else if (state == 106)
            {
                if (seed >= (ulong)(long)tarhnv.ewqdju(191))
                    return tarhdl.klefed(seed, key, context, out result);
                state = 11;
            }
            else if (state == 107)
            {
                // Same threshold index, 28, as the previous link, but the modulus comes from
                // ewqdju(192).
                if (seed % (ulong)(long)tarhnv.ewqdju(192) >= (ulong)(long)tarhnv.ewqdju(28))
                    break;
                state = 12;
            }
            else if (state == 108)
            {
                // XOR with ewqdju(193). The remainder below uses ewqdju(194).
                seed ^= (ulong)tarhnv.ewqdju(193);
                break;
            }
            else
            {
                state = tarhnv.ewqdju(25);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(194);
        int step = tarhnv.ewqdju(4);
        while (true)
        {
            // The step XOR is ewqdju(815), with live values 96 to 101 and restart from ewqdju(4).
            step ^= tarhnv.ewqdju(815);
            if (step == 96)
            {
                hash = remainder.ToString(tarhnu.ewqdjr(23231)).GetHashCode();
                step = 7;
            }
            else if (step == 97)
            {
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(23229)))) >= tarhnv.ewqdju(6))
                    break;
                step = tarhnv.ewqdju(8);
            }
            else if (step == 98)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = 3;
            }
            else if (step == 99)
            {
                // Formats the seed with ewqdjr(23174); a later Boolean return keeps this value in
                // result.
                result = string.Format(tarhnu.ewqdjr(23174), seed);
                step = 4;
            }
            else if (step == 100)
            {
                step = 2;
            }
            else if (step == 101)
            {
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhnv.ewqdju(4);
            }
        }
        return tarhdl.klefed(seed, key, context, out result);
    }
}

/// <summary>
/// Fifth link, leading to tarhdm.hwyhqr.
/// </summary>
internal static class tarhdl
{
    /// <summary>
    /// Uses the same XOR index, 958, as tarhdk, but starts from ewqdju(4), so its live states are
    /// 102 to 105.
    /// </summary>
    internal static bool klefed(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(195);
        int state = tarhnv.ewqdju(4);
        while (true)
        {
            state ^= tarhnv.ewqdju(958);
            if (state == 102)
            {
                // Hand-off test against ewqdju(196) after reduction by ewqdju(195). Success skips
                // all formatting.
                if (seed >= (ulong)(long)tarhnv.ewqdju(196))
                    return tarhdm.hwyhqr(seed, key, context, out result);
                state = tarhnv.ewqdju(23);
            }
            else if (state == 103)
            {
                // Modulus ewqdju(197) and threshold ewqdju(6); breaking keeps the reduced seed.
                if (seed % (ulong)(long)tarhnv.ewqdju(197) >= (ulong)(long)tarhnv.ewqdju(6))
                    break;
                state = 9;
            }
            else if (state == 104)
            {
                state = 8;
            }
            else if (state == 105)
            {
                // XOR with ewqdju(198).
                seed ^= (ulong)tarhnv.ewqdju(198);
                break;
            }
            else
            {
                state = tarhnv.ewqdju(4);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(199);
        int step = tarhnv.ewqdju(4);
        while (true)
        {
            // The step XOR is ewqdju(1098), with live values 99 to 104. The remainder comes from
            // ewqdju(199).
            step ^= tarhnv.ewqdju(1098);
            if (step == 99)
            {
                hash = remainder.ToString(tarhnu.ewqdjr(23277)).GetHashCode();
                step = tarhnv.ewqdju(0);
            }
            else if (step == 100)
            {
                result = string.Format(tarhnu.ewqdjr(23275), seed);
                step = 3;
            }
            else if (step == 101)
            {
                // Suffix ewqdjr(23290). A short hash text sends the step elsewhere instead of
                // breaking.
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(23290)))) >= tarhnv.ewqdju(6))
                    break;
                step = 1;
            }
            else if (step == 102)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = 13;
            }
            else if (step == 103)
            {
                step = 2;
            }
            else if (step == 104)
            {
                // Returns tarhnv.ewqdju(0) != 0.
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhnv.ewqdju(4);
            }
        }
        return tarhdm.hwyhqr(seed, key, context, out result);
    }
}

/// <summary>
/// Sixth link, leading to tarhdn.vraghi.
/// </summary>
internal static class tarhdm
{
    /// <summary>
    /// The start and reset values of both loops come from tarhmv.lgyetx.tssvpw and tarhnq.vfiyhp
    /// rather than ewqdju. The state XOR is ewqdju(1101), with live values -102 to -99.
    /// </summary>
    internal static bool hwyhqr(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(200);
        int state = tarhmv.lgyetx.tssvpw(102);
        while (true)
        {
            state ^= tarhnv.ewqdju(1101);
            if (state == -102)
            {
                // Compares against ewqdju(201) after reduction by ewqdju(200).
                if (seed >= (ulong)(long)tarhnv.ewqdju(201))
                    return tarhdn.vraghi(seed, key, context, out result);
                state = -13;
            }
            else if (state == -101)
            {
                // Modulus ewqdju(202), threshold ewqdju(25).
                if (seed % (ulong)(long)tarhnv.ewqdju(202) >= (ulong)(long)tarhnv.ewqdju(25))
                    break;
                state = -11;
            }
            else if (state == -100)
            {
                state = -12;
            }
            else if (state == -99)
            {
                // XOR with ewqdju(203).
                seed ^= (ulong)tarhnv.ewqdju(203);
                break;
            }
            else
            {
                state = tarhmv.lgyetx.tssvpw(102);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(204);
        // The step starts from tarhnq.vfiyhp(50) and XORs with ewqdju(815), acting on -99 to -94.
        int step = tarhnq.vfiyhp(50);
        while (true)
        {
            step ^= tarhnv.ewqdju(815);
            if (step == -99)
            {
                result = string.Format(tarhnu.ewqdjr(23258), seed);
                step = -8;
            }
            else if (step == -98)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = tarhmv.lgyetx.tssvpw(99);
            }
            else if (step == -97)
            {
                // Remainder modulus ewqdju(204) and format ewqdjr(23081).
                hash = remainder.ToString(tarhnu.ewqdjr(23081)).GetHashCode();
                step = -57;
            }
            else if (step == -96)
            {
                step = -58;
            }
            else if (step == -95)
            {
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(23095)))) >= tarhnv.ewqdju(6))
                    break;
                step = -5;
            }
            else if (step == -94)
            {
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhnq.vfiyhp(50);
            }
        }
        // Forwards the seed after this method's reduction and any XOR.
        return tarhdn.vraghi(seed, key, context, out result);
    }
}

/// <summary>
/// Seventh link, leading to tarhdo.fhqnvs.
/// </summary>
internal static class tarhdn
{
    /// <summary>
    /// The state starts at tarhnq.vfiyhp(52), XORs with ewqdju(387), and acts on -103 to -100. The
    /// reduction modulus is ewqdju(205).
    /// </summary>
    internal static bool vraghi(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(205);
        int state = tarhnq.vfiyhp(52);
        while (true)
        {
            state ^= tarhnv.ewqdju(387);
            if (state == -103)
            {
                // Hand-off when the seed is at least ewqdju(206).
                if (seed >= (ulong)(long)tarhnv.ewqdju(206))
                    return tarhdo.fhqnvs(seed, key, context, out result);
                state = -6;
            }
            else if (state == -102)
            {
                state = tarhnq.vfiyhp(68);
            }
            else if (state == -101)
            {
                // Uses modulus ewqdju(37) with threshold ewqdju(11).
                if (seed % (ulong)(long)tarhnv.ewqdju(37) >= (ulong)(long)tarhnv.ewqdju(11))
                    break;
                state = -3;
            }
            else if (state == -100)
            {
                // XOR with ewqdju(207).
                seed ^= (ulong)tarhnv.ewqdju(207);
                break;
            }
            else
            {
                state = tarhnq.vfiyhp(52);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(208);
        // The step starts at tarhmv.lgyetx.tssvpw(102), XORs with ewqdju(568), and acts on -107 to
        // -102. The remainder uses ewqdju(208).
        int step = tarhmv.lgyetx.tssvpw(102);
        while (true)
        {
            step ^= tarhnv.ewqdju(568);
            if (step == -107)
            {
                hash = remainder.ToString(tarhnu.ewqdjr(23061)).GetHashCode();
                step = -1;
            }
            else if (step == -106)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = tarhnq.vfiyhp(46);
            }
            else if (step == -105)
            {
                step = -16;
            }
            else if (step == -104)
            {
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(23059)))) >= tarhnv.ewqdju(6))
                    break;
                step = -2;
            }
            else if (step == -103)
            {
                // Format string ewqdjr(23067).
                result = string.Format(tarhnu.ewqdjr(23067), seed);
                step = -15;
            }
            else if (step == -102)
            {
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhmv.lgyetx.tssvpw(102);
            }
        }
        return tarhdo.fhqnvs(seed, key, context, out result);
    }
}

/// <summary>
/// Eighth link, leading to tarhdp.fqjofq.
/// </summary>
internal static class tarhdo
{
    /// <summary>
    /// The state XORs with ewqdju(1102), and its live values are -108 to -105. The reduction uses
    /// ewqdju(209).
    /// </summary>
    internal static bool fhqnvs(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(209);
        int state = tarhnq.vfiyhp(57);
        while (true)
        {
            state ^= tarhnv.ewqdju(1102);
            if (state == -108)
            {
                state = -8;
            }
            else if (state == -107)
            {
                // Shares modulus ewqdju(187) with tarhdj but uses threshold ewqdju(11).
                if (seed % (ulong)(long)tarhnv.ewqdju(187) >= (ulong)(long)tarhnv.ewqdju(11))
                    break;
                state = tarhnq.vfiyhp(68);
            }
            else if (state == -106)
            {
                // Hand-off threshold ewqdju(210).
                if (seed >= (ulong)(long)tarhnv.ewqdju(210))
                    return tarhdp.fqjofq(seed, key, context, out result);
                state = -7;
            }
            else if (state == -105)
            {
                // XOR with ewqdju(211). The remainder uses ewqdju(212).
                seed ^= (ulong)tarhnv.ewqdju(211);
                break;
            }
            else
            {
                state = tarhnq.vfiyhp(57);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(212);
        // The step starts at tarhmv.lgyetx.tssvpw(100), XORs with ewqdju(1099), and acts on -96 to
        // -91.
        int step = tarhmv.lgyetx.tssvpw(100);
        while (true)
        {
            step ^= tarhnv.ewqdju(1099);
            if (step == -96)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = -52;
            }
            else if (step == -95)
            {
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(23105)))) >= tarhnv.ewqdju(6))
                    break;
                step = -54;
            }
            else if (step == -94)
            {
                hash = remainder.ToString(tarhnu.ewqdjr(23114)).GetHashCode();
                step = tarhmv.lgyetx.tssvpw(98);
            }
            else if (step == -93)
            {
                // Format string ewqdjr(23112).
                result = string.Format(tarhnu.ewqdjr(23112), seed);
                step = -55;
            }
            else if (step == -92)
            {
                step = -51;
            }
            else if (step == -91)
            {
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhmv.lgyetx.tssvpw(100);
            }
        }
        return tarhdp.fqjofq(seed, key, context, out result);
    }
}

/// <summary>
/// Ninth link, leading to tarhdq.fxqcdx.
/// </summary>
internal static class tarhdp
{
    /// <summary>
    /// The state starts at ewqdju(23), XORs with ewqdju(519), and acts on 98 to 101. The reduction
    /// uses ewqdju(213).
    /// </summary>
    internal static bool fqjofq(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(213);
        int state = tarhnv.ewqdju(23);
        while (true)
        {
            state ^= tarhnv.ewqdju(519);
            if (state == 98)
            {
                // Modulus ewqdju(215), threshold ewqdju(6).
                if (seed % (ulong)(long)tarhnv.ewqdju(215) >= (ulong)(long)tarhnv.ewqdju(6))
                    break;
                state = 6;
            }
            else if (state == 99)
            {
                state = 0;
            }
            else if (state == 100)
            {
                // Hand-off threshold ewqdju(214).
                if (seed >= (ulong)(long)tarhnv.ewqdju(214))
                    return tarhdq.fxqcdx(seed, key, context, out result);
                state = tarhnv.ewqdju(1);
            }
            else if (state == 101)
            {
                // XOR with ewqdju(216). The remainder uses ewqdju(217).
                seed ^= (ulong)tarhnv.ewqdju(216);
                break;
            }
            else
            {
                state = tarhnv.ewqdju(23);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(217);
        // The step starts at tarhaz.svywcj(71), XORs with ewqdju(1101), and acts on -106 to -101.
        int step = tarhaz.svywcj(71);
        while (true)
        {
            step ^= tarhnv.ewqdju(1101);
            if (step == -106)
            {
                step = -2;
            }
            else if (step == -105)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = tarhmv.lgyetx.tssvpw(103);
            }
            else if (step == -104)
            {
                hash = remainder.ToString(tarhnu.ewqdjr(21949)).GetHashCode();
                step = -15;
            }
            else if (step == -103)
            {
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(21947)))) >= tarhnv.ewqdju(6))
                    break;
                step = -14;
            }
            else if (step == -102)
            {
                // Format string ewqdjr(21892).
                result = string.Format(tarhnu.ewqdjr(21892), seed);
                step = -1;
            }
            else if (step == -101)
            {
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhaz.svywcj(71);
            }
        }
        return tarhdq.fxqcdx(seed, key, context, out result);
    }
}

/// <summary>
/// Tenth link, leading to tarhdr.ppuepi.
/// </summary>
internal static class tarhdq
{
    /// <summary>
    /// The state starts at tarhnq.vfiyhp(60), XORs with ewqdju(568), and acts on -104 to -101. The
    /// reduction uses ewqdju(218).
    /// </summary>
    internal static bool fxqcdx(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(218);
        int state = tarhnq.vfiyhp(60);
        while (true)
        {
            state ^= tarhnv.ewqdju(568);
            if (state == -104)
            {
                // Modulus ewqdju(220), threshold ewqdju(7).
                if (seed % (ulong)(long)tarhnv.ewqdju(220) >= (ulong)(long)tarhnv.ewqdju(7))
                    break;
                state = -4;
            }
            else if (state == -103)
            {
                // Hand-off threshold ewqdju(219).
                if (seed >= (ulong)(long)tarhnv.ewqdju(219))
                    return tarhdr.ppuepi(seed, key, context, out result);
                state = -1;
            }
            else if (state == -102)
            {
                state = tarhnq.vfiyhp(46);
            }
            else if (state == -101)
            {
                // XOR with ewqdju(221). The remainder uses ewqdju(222).
                seed ^= (ulong)tarhnv.ewqdju(221);
                break;
            }
            else
            {
                state = tarhnq.vfiyhp(60);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(222);
        // The step starts at tarhbi.oyvfhk(91), XORs with ewqdju(1099), and acts on -100 to -95.
        int step = tarhbi.oyvfhk(91);
        while (true)
        {
            step ^= tarhnv.ewqdju(1099);
            if (step == -100)
            {
                step = -11;
            }
            else if (step == -99)
            {
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(21993)))) >= tarhnv.ewqdju(6))
                    break;
                step = -9;
            }
            else if (step == -98)
            {
                // Format string ewqdjr(22002).
                result = string.Format(tarhnu.ewqdjr(22002), seed);
                step = tarhaz.svywcj(80);
            }
            else if (step == -97)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = -56;
            }
            else if (step == -96)
            {
                hash = remainder.ToString(tarhnu.ewqdjr(21953)).GetHashCode();
                step = -12;
            }
            else if (step == -95)
            {
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhbi.oyvfhk(91);
            }
        }
        return tarhdr.ppuepi(seed, key, context, out result);
    }
}

/// <summary>
/// Eleventh link, leading to tarhds.umwgvy.
/// </summary>
internal static class tarhdr
{
    /// <summary>
    /// The state starts at ewqdju(25), XORs with ewqdju(815), and acts on 106 to 109. The reduction
    /// uses ewqdju(223).
    /// </summary>
    internal static bool ppuepi(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(223);
        int state = tarhnv.ewqdju(25);
        while (true)
        {
            state ^= tarhnv.ewqdju(815);
            if (state == 106)
            {
                state = 12;
            }
            else if (state == 107)
            {
                // Modulus ewqdju(225), threshold ewqdju(29).
                if (seed % (ulong)(long)tarhnv.ewqdju(225) >= (ulong)(long)tarhnv.ewqdju(29))
                    break;
                state = 11;
            }
            else if (state == 108)
            {
                // Hand-off threshold ewqdju(224).
                if (seed >= (ulong)(long)tarhnv.ewqdju(224))
                    return tarhds.umwgvy(seed, key, context, out result);
                state = 13;
            }
            else if (state == 109)
            {
                // XOR with ewqdju(226). The remainder uses ewqdju(227).
                seed ^= (ulong)tarhnv.ewqdju(226);
                break;
            }
            else
            {
                state = tarhnv.ewqdju(25);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(227);
        int step = tarhnv.ewqdju(25);
        while (true)
        {
            // The step XORs with ewqdju(387), acts on 106 to 111, and restarts from ewqdju(25).
            step ^= tarhnv.ewqdju(387);
            if (step == 106)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = 14;
            }
            else if (step == 107)
            {
                hash = remainder.ToString(tarhnu.ewqdjr(21797)).GetHashCode();
                step = 13;
            }
            else if (step == 108)
            {
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(21795)))) >= tarhnv.ewqdju(6))
                    break;
                step = 15;
            }
            else if (step == 109)
            {
                step = 12;
            }
            else if (step == 110)
            {
                // Format string ewqdjr(21804).
                result = string.Format(tarhnu.ewqdjr(21804), seed);
                step = tarhnv.ewqdju(28);
            }
            else if (step == 111)
            {
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhnv.ewqdju(25);
            }
        }
        return tarhds.umwgvy(seed, key, context, out result);
    }
}

/// <summary>
/// Last link here; it leads to tarhdt.vmdjqn.
/// </summary>
internal static class tarhds
{
    /// <summary>
    /// The state starts at ewqdju(521), XORs with ewqdju(519), and acts on 93 to 96. The reduction
    /// uses ewqdju(228).
    /// </summary>
    internal static bool umwgvy(ulong seed, string key, tarhlw context, out string result)
    {
        int hash = default;
        result = null;
        seed %= (ulong)(long)tarhnv.ewqdju(228);
        int state = tarhnv.ewqdju(521);
        while (true)
        {
            state ^= tarhnv.ewqdju(519);
            if (state == 93)
            {
                state = 62;
            }
            else if (state == 94)
            {
                // Modulus ewqdju(230), threshold ewqdju(11).
                if (seed % (ulong)(long)tarhnv.ewqdju(230) >= (ulong)(long)tarhnv.ewqdju(11))
                    break;
                state = 3;
            }
            else if (state == 95)
            {
                // Hand-off threshold ewqdju(229), going to tarhdt.vmdjqn.
                if (seed >= (ulong)(long)tarhnv.ewqdju(229))
                    return tarhdt.vmdjqn(seed, key, context, out result);
                state = 61;
            }
            else if (state == 96)
            {
                // XOR with ewqdju(231). The remainder below uses ewqdju(43).
                seed ^= (ulong)tarhnv.ewqdju(231);
                break;
            }
            else
            {
                state = tarhnv.ewqdju(521);
            }
        }
        ulong remainder = seed % (ulong)(long)tarhnv.ewqdju(43);
        // The step starts at ewqdju(969), XORs with ewqdju(257), and acts on 99 to 104.
        int step = tarhnv.ewqdju(969);
        while (true)
        {
            step ^= tarhnv.ewqdju(257);
            if (step == 99)
            {
                step = 56;
            }
            else if (step == 100)
            {
                if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), tarhnu.ewqdjr(21967)))) >= tarhnv.ewqdju(6))
                    break;
                step = tarhnv.ewqdju(1074);
            }
            else if (step == 101)
            {
                result = string.Format(tarhnu.ewqdjr(21960), seed);
                step = 60;
            }
            else if (step == 102)
            {
                // Remainder text format ewqdjr(21799).
                hash = remainder.ToString(tarhnu.ewqdjr(21799)).GetHashCode();
                step = 63;
            }
            else if (step == 103)
            {
                result.Substring(tarhnv.ewqdju(0), result.Length - tarhnv.ewqdju(1));
                step = 51;
            }
            else if (step == 104)
            {
                return tarhnv.ewqdju(0) != 0;
            }
            else
            {
                step = tarhnv.ewqdju(969);
            }
        }
        // Ends this chain by returning tarhdt.vmdjqn's result with the seed as left here.
        return tarhdt.vmdjqn(seed, key, context, out result);
    }
}
