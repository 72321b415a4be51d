/*
 * Runs a fixed chain of eleven static links that each take a ulong seed, a key string and a tarhlw
 * target, passing key and target along unchanged. Each of the first ten links reduces the seed
 * with a modulus and may XOR it. It then either moves straight to the next link or enters a
 * state-machine loop. That loop leaves either by returning whether tarhnv.ewqdju(0) is nonzero or
 * by calling the next link. Each link receives the seed as the previous link left it. The last
 * link, tarhld.oqjiir, mixes the clock into the seed, may set the shared static flag cptqhl, and
 * either returns from its own loop or ends the chain with tarhle.ivhpfd(key, target).
 */
using System;
using System.Linq;
using IronXL;
using IronXL.Options;
namespace AlleNo.Extensions
{
    internal static class tarhkt
    {
        /// <summary>
        /// Entry point of the chain. key and target are never read here, only forwarded. Every exit
        /// that does not return tarhnv.ewqdju(0) != 0 hands the reduced seed to tarhku.virsuk.
        /// </summary>
        internal static bool wilrhb(ulong seed, string key, tarhlw target)
        {
            // text starts out null. The length test below joins it to a string with +, and C#
            // treats a null operand of + as an empty string. So until the formatting case has run,
            // that test measures only the tarhnu.ewqdjr string.
            string text = null;
            // Brings seed into the range from zero up to one less than the modulus. For example, a
            // seed of 2500 with a modulus of 1000 would become 500. A zero modulus throws
            // DivideByZeroException. In an unchecked context, a negative int cast to ulong becomes
            // a huge divisor, which leaves most seeds as they are.
            seed %= (ulong)tarhnv.ewqdju(1019);
            // C# has no direct comparison between a ulong and an int variable, so the seed is cast
            // to decimal to compare it with the int lookup. When seed is not below the threshold,
            // the loop is skipped and control goes straight to tarhku.virsuk.
            if ((decimal)seed < tarhnv.ewqdju(990))
            {
                // A second modulus test decides whether seed is XORed with another lookup value.
                // The XOR can move seed outside the range set just above, and the XORed seed is
                // what every later link receives.
                if (seed % (ulong)tarhnv.ewqdju(743) < (ulong)tarhnv.ewqdju(991))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1020);
                }
                // remainder is read only by the formatting case that fills text; taking it does
                // not change seed.
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1021);
                // step picks the action in the inner switch and state picks the branch of the
                // outer switch. Outer case -106 puts both back to these starting values, so the
                // machine begins again from its first dispatch.
                int step = tarhnq.vfiyhp(60);
                int state = -19;
                // The loop has no exit condition. It ends only through one of the return
                // statements in the inner switch.
                while (true)
                {
                    // state is XORed before every dispatch, so the case labels match the XORed
                    // value, not the value last assigned. For example, the -19 assigned at the
                    // start is dispatched as -19 XOR tarhnv.ewqdju(475).
                    state ^= tarhnv.ewqdju(475);
                    switch (state)
                    {
                        case -107:
                            state = tarhnq.vfiyhp(56);
                            continue;
                        case -106:
                            step = tarhnq.vfiyhp(60);
                            state = -19;
                            continue;
                        case -105:
                            // Inside this switch, every case that ends with break is followed by
                            // the XOR of step below, so the literal written into step is not the
                            // label reached next. default instead sets state and uses continue,
                            // which skips both that XOR and the reassignment at the bottom of the
                            // loop.
                            switch (step)
                            {
                                case -117:
                                    step = -8;
                                    break;
                                case -116:
                                    // Enumerable.ToArray on a string yields its characters, so
                                    // Count() is the combined length of text and the tarhnu.ewqdjr
                                    // string. For example, a two-character text and a
                                    // three-character string give 5. When the count reaches
                                    // tarhnv.ewqdju(6), the chain continues with the current seed.
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(19991)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhku.virsuk(seed, key, target);
                                    }
                                    step = -3;
                                    break;
                                case -115:
                                    // Formats remainder with a format string from tarhnu.ewqdjr.
                                    // This is the only assignment of text, so the length test sees
                                    // more than the fixed string only once this case has run.
                                    text = remainder.ToString(tarhnu.ewqdjr(20069));
                                    step = tarhnq.vfiyhp(53);
                                    break;
                                case -114:
                                    // Leaves the whole chain early, returning whether
                                    // tarhnv.ewqdju(0) is nonzero without calling any later link.
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = -29;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(508);
                            break;
                        case -104:
                            step ^= tarhnv.ewqdju(508);
                            break;
                    }
                    // Runs after each pass that reached break. state is overwritten with a fresh
                    // lookup before the next XOR and dispatch, so a state that matched no case
                    // still leads to another pass.
                    state = tarhnq.vfiyhp(47);
                }
            }
            // Fall-through path when seed was not below the threshold; seed keeps the value from
            // the single modulus.
            return tarhku.virsuk(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhku
    {
        /// <summary>
        /// Second link, the same shape as tarhkt.wilrhb but with its own moduli, thresholds and XOR
        /// keys, forwarding to tarhkv.ieoyog.
        /// </summary>
        internal static bool virsuk(ulong seed, string key, tarhlw target)
        {
            string text = null;
            // Works on the seed exactly as the first link left it, which may already have been
            // XORed there.
            seed %= (ulong)tarhnv.ewqdju(1022);
            if ((decimal)seed < tarhnv.ewqdju(50))
            {
                if (seed % (ulong)tarhnv.ewqdju(568) < (ulong)tarhnv.ewqdju(489))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1023);
                }
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1024);
                // Both control variables start from values that outer case 111 restores, so
                // reaching that case restarts the machine.
                int step = tarhnv.ewqdju(0);
                int state = 31;
                while (true)
                {
                    state ^= tarhnv.ewqdju(272);
                    switch (state)
                    {
                        case 111:
                            step = tarhnv.ewqdju(0);
                            state = 31;
                            continue;
                        case 112:
                            // These labels are matched against step, not state. The inner case
                            // 111, which returns, is therefore unrelated to the outer case 111,
                            // which resets the machine.
                            switch (step)
                            {
                                case 108:
                                    step = 1;
                                    break;
                                case 109:
                                    text = remainder.ToString(tarhnu.ewqdjr(20073));
                                    step = 3;
                                    break;
                                case 110:
                                    // Counts characters of text joined with a tarhnu.ewqdjr
                                    // string. A null text counts as empty here, so if this runs
                                    // before case 109 only the fixed string is measured.
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(20087)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhkv.ieoyog(seed, key, target);
                                    }
                                    step = 2;
                                    break;
                                case 111:
                                    // Early exit with the same tarhnv.ewqdju(0) != 0 result used
                                    // by every link's loop.
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = 2;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(272);
                            break;
                        case 113:
                            state = 28;
                            continue;
                        case 114:
                            step ^= tarhnv.ewqdju(272);
                            break;
                    }
                    // The bottom reassignment uses tarhnv.ewqdju(1082); its value decides which
                    // outer case the next XOR lands on.
                    state = tarhnv.ewqdju(1082);
                }
            }
            // Skips the loop entirely and forwards the reduced seed, key and target.
            return tarhkv.ieoyog(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhkv
    {
        /// <summary>
        /// Third link, passing to tarhkw.bowbas. Its starting state comes from tarhnv.ewqdju(0)
        /// rather than from a literal.
        /// </summary>
        internal static bool ieoyog(ulong seed, string key, tarhlw target)
        {
            string text = null;
            // Another modulus over the incoming seed, so the range narrows again unless the
            // earlier XORs pushed seed upward.
            seed %= (ulong)tarhnv.ewqdju(1025);
            if ((decimal)seed < tarhnv.ewqdju(1026))
            {
                if (seed % (ulong)tarhnv.ewqdju(1027) < (ulong)tarhnv.ewqdju(539))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1028);
                }
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1029);
                int step = tarhnq.vfiyhp(51);
                int state = tarhnv.ewqdju(0);
                while (true)
                {
                    state ^= tarhnv.ewqdju(964);
                    switch (state)
                    {
                        case 107:
                            // The four step labels here run from -106 to -103. After each break,
                            // step is XORed with tarhnv.ewqdju(640) before the next pass.
                            switch (step)
                            {
                                case -106:
                                    step = -32;
                                    break;
                                case -105:
                                    text = remainder.ToString(tarhnu.ewqdjr(20042));
                                    step = -18;
                                    break;
                                case -104:
                                    // On success the chain continues with tarhkw.bowbas; otherwise
                                    // step is set from the call below.
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(20040)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhkw.bowbas(seed, key, target);
                                    }
                                    // This link's next step comes from
                                    // IronXL.Options.LoadingOptions.mrxggb. The path after a
                                    // failed length test therefore depends on what that method
                                    // returns for 116.
                                    step = IronXL.Options.LoadingOptions.mrxggb(116);
                                    break;
                                case -103:
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = 3;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(640);
                            break;
                        case 108:
                            state = 2;
                            continue;
                        case 109:
                            step = tarhnq.vfiyhp(51);
                            state = tarhnv.ewqdju(0);
                            continue;
                        case 110:
                            step ^= tarhnv.ewqdju(640);
                            break;
                    }
                    state = tarhnv.ewqdju(8);
                }
            }
            // Path taken when the threshold check above fails.
            return tarhkw.bowbas(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhkw
    {
        /// <summary>
        /// Fourth link, forwarding to tarhkx.hpylyf. Its initial step and its reset both come from
        /// tarhaz.svywcj(80).
        /// </summary>
        internal static bool bowbas(ulong seed, string key, tarhlw target)
        {
            string text = null;
            seed %= (ulong)tarhnv.ewqdju(1030);
            // Uses the same threshold lookup, tarhnv.ewqdju(990), as the first link, but applies
            // it after a different modulus.
            if ((decimal)seed < tarhnv.ewqdju(990))
            {
                if (seed % (ulong)tarhnv.ewqdju(257) < (ulong)tarhnv.ewqdju(1031))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1032);
                }
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1033);
                int step = tarhaz.svywcj(80);
                int state = 13;
                while (true)
                {
                    state ^= tarhnv.ewqdju(475);
                    switch (state)
                    {
                        case 117:
                            step = tarhaz.svywcj(80);
                            state = 13;
                            continue;
                        case 118:
                            // Outer case 118 only moves state to tarhnv.ewqdju(6) and continues.
                            // That value is XORed again at the top before the next dispatch.
                            state = tarhnv.ewqdju(6);
                            continue;
                        case 119:
                            switch (step)
                            {
                                case -116:
                                    step = -12;
                                    break;
                                case -115:
                                    // Same length gate as the other links. A failed test sets step
                                    // from tarhmh.nonyxy(78) instead of a literal.
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(18860)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhkx.hpylyf(seed, key, target);
                                    }
                                    step = tarhmh.nonyxy(78);
                                    break;
                                case -114:
                                    // Fills text from remainder. Only after this does the gate
                                    // above measure more than the fixed string.
                                    text = remainder.ToString(tarhnu.ewqdjr(18874));
                                    step = -11;
                                    break;
                                case -113:
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = 0;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(544);
                            break;
                        case 120:
                            step ^= tarhnv.ewqdju(544);
                            break;
                    }
                    state = tarhnv.ewqdju(5);
                }
            }
            // Forwarding path when seed is at or above the threshold.
            return tarhkx.hpylyf(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhkx
    {
        /// <summary>
        /// Fifth link, forwarding to tarhky.dbtmkg. Its initial step comes from tarhaz.svywcj(76).
        /// </summary>
        internal static bool hpylyf(ulong seed, string key, tarhlw target)
        {
            string text = null;
            seed %= (ulong)tarhnv.ewqdju(1034);
            if ((decimal)seed < tarhnv.ewqdju(887))
            {
                // Here the XOR bound is the same lookup, tarhnv.ewqdju(1026), that later XORs step
                // inside the loop.
                if (seed % (ulong)tarhnv.ewqdju(34) < (ulong)tarhnv.ewqdju(1026))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1035);
                }
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1036);
                int step = tarhaz.svywcj(76);
                int state = -7;
                while (true)
                {
                    state ^= tarhnv.ewqdju(475);
                    switch (state)
                    {
                        case -119:
                            // This inner switch lists its formatting case first, but the order of
                            // execution is set only by the step values, not by the order of the
                            // cases.
                            switch (step)
                            {
                                case -107:
                                    text = remainder.ToString(tarhnu.ewqdjr(18831));
                                    step = -26;
                                    break;
                                case -106:
                                    // Gate that moves on to tarhky.dbtmkg when the combined
                                    // character count reaches tarhnv.ewqdju(6).
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(18827)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhky.dbtmkg(seed, key, target);
                                    }
                                    step = -24;
                                    break;
                                case -105:
                                    step = -25;
                                    break;
                                case -104:
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = -1;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(1026);
                            break;
                        case -118:
                            step = tarhaz.svywcj(76);
                            state = -7;
                            continue;
                        case -117:
                            // Outer case -117 takes its next state from tarhnq.vfiyhp(60) rather
                            // than a literal.
                            state = tarhnq.vfiyhp(60);
                            continue;
                        case -116:
                            step ^= tarhnv.ewqdju(1026);
                            break;
                    }
                    state = tarhnq.vfiyhp(70);
                }
            }
            // Fall-through forwarding of the current seed.
            return tarhky.dbtmkg(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhky
    {
        /// <summary>
        /// Sixth link, forwarding to tarhkz.eitihk. Its state is XORed with tarhnv.ewqdju(1026) and
        /// its step with tarhnv.ewqdju(475).
        /// </summary>
        internal static bool dbtmkg(ulong seed, string key, tarhlw target)
        {
            string text = null;
            seed %= (ulong)tarhnv.ewqdju(1037);
            // The threshold here is tarhnv.ewqdju(27). Seeds at or above it skip the loop.
            if ((decimal)seed < tarhnv.ewqdju(27))
            {
                if (seed % (ulong)tarhnv.ewqdju(1038) < (ulong)tarhnv.ewqdju(768))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1039);
                }
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1040);
                int step = tarhnq.vfiyhp(53);
                int state = 3;
                while (true)
                {
                    state ^= tarhnv.ewqdju(1026);
                    switch (state)
                    {
                        case 112:
                            step = tarhnq.vfiyhp(53);
                            state = 3;
                            continue;
                        case 113:
                            switch (step)
                            {
                                case -118:
                                    // Formatting case for this link. The format string comes from
                                    // tarhnu.ewqdjr(18920).
                                    text = remainder.ToString(tarhnu.ewqdjr(18920));
                                    step = -7;
                                    break;
                                case -117:
                                    step = -2;
                                    break;
                                case -116:
                                    // Length gate leading to tarhkz.eitihk.
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(18934)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhkz.eitihk(seed, key, target);
                                    }
                                    step = -8;
                                    break;
                                case -115:
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = 0;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(475);
                            break;
                        case 114:
                            state = tarhnv.ewqdju(5);
                            continue;
                        case 115:
                            step ^= tarhnv.ewqdju(475);
                            break;
                    }
                    // Every pass that ends in break sets state from tarhnv.ewqdju(1) before it is
                    // XORed again.
                    state = tarhnv.ewqdju(1);
                }
            }
            // Forwarding path when the threshold check fails.
            return tarhkz.eitihk(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhkz
    {
        /// <summary>
        /// Seventh link, forwarding to tarhla.dslcsu. Here both the state XOR and the step XOR use
        /// separate lookups, tarhnv.ewqdju(544) and tarhnv.ewqdju(1026).
        /// </summary>
        internal static bool eitihk(ulong seed, string key, tarhlw target)
        {
            string text = null;
            seed %= (ulong)tarhnv.ewqdju(1041);
            if ((decimal)seed < tarhnv.ewqdju(1042))
            {
                if (seed % (ulong)tarhnv.ewqdju(1043) < (ulong)tarhnv.ewqdju(1044))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1045);
                }
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1046);
                // step starts from tarhnv.ewqdju(50), and outer case -106 restores it along with
                // state -32.
                int step = tarhnv.ewqdju(50);
                int state = -32;
                while (true)
                {
                    state ^= tarhnv.ewqdju(544);
                    switch (state)
                    {
                        case -107:
                            switch (step)
                            {
                                case 106:
                                    text = remainder.ToString(tarhnu.ewqdjr(18890));
                                    // After formatting, step is taken from tarhnv.ewqdju(1063),
                                    // then XORed before the next dispatch.
                                    step = tarhnv.ewqdju(1063);
                                    break;
                                case 107:
                                    step = 27;
                                    break;
                                case 108:
                                    // Gate that continues to tarhla.dslcsu once the combined text
                                    // is long enough.
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(18888)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhla.dslcsu(seed, key, target);
                                    }
                                    step = 29;
                                    break;
                                case 109:
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    // An unmatched step sends state to tarhaz.svywcj(84). The
                                    // continue skips the bottom reassignment, which uses
                                    // tarhaz.svywcj(89) on other passes.
                                    state = tarhaz.svywcj(84);
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(1026);
                            break;
                        case -106:
                            step = tarhnv.ewqdju(50);
                            state = -32;
                            continue;
                        case -105:
                            state = -17;
                            continue;
                        case -104:
                            step ^= tarhnv.ewqdju(1026);
                            break;
                    }
                    state = tarhaz.svywcj(89);
                }
            }
            // Forwarding path when seed is not below the threshold.
            return tarhla.dslcsu(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhla
    {
        /// <summary>
        /// Eighth link, forwarding to tarhlb.drrdfw. Its step starts from tarhnv.ewqdju(29).
        /// </summary>
        internal static bool dslcsu(ulong seed, string key, tarhlw target)
        {
            string text = null;
            seed %= (ulong)tarhnv.ewqdju(1047);
            if ((decimal)seed < tarhnv.ewqdju(977))
            {
                // XOR decision for this link. It is tested on the seed after the modulus above,
                // not on the incoming value.
                if (seed % (ulong)tarhnv.ewqdju(96) < (ulong)tarhnv.ewqdju(215))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1048);
                }
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1049);
                int step = tarhnv.ewqdju(29);
                int state = -2;
                while (true)
                {
                    state ^= tarhnv.ewqdju(272);
                    switch (state)
                    {
                        case -112:
                            switch (step)
                            {
                                case 119:
                                    // When the combined character count reaches tarhnv.ewqdju(6),
                                    // control passes to tarhlb.drrdfw with the seed as it stands.
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(18732)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhlb.drrdfw(seed, key, target);
                                    }
                                    step = 11;
                                    break;
                                case 120:
                                    // Assigns text from remainder with the format string from
                                    // tarhnu.ewqdjr(18744).
                                    text = remainder.ToString(tarhnu.ewqdjr(18744));
                                    step = 6;
                                    break;
                                case 121:
                                    step = 8;
                                    break;
                                case 122:
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = -4;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(990);
                            break;
                        case -111:
                            step = tarhnv.ewqdju(29);
                            state = -2;
                            continue;
                        case -110:
                            state = -1;
                            continue;
                        case -109:
                            step ^= tarhnv.ewqdju(990);
                            break;
                    }
                    // Bottom reassignment from tarhnq.vfiyhp(46).
                    state = tarhnq.vfiyhp(46);
                }
            }
            // Fall-through forwarding.
            return tarhlb.drrdfw(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhlb
    {
        /// <summary>
        /// Ninth link, forwarding to tarhlc.yvstiy. Both its starting state and its reset state
        /// come from tarhnv.ewqdju(1003).
        /// </summary>
        internal static bool drrdfw(ulong seed, string key, tarhlw target)
        {
            string text = null;
            seed %= (ulong)tarhnv.ewqdju(1050);
            if ((decimal)seed < tarhnv.ewqdju(828))
            {
                if (seed % (ulong)tarhnv.ewqdju(1051) < (ulong)tarhnv.ewqdju(1052))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1053);
                }
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1054);
                int step = tarhnv.ewqdju(41);
                int state = tarhnv.ewqdju(1003);
                while (true)
                {
                    // The state XOR uses tarhnv.ewqdju(1071), while the step XOR further down uses
                    // tarhnv.ewqdju(1102).
                    state ^= tarhnv.ewqdju(1071);
                    switch (state)
                    {
                        case 113:
                            step = tarhnv.ewqdju(41);
                            state = tarhnv.ewqdju(1003);
                            continue;
                        case 114:
                            state = 29;
                            continue;
                        case 115:
                            switch (step)
                            {
                                case 120:
                                    step = 20;
                                    break;
                                case 121:
                                    text = remainder.ToString(tarhnu.ewqdjr(18710));
                                    step = 22;
                                    break;
                                case 122:
                                    // Gate to tarhlc.yvstiy. A failed test sets step from
                                    // tarhnv.ewqdju(1081).
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(18708)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhlc.yvstiy(seed, key, target);
                                    }
                                    step = tarhnv.ewqdju(1081);
                                    break;
                                case 123:
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = 30;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(1102);
                            break;
                        case 116:
                            step ^= tarhnv.ewqdju(1102);
                            break;
                    }
                    state = tarhnv.ewqdju(1063);
                }
            }
            // Forwarding path when the threshold check fails.
            return tarhlc.yvstiy(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhlc
    {
        /// <summary>
        /// Tenth link, the last with the modulus-and-gate shape. It forwards to tarhld.oqjiir,
        /// which ends the chain.
        /// </summary>
        internal static bool yvstiy(ulong seed, string key, tarhlw target)
        {
            string text = null;
            seed %= (ulong)tarhnv.ewqdju(1055);
            if ((decimal)seed < tarhnv.ewqdju(999))
            {
                if (seed % (ulong)tarhnv.ewqdju(1056) < (ulong)tarhnv.ewqdju(964))
                {
                    seed ^= (ulong)tarhnv.ewqdju(1057);
                }
                ulong remainder = seed % (ulong)tarhnv.ewqdju(1058);
                int step = tarhnq.vfiyhp(70);
                int state = 21;
                while (true)
                {
                    state ^= tarhnv.ewqdju(964);
                    switch (state)
                    {
                        case 120:
                            step = tarhnq.vfiyhp(70);
                            state = 21;
                            continue;
                        case 121:
                            switch (step)
                            {
                                case -106:
                                    step = -3;
                                    break;
                                case -105:
                                    text = remainder.ToString(tarhnu.ewqdjr(18752));
                                    // After formatting, the next step comes from
                                    // tarhmv.lgyetx.tssvpw(103).
                                    step = tarhmv.lgyetx.tssvpw(103);
                                    break;
                                case -104:
                                    // Gate into tarhld.oqjiir, still carrying seed, key and
                                    // target.
                                    if (Enumerable.ToArray(text + tarhnu.ewqdjr(18766)).Count() >= tarhnv.ewqdju(6))
                                    {
                                        return tarhld.oqjiir(seed, key, target);
                                    }
                                    step = -14;
                                    break;
                                case -103:
                                    return tarhnv.ewqdju(0) != 0;
                                default:
                                    state = 22;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(1100);
                            break;
                        case 122:
                            state = 20;
                            continue;
                        case 123:
                            step ^= tarhnv.ewqdju(1100);
                            break;
                    }
                    state = tarhnv.ewqdju(1081);
                }
            }
            // Forwarding path when seed is at or above the threshold.
            return tarhld.oqjiir(seed, key, target);
        }
    }
}
namespace AlleNo.Extensions
{
    internal static class tarhld
    {
        /// <summary>
        /// Static flag shared by every call to oqjiir. This method assigns it only while it is
        /// false, so once it becomes true, every later call skips the comparison and enters the
        /// loop.
        /// </summary>
        internal static bool cptqhl;
        /// <summary>
        /// Final link. Unlike the others, it applies no modulus to seed. It returns
        /// tarhnv.ewqdju(1) != 0 from its loop or ends with tarhle.ivhpfd, which receives key and
        /// target but not seed.
        /// </summary>
        internal static bool oqjiir(ulong seed, string key, tarhlw target)
        {
            string text = null;
            // Adds the current millisecond of the local clock, 0 through 999, so the same incoming
            // seed can give different values on different calls. In an unchecked context the sum
            // wraps if seed is near ulong.MaxValue.
            seed += (ulong)DateTime.Now.Millisecond;
            // Builds signature from the decimal text of seed followed by a tarhnu.ewqdjr format
            // applied to key and to seed's hash code. This is the only place key is read in the
            // whole chain.
            string signature = seed.ToString() + string.Format(tarhnu.ewqdjr(18595), key, seed.GetHashCode());
            if (!cptqhl)
            {
                // The flag becomes true only when signature equals seed formatted with another
                // tarhnu.ewqdjr format string.
                cptqhl = signature == seed.ToString(tarhnu.ewqdjr(18573));
            }
            if (cptqhl)
            {
                int step = tarhnv.ewqdju(23);
                int state = tarhnv.ewqdju(1);
                while (true)
                {
                    // Same dispatch scheme as the earlier links: the XORed state selects a case,
                    // and outer case 120 restores the starting values.
                    state ^= tarhnv.ewqdju(544);
                    switch (state)
                    {
                        case 118:
                            switch (step)
                            {
                                case 108:
                                    // Sets text from a format string and seed's hash code. The
                                    // Substring call in the next case reads text.
                                    text = string.Format(tarhnu.ewqdjr(18571), seed.GetHashCode());
                                    step = 5;
                                    break;
                                case 109:
                                    step = 6;
                                    break;
                                case 110:
                                    text.Substring(tarhnv.ewqdju(0), text.Length - tarhnv.ewqdju(1));
                                    step = tarhnv.ewqdju(7);
                                    break;
                                case 111:
                                    // This loop's only exit returns whether tarhnv.ewqdju(1) is
                                    // nonzero. It uses a different lookup index from the early
                                    // exits of the earlier links.
                                    return tarhnv.ewqdju(1) != 0;
                                default:
                                    state = 0;
                                    continue;
                            }
                            step ^= tarhnv.ewqdju(1100);
                            break;
                        case 119:
                            state = 15;
                            continue;
                        case 120:
                            step = tarhnv.ewqdju(23);
                            state = tarhnv.ewqdju(1);
                            continue;
                        case 121:
                            step ^= tarhnv.ewqdju(1100);
                            break;
                    }
                    state = tarhnv.ewqdju(36);
                }
            }
            // Reached only while cptqhl is false. The millisecond-adjusted seed is not passed on,
            // so it affects this call only through the flag comparison.
            return tarhle.ivhpfd(key, target);
        }
    }
}
