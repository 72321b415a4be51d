/*
 * Hands a seed, a text and an ldygwm context down a chain of twelve static methods, from
 * ldygme.ydvtdz to ldygmp.yjqiud, and each one ends by passing the same text and context to the
 * next class's method, with ldygmq.qacvsj at the end. Each link first reduces the seed modulo a
 * value from ldygyl.efufku and then runs a while/switch state loop. In that loop the state is
 * XORed with a key before every dispatch, so the case chosen is the stored value XOR the key, and
 * any state that matches no case resets to the start value. The first loop can forward at once
 * when the seed reaches a bound, or it can set a flag that XORs the seed. The second loop can
 * write result, compute a hash, or return ldygyl.efufku(0) != 0 without forwarding. Text and
 * context are never read in this file; they are only passed along.
 */
using System.Linq;
using AlleNo.Extensions;
using System;
using TorteNo.Properties;
namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain; its only member, ydvtdz, hands off to ldygmf.imyenc.
    /// </summary>
    internal static class ldygme
    {
        /// <summary>
        /// Returns either the chain's answer for the same text and context, or ldygyl.efufku(0) !=
        /// 0 when the inner loop reaches its return case. The seed passed on is the reduced and
        /// possibly XORed value, not the caller's original.
        /// </summary>
        internal static bool ydvtdz(ulong seed, string text, ldygwm context, out string result)
        {
            // Stays 0 unless the inner loop runs the hashing case before the length test.
            // Otherwise the test measures the characters of "0" plus the ldygyk.efufkr(5492)
            // string.
            int hash = default;
            // An out parameter must be assigned before any return. The early hand-off at case -128
            // relies on the callee to write the final value.
            result = null;
            // Keeps the seed below ldygyl.efufku(125), and every later threshold test compares
            // against this reduced value. If that call returned 0, the ulong modulo would throw
            // DivideByZeroException.
            seed %= (ulong)ldygyl.efufku(125);
            var mixSeed = false;
            // The default arm sets this same Resources.ewkamr(99) value again, so a state that
            // matches no case starts the dispatch over from here.
            int outer = Resources.ewkamr(99);
            while (true)
            {
                // The XOR runs before each switch, so a case that stores a constant and continues
                // selects the case equal to that constant XOR ldygyl.efufku(515). For example,
                // "outer = -3" leads next to the case numbered (-3 ^ key), not to -3.
                outer ^= ldygyl.efufku(515);
                switch (outer)
                {
                    case -128:
                        // A seed at or above ldygyl.efufku(126) skips this link's own work, and
                        // the already reduced seed goes straight to ldygmf.imyenc.
                        if (seed >= (ulong)ldygyl.efufku(126))
                        {
                            return ldygmf.imyenc(seed, text, context, out result);
                        }

                        outer = Resources.ewkamr(111);
                        continue;
                    case -127:
                        outer = -1;
                        continue;
                    case -126:
                        // Leaving the switch here ends the loop with mixSeed still false. Falling
                        // through to "outer = -3" moves to another state, which may lead to case
                        // -125, the only case that sets the flag.
                        if (seed % (ulong)ldygyl.efufku(127) >= (ulong)ldygyl.efufku(14))
                        {
                            break;
                        }

                        outer = -3;
                        continue;
                    case -125:
                        // The break after this leaves the loop with the flag raised, so the XOR
                        // below runs.
                        mixSeed = true;
                        break;
                    default:
                        outer = Resources.ewkamr(99);
                        continue;
                }

                // Only a case that breaks out of the switch reaches this line, because continue
                // skips it. So the loop ends exactly when a case breaks.
                break;
            }

            if (mixSeed)
            {
                // The mix happens before the remainder is taken, so the hash, the formatted result
                // and the forwarded seed all see the XORed value.
                seed ^= (ulong)ldygyl.efufku(128);
            }

            // The remainder is read only by the hashing case below, as the number it formats.
            var remainder = seed % (ulong)ldygyl.efufku(129);
            // The start value matches the one case -128 stores, but here it is combined with a
            // different key, ldygyl.efufku(35), so it does not select the same case.
            int inner = Resources.ewkamr(111);
            while (true)
            {
                inner ^= ldygyl.efufku(35);
                switch (inner)
                {
                    case -122:
                        // Counting the characters of the concatenated string gives its length,
                        // because ToArray yields one char per position. If the length reaches
                        // ldygyl.efufku(6), the loop breaks and control goes on to forwarding.
                        if (((string.Concat(hash.ToString(), ldygyk.efufkr(5492)).ToArray()).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = -3;
                        continue;
                    case -121:
                        inner = -13;
                        continue;
                    case -120:
                        // Formats the remainder with the ldygyk.efufkr(5485) pattern and keeps
                        // only the string's hash code. That code matters only through its decimal
                        // length in case -122.
                        hash = remainder.ToString(ldygyk.efufkr(5485)).GetHashCode();
                        inner = ldygwc.bamufm(103);
                        continue;
                    case -119:
                        // Puts the reduced seed into the ldygyk.efufkr(5475) pattern. Forwarding
                        // replaces this value through the out argument, so it only reaches the
                        // caller if case -117 returns.
                        result = string.Format(ldygyk.efufkr(5475), seed);
                        inner = -2;
                        continue;
                    case -118:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = -1;
                        continue;
                    case -117:
                        // Ends the chain at this link. The caller receives this boolean together
                        // with whatever result holds at this point, either null or the formatted
                        // seed.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = Resources.ewkamr(111);
                        continue;
                }

                break;
            }

            // Reached only after the inner loop breaks. The callee takes over result through its
            // own out parameter.
            return ldygmf.imyenc(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Second link; it is reached from ldygme.ydvtdz and hands off to ldygmg.aoxddd.
    /// </summary>
    internal static class ldygmf
    {
        /// <summary>
        /// Follows the same two-loop pattern with its own indexes. Modulus, thresholds and mixing
        /// value come from ldygyl.efufku(130) to (133), and the dispatch keys are
        /// ldygyl.efufku(989) and (1020).
        /// </summary>
        internal static bool imyenc(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            // Reduces whatever seed the previous link passed, so a seed that link already XORed is
            // reduced again here by ldygyl.efufku(130).
            seed %= (ulong)ldygyl.efufku(130);
            var mixSeed = false;
            // The start state comes from IronXL.Formatting.ConditionalFormatting.kvogft(96). The
            // default arm restores that same value.
            int outer = IronXL.Formatting.ConditionalFormatting.kvogft(96);
            while (true)
            {
                // Each pass XORs with ldygyl.efufku(989). The stored constants -14, -12 and -13
                // are therefore steps, not case labels.
                outer ^= ldygyl.efufku(989);
                switch (outer)
                {
                    case -127:
                        // A reduced seed of at least ldygyl.efufku(131) is forwarded unchanged to
                        // ldygmg.aoxddd, with no mixing or formatting in this link.
                        if (seed >= (ulong)ldygyl.efufku(131))
                        {
                            return ldygmg.aoxddd(seed, text, context, out result);
                        }

                        outer = -14;
                        continue;
                    case -126:
                        // The test compares the seed modulo ldygyl.efufku(31) against
                        // ldygyl.efufku(6). A high residue ends the loop without mixing, and a low
                        // one moves on by XOR.
                        if (seed % (ulong)ldygyl.efufku(31) >= (ulong)ldygyl.efufku(6))
                        {
                            break;
                        }

                        outer = -12;
                        continue;
                    case -125:
                        outer = -13;
                        continue;
                    case -124:
                        mixSeed = true;
                        break;
                    default:
                        outer = IronXL.Formatting.ConditionalFormatting.kvogft(96);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                // XORs with ldygyl.efufku(132) only when case -124 ran; otherwise the reduced seed
                // goes on as it is.
                seed ^= (ulong)ldygyl.efufku(132);
            }

            var remainder = seed % (ulong)ldygyl.efufku(133);
            // The inner start value is ldygyl.efufku(54), and it is combined with
            // ldygyl.efufku(1020) on every pass, the same way as the outer loop.
            int inner = ldygyl.efufku(54);
            while (true)
            {
                inner ^= ldygyl.efufku(1020);
                switch (inner)
                {
                    case 121:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = 11;
                        continue;
                    case 122:
                        // Uses format string ldygyk.efufkr(5522). As in the first link, the hash
                        // feeds only the length test in case 123.
                        hash = remainder.ToString(ldygyk.efufkr(5522)).GetHashCode();
                        inner = 14;
                        continue;
                    case 123:
                        // A concatenation length of at least ldygyl.efufku(6) breaks toward
                        // forwarding. Otherwise the state becomes ldygyl.efufku(28), which the
                        // next XOR turns into a new case.
                        if ((((string.Concat(hash.ToString(), ldygyk.efufkr(5520)).ToArray()).Count())) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = ldygyl.efufku(28);
                        continue;
                    case 124:
                        inner = 9;
                        continue;
                    case 125:
                        // Formats the seed with ldygyk.efufkr(5512). This value survives only if
                        // the loop then reaches case 126.
                        result = string.Format(ldygyk.efufkr(5512), seed);
                        inner = 12;
                        continue;
                    case 126:
                        // Returns without calling ldygmg.aoxddd, so none of the later links run on
                        // this path.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = ldygyl.efufku(54);
                        continue;
                }

                break;
            }

            return ldygmg.aoxddd(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Third link; it is called from ldygmf.imyenc and forwards to ldygmh.fjwrbk.
    /// </summary>
    internal static class ldygmg
    {
        /// <summary>
        /// Uses reduction ldygyl.efufku(134), bound (135), residue modulus (136), mixing value
        /// (137) and remainder modulus (25), with dispatch keys (1090) and (1096).
        /// </summary>
        internal static bool aoxddd(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(134);
            var mixSeed = false;
            // Both the start state and the default reset use ldygyl.efufku(8).
            int outer = ldygyl.efufku(8);
            while (true)
            {
                outer ^= ldygyl.efufku(1090);
                switch (outer)
                {
                    case 118:
                        // The case labels are listed in numeric order, not the order they run in.
                        // The XOR chain decides whether this residue test or the bound test at
                        // case 120 comes first.
                        if (seed % (ulong)ldygyl.efufku(136) >= (ulong)ldygyl.efufku(6))
                        {
                            break;
                        }

                        outer = 4;
                        continue;
                    case 119:
                        outer = 10;
                        continue;
                    case 120:
                        // A seed at or above ldygyl.efufku(135) goes straight to ldygmh.fjwrbk.
                        // Only values below the bound reach the mixing and formatting below.
                        if (seed >= (ulong)ldygyl.efufku(135))
                        {
                            return ldygmh.fjwrbk(seed, text, context, out result);
                        }

                        outer = 11;
                        continue;
                    case 121:
                        mixSeed = true;
                        break;
                    default:
                        outer = ldygyl.efufku(8);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                // Runs only after case 121 set the flag. The XOR can raise the seed above the
                // earlier bound, because no later check compares it again.
                seed ^= (ulong)ldygyl.efufku(137);
            }

            // Here the remainder modulus is ldygyl.efufku(25), which differs from the higher
            // indexes used in the neighbouring links.
            var remainder = seed % (ulong)ldygyl.efufku(25);
            int inner = ldygyl.efufku(0);
            while (true)
            {
                inner ^= ldygyl.efufku(1096);
                switch (inner)
                {
                    case 124:
                        // The ldygyk.efufkr(5560) pattern sets how the remainder is printed before
                        // hashing. Only the character count of the hash's decimal form matters
                        // downstream.
                        hash = remainder.ToString(ldygyk.efufkr(5560)).GetHashCode();
                        inner = 3;
                        continue;
                    case 125:
                        // Formats with ldygyk.efufkr(5566). Then the state 2 is XORed with
                        // ldygyl.efufku(1096) to pick the next case.
                        result = string.Format(ldygyk.efufkr(5566), seed);
                        inner = 2;
                        continue;
                    case 126:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = 253;
                        continue;
                    case 127:
                        // If the test passes, the loop breaks and the method forwards. If it
                        // fails, the state 1 leads by XOR to another case.
                        if ((((((string.Concat(hash.ToString(), ldygyk.efufkr(5549)).ToArray())))).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = 1;
                        continue;
                    case 128:
                        // Here the next state is computed by ldygyl.efufku(1092) rather than
                        // written as a literal, so it still goes through the XOR like the others.
                        inner = ldygyl.efufku(1092);
                        continue;
                    case 129:
                        // This is the only exit of this method that does not forward down the
                        // chain.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = ldygyl.efufku(0);
                        continue;
                }

                break;
            }

            return ldygmh.fjwrbk(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Fourth link; it is called from ldygmg.aoxddd and forwards to ldygmi.pqedfh.
    /// </summary>
    internal static class ldygmh
    {
        /// <summary>
        /// Same pattern again. The seed is reduced by ldygyl.efufku(138), compared against (139)
        /// and (140)/(12), mixed with (141), and the remainder is taken modulo (142).
        /// </summary>
        internal static bool fjwrbk(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(138);
            var mixSeed = false;
            // Uses ldygyl.efufku(12) both as the start state and as the residue threshold in case
            // 119. They serve different purposes: one is a dispatch value and the other a
            // comparison bound.
            int outer = ldygyl.efufku(12);
            while (true)
            {
                outer ^= ldygyl.efufku(1015);
                switch (outer)
                {
                    case 118:
                        // This case holds no work and only moves the state to ldygyl.efufku(46).
                        // Like every step, that value is XORed again before the next dispatch.
                        outer = ldygyl.efufku(46);
                        continue;
                    case 119:
                        // A residue modulo ldygyl.efufku(140) at or above ldygyl.efufku(12) ends
                        // the loop with no mixing.
                        if (seed % (ulong)ldygyl.efufku(140) >= (ulong)ldygyl.efufku(12))
                        {
                            break;
                        }

                        outer = 6;
                        continue;
                    case 120:
                        // The early hand-off sends the reduced seed to ldygmi.pqedfh with result
                        // still null from this method's own assignment.
                        if (seed >= (ulong)ldygyl.efufku(139))
                        {
                            return ldygmi.pqedfh(seed, text, context, out result);
                        }

                        outer = 8;
                        continue;
                    case 121:
                        mixSeed = true;
                        break;
                    default:
                        outer = ldygyl.efufku(12);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                seed ^= (ulong)ldygyl.efufku(141);
            }

            var remainder = seed % (ulong)ldygyl.efufku(142);
            int inner = ldygyl.efufku(5);
            while (true)
            {
                // The inner key ldygyl.efufku(702) is the same one ldygmn.awqybi later uses for
                // its outer loop. Each loop still keeps its own state variable.
                inner ^= ldygyl.efufku(702);
                switch (inner)
                {
                    case 122:
                        // Hashes the remainder formatted with ldygyk.efufkr(5542). Before this
                        // runs, hash is still 0.
                        hash = remainder.ToString(ldygyk.efufkr(5542)).GetHashCode();
                        inner = 6;
                        continue;
                    case 123:
                        result = string.Format(ldygyk.efufkr(5540), seed);
                        inner = 5;
                        continue;
                    case 124:
                        inner = 4;
                        continue;
                    case 125:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = 7;
                        continue;
                    case 126:
                        // The threshold here is ldygyl.efufku(6) as well. A length below it sends
                        // the state to ldygyl.efufku(6) as a new dispatch value.
                        if (((string.Concat(hash.ToString(), ldygyk.efufkr(5579)).ToArray()).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = ldygyl.efufku(6);
                        continue;
                    case 127:
                        // Returns here, which keeps ldygmi.pqedfh and the rest of the chain from
                        // running.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = ldygyl.efufku(5);
                        continue;
                }

                break;
            }

            return ldygmi.pqedfh(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Fifth link; it is called from ldygmh.fjwrbk and forwards to ldygmj.oratwu.
    /// </summary>
    internal static class ldygmi
    {
        /// <summary>
        /// Reduction ldygyl.efufku(143), bound (144), residue test (145)/(12), mixing value (146)
        /// and remainder modulus (147). The outer start comes from Resources.ewkamr(108).
        /// </summary>
        internal static bool pqedfh(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(143);
            var mixSeed = false;
            int outer = Resources.ewkamr(108);
            while (true)
            {
                outer ^= ldygyl.efufku(1011);
                switch (outer)
                {
                    case -115:
                        outer = -10;
                        continue;
                    case -114:
                        // A seed of at least ldygyl.efufku(144) is forwarded immediately.
                        if (seed >= (ulong)ldygyl.efufku(144))
                        {
                            return ldygmj.oratwu(seed, text, context, out result);
                        }

                        outer = -12;
                        continue;
                    case -113:
                        if (seed % (ulong)ldygyl.efufku(145) >= (ulong)ldygyl.efufku(12))
                        {
                            break;
                        }

                        // The next outer state is computed by Resources.ewkamr(118) rather than a
                        // literal. It is still XORed with ldygyl.efufku(1011) on the next pass.
                        outer = Resources.ewkamr(118);
                        continue;
                    case -112:
                        mixSeed = true;
                        break;
                    default:
                        outer = Resources.ewkamr(108);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                // This mixing uses ldygyl.efufku(146). Because it comes after the reduction, the
                // mixed seed is not bounded by ldygyl.efufku(143).
                seed ^= (ulong)ldygyl.efufku(146);
            }

            var remainder = seed % (ulong)ldygyl.efufku(147);
            // The inner start reuses IronXL.Formatting.ConditionalFormatting.kvogft(96), the same
            // call that ldygmf.imyenc uses for its outer start. Here it is paired with key
            // ldygyl.efufku(963).
            int inner = IronXL.Formatting.ConditionalFormatting.kvogft(96);
            while (true)
            {
                inner ^= ldygyl.efufku(963);
                switch (inner)
                {
                    case -119:
                        if (((string.Concat(hash.ToString(), ldygyk.efufkr(5580)).ToArray()).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = -16;
                        continue;
                    case -118:
                        // Formats the seed with ldygyk.efufkr(5572). Forwarding will replace this
                        // unless case -114 returns first.
                        result = string.Format(ldygyk.efufkr(5572), seed);
                        inner = -9;
                        continue;
                    case -117:
                        // Hashes the remainder printed with ldygyk.efufkr(5611). This case must
                        // run before the length test if that test is to see a non-zero hash.
                        hash = remainder.ToString(ldygyk.efufkr(5611)).GetHashCode();
                        inner = -13;
                        continue;
                    case -116:
                        inner = IronXL.Formatting.ConditionalFormatting.kvogft(106);
                        continue;
                    case -115:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = -12;
                        continue;
                    case -114:
                        // Returns without forwarding, so the caller gets the result as this method
                        // left it.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = IronXL.Formatting.ConditionalFormatting.kvogft(96);
                        continue;
                }

                break;
            }

            return ldygmj.oratwu(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Sixth link; it is called from ldygmi.pqedfh and forwards to ldygmk.xpmumi.
    /// </summary>
    internal static class ldygmj
    {
        /// <summary>
        /// Uses reduction ldygyl.efufku(148), bound (149), residue (150)/(7), mixing value (151)
        /// and remainder modulus (152). The outer key is (1095) and the inner key is (835).
        /// </summary>
        internal static bool oratwu(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(148);
            var mixSeed = false;
            int outer = ldygyl.efufku(40);
            while (true)
            {
                outer ^= ldygyl.efufku(1095);
                switch (outer)
                {
                    case 115:
                        outer = ldygyl.efufku(41);
                        continue;
                    case 116:
                        // A seed of at least ldygyl.efufku(149) goes directly to ldygmk.xpmumi.
                        if (seed >= (ulong)ldygyl.efufku(149))
                        {
                            return ldygmk.xpmumi(seed, text, context, out result);
                        }

                        outer = 12;
                        continue;
                    case 117:
                        // The residue threshold here is ldygyl.efufku(7), unlike the (6) or (12)
                        // used in earlier links.
                        if (seed % (ulong)ldygyl.efufku(150) >= (ulong)ldygyl.efufku(7))
                        {
                            break;
                        }

                        outer = 15;
                        continue;
                    case 118:
                        mixSeed = true;
                        break;
                    default:
                        outer = ldygyl.efufku(40);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                seed ^= (ulong)ldygyl.efufku(151);
            }

            var remainder = seed % (ulong)ldygyl.efufku(152);
            int inner = ldygyl.efufku(41);
            while (true)
            {
                inner ^= ldygyl.efufku(835);
                switch (inner)
                {
                    case 120:
                        // Formats with ldygyk.efufkr(5609). Then the state moves to
                        // ldygyl.efufku(54), which is XORed before dispatch.
                        result = string.Format(ldygyk.efufkr(5609), seed);
                        inner = ldygyl.efufku(54);
                        continue;
                    case 121:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = 11;
                        continue;
                    case 122:
                        // If the hash string plus ldygyk.efufkr(5144) is long enough, the loop
                        // breaks and the method forwards. If not, state 14 leads by XOR to another
                        // case.
                        if (((string.Concat(hash.ToString(), ldygyk.efufkr(5144)).ToArray()).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = 14;
                        continue;
                    case 123:
                        inner = 13;
                        continue;
                    case 124:
                        hash = remainder.ToString(ldygyk.efufkr(5136)).GetHashCode();
                        inner = 12;
                        continue;
                    case 125:
                        // This is the early exit; ldygmk.xpmumi is not called on this path.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = ldygyl.efufku(41);
                        continue;
                }

                break;
            }

            return ldygmk.xpmumi(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Seventh link; it is called from ldygmj.oratwu and forwards to ldygml.pyxmgq.
    /// </summary>
    internal static class ldygmk
    {
        /// <summary>
        /// Reduction ldygyl.efufku(153), bound (56), residue (154)/(46), mixing value (155) and
        /// remainder modulus (156). The key ldygyl.efufku(835) appears in both of its loops.
        /// </summary>
        internal static bool xpmumi(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(153);
            var mixSeed = false;
            int outer = ldygyl.efufku(6);
            while (true)
            {
                outer ^= ldygyl.efufku(835);
                switch (outer)
                {
                    case 117:
                        // The bound index (56) is lower than the neighbouring (153) to (156). A
                        // reduced seed at or above it forwards at once.
                        if (seed >= (ulong)ldygyl.efufku(56))
                        {
                            return ldygml.pyxmgq(seed, text, context, out result);
                        }

                        outer = 0;
                        continue;
                    case 118:
                        if (seed % (ulong)ldygyl.efufku(154) >= (ulong)ldygyl.efufku(46))
                        {
                            break;
                        }

                        outer = 14;
                        continue;
                    case 119:
                        outer = 1;
                        continue;
                    case 120:
                        mixSeed = true;
                        break;
                    default:
                        outer = ldygyl.efufku(6);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                // Runs only after case 120 set the flag, and it changes the seed that both
                // formatting and forwarding use.
                seed ^= (ulong)ldygyl.efufku(155);
            }

            var remainder = seed % (ulong)ldygyl.efufku(156);
            int inner = ldygyl.efufku(54);
            while (true)
            {
                inner ^= ldygyl.efufku(963);
                switch (inner)
                {
                    case 113:
                        inner = 11;
                        continue;
                    case 114:
                        // Compares the character count against ldygyl.efufku(6). On failure the
                        // state becomes ldygyl.efufku(16).
                        if (((string.Concat(hash.ToString(), ldygyk.efufkr(5142)).ToArray()).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = ldygyl.efufku(16);
                        continue;
                    case 115:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = 12;
                        continue;
                    case 116:
                        result = string.Format(ldygyk.efufkr(5135), seed);
                        inner = 9;
                        continue;
                    case 117:
                        // Hashes the remainder formatted with ldygyk.efufkr(5182) for the later
                        // length test.
                        hash = remainder.ToString(ldygyk.efufkr(5182)).GetHashCode();
                        inner = 8;
                        continue;
                    case 118:
                        // Returns without calling ldygml.pyxmgq.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = ldygyl.efufku(54);
                        continue;
                }

                break;
            }

            return ldygml.pyxmgq(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Eighth link; it is called from ldygmk.xpmumi and forwards to ldygmm.skgepp.
    /// </summary>
    internal static class ldygml
    {
        /// <summary>
        /// Reduction ldygyl.efufku(157), bound (158), residue (159)/(14), mixing value (160) and
        /// remainder modulus (161). Outer dispatch XORs with (1020) and inner with (835).
        /// </summary>
        internal static bool pyxmgq(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(157);
            var mixSeed = false;
            int outer = ldygyl.efufku(41);
            while (true)
            {
                outer ^= ldygyl.efufku(1020);
                switch (outer)
                {
                    case 127:
                        // A reduced seed at or above ldygyl.efufku(158) is handed to ldygmm.skgepp
                        // without further work.
                        if (seed >= (ulong)ldygyl.efufku(158))
                        {
                            return ldygmm.skgepp(seed, text, context, out result);
                        }

                        outer = 245;
                        continue;
                    case 128:
                        if (seed % (ulong)ldygyl.efufku(159) >= (ulong)ldygyl.efufku(14))
                        {
                            break;
                        }

                        outer = 247;
                        continue;
                    case 129:
                        // The next state comes from ldygyl.efufku(307). Cases like this only pass
                        // control along and are kept in the XOR chain.
                        outer = ldygyl.efufku(307);
                        continue;
                    case 130:
                        mixSeed = true;
                        break;
                    default:
                        outer = ldygyl.efufku(41);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                seed ^= (ulong)ldygyl.efufku(160);
            }

            var remainder = seed % (ulong)ldygyl.efufku(161);
            // The inner start is IronXL.Formatting.ConditionalFormatting.kvogft(74), and the
            // default arm restores the same value.
            int inner = IronXL.Formatting.ConditionalFormatting.kvogft(74);
            while (true)
            {
                inner ^= ldygyl.efufku(835);
                switch (inner)
                {
                    case -116:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = -25;
                        continue;
                    case -115:
                        result = string.Format(ldygyk.efufkr(5180), seed);
                        inner = -6;
                        continue;
                    case -114:
                        if (((string.Concat(hash.ToString(), ldygyk.efufkr(5155)).ToArray()).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = -5;
                        continue;
                    case -113:
                        // Takes the next state from IronXL.WorkSheet.dpdddx(78), which is then
                        // XORed with ldygyl.efufku(835).
                        inner = IronXL.WorkSheet.dpdddx(78);
                        continue;
                    case -112:
                        // Hashes the remainder printed with ldygyk.efufkr(5156). Only the decimal
                        // length of the hash matters afterwards.
                        hash = remainder.ToString(ldygyk.efufkr(5156)).GetHashCode();
                        inner = -8;
                        continue;
                    case -111:
                        // Returns without forwarding.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = IronXL.Formatting.ConditionalFormatting.kvogft(74);
                        continue;
                }

                break;
            }

            return ldygmm.skgepp(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Ninth link; it is called from ldygml.pyxmgq and forwards to ldygmn.awqybi.
    /// </summary>
    internal static class ldygmm
    {
        /// <summary>
        /// Reduction ldygyl.efufku(162), bound (163), residue (164)/(20), mixing value (165) and
        /// remainder modulus (166). Both loops use keys (557) and (515).
        /// </summary>
        internal static bool skgepp(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(162);
            var mixSeed = false;
            int outer = ldygyl.efufku(6);
            while (true)
            {
                outer ^= ldygyl.efufku(557);
                switch (outer)
                {
                    case 112:
                        outer = ldygyl.efufku(1);
                        continue;
                    case 113:
                        // The residue threshold here is ldygyl.efufku(20). A residue at or above
                        // it ends the loop with no mixing.
                        if (seed % (ulong)ldygyl.efufku(164) >= (ulong)ldygyl.efufku(20))
                        {
                            break;
                        }

                        outer = 2;
                        continue;
                    case 114:
                        // A seed of at least ldygyl.efufku(163) is forwarded at once to
                        // ldygmn.awqybi.
                        if (seed >= (ulong)ldygyl.efufku(163))
                        {
                            return ldygmn.awqybi(seed, text, context, out result);
                        }

                        outer = 0;
                        continue;
                    case 115:
                        mixSeed = true;
                        break;
                    default:
                        outer = ldygyl.efufku(6);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                seed ^= (ulong)ldygyl.efufku(165);
            }

            var remainder = seed % (ulong)ldygyl.efufku(166);
            int inner = ldygyl.efufku(7);
            while (true)
            {
                inner ^= ldygyl.efufku(515);
                switch (inner)
                {
                    case 121:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = 0;
                        continue;
                    case 122:
                        // Hashes the remainder formatted with ldygyk.efufkr(5210). The following
                        // state 5 is XORed to pick the next case.
                        hash = remainder.ToString(ldygyk.efufkr(5210)).GetHashCode();
                        inner = 5;
                        continue;
                    case 123:
                        if (((((string.Concat(hash.ToString(), ldygyk.efufkr(5208)).ToArray())).Count()) >= ldygyl.efufku(6)))
                        {
                            break;
                        }

                        inner = 2;
                        continue;
                    case 124:
                        // Formats the seed with ldygyk.efufkr(5200). That value is kept only if
                        // case 126 returns.
                        result = string.Format(ldygyk.efufkr(5200), seed);
                        inner = 7;
                        continue;
                    case 125:
                        inner = 3;
                        continue;
                    case 126:
                        // Returns early, so ldygmn.awqybi does not run.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = ldygyl.efufku(7);
                        continue;
                }

                break;
            }

            return ldygmn.awqybi(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Tenth link; it is called from ldygmm.skgepp and forwards to ldygmo.spmrvw.
    /// </summary>
    internal static class ldygmn
    {
        /// <summary>
        /// Reduction ldygyl.efufku(167), bound (168), residue (169)/(28), mixing value (170) and
        /// remainder modulus (171). The outer start comes from ldygwc.bamufm(94).
        /// </summary>
        internal static bool awqybi(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(167);
            var mixSeed = false;
            int outer = ldygwc.bamufm(94);
            while (true)
            {
                outer ^= ldygyl.efufku(702);
                switch (outer)
                {
                    case -124:
                        outer = -4;
                        continue;
                    case -123:
                        // A seed of at least ldygyl.efufku(168) goes straight to ldygmo.spmrvw.
                        if (seed >= (ulong)ldygyl.efufku(168))
                        {
                            return ldygmo.spmrvw(seed, text, context, out result);
                        }

                        outer = -2;
                        continue;
                    case -122:
                        if (seed % (ulong)ldygyl.efufku(169) >= (ulong)ldygyl.efufku(28))
                        {
                            break;
                        }

                        // The next state comes from
                        // IronXL.Formatting.ConditionalFormatting.kvogft(87) and is XORed with
                        // ldygyl.efufku(702) on the next pass.
                        outer = IronXL.Formatting.ConditionalFormatting.kvogft(87);
                        continue;
                    case -121:
                        mixSeed = true;
                        break;
                    default:
                        outer = ldygwc.bamufm(94);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                seed ^= (ulong)ldygyl.efufku(170);
            }

            var remainder = seed % (ulong)ldygyl.efufku(171);
            int inner = ldygyl.efufku(28);
            while (true)
            {
                inner ^= ldygyl.efufku(1015);
                switch (inner)
                {
                    case 117:
                        inner = ldygyl.efufku(41);
                        continue;
                    case 118:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = 5;
                        continue;
                    case 119:
                        // Hashes the remainder printed with ldygyk.efufkr(5191). Then state 6 is
                        // XORed with ldygyl.efufku(1015).
                        hash = remainder.ToString(ldygyk.efufkr(5191)).GetHashCode();
                        inner = 6;
                        continue;
                    case 120:
                        result = string.Format(ldygyk.efufkr(5189), seed);
                        inner = 9;
                        continue;
                    case 121:
                        if (((string.Concat(hash.ToString(), ldygyk.efufkr(5236)).ToArray()).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = 7;
                        continue;
                    case 122:
                        // Returns without forwarding.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = ldygyl.efufku(28);
                        continue;
                }

                break;
            }

            return ldygmo.spmrvw(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Eleventh link; it is called from ldygmn.awqybi and forwards to ldygmp.yjqiud.
    /// </summary>
    internal static class ldygmo
    {
        /// <summary>
        /// Reduction ldygyl.efufku(172), bound (173), residue (114)/(28), mixing value (174) and
        /// remainder modulus (175). The outer key is (1090) and the inner key is (515).
        /// </summary>
        internal static bool spmrvw(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(172);
            var mixSeed = false;
            int outer = ldygyl.efufku(1);
            while (true)
            {
                outer ^= ldygyl.efufku(1090);
                switch (outer)
                {
                    case 124:
                        // A reduced seed of at least ldygyl.efufku(173) is handed to ldygmp.yjqiud
                        // at once.
                        if (seed >= (ulong)ldygyl.efufku(173))
                        {
                            return ldygmp.yjqiud(seed, text, context, out result);
                        }

                        outer = 0;
                        continue;
                    case 125:
                        if (seed % (ulong)ldygyl.efufku(114) >= (ulong)ldygyl.efufku(28))
                        {
                            break;
                        }

                        outer = 2;
                        continue;
                    case 126:
                        outer = 3;
                        continue;
                    case 127:
                        mixSeed = true;
                        break;
                    default:
                        outer = ldygyl.efufku(1);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                seed ^= (ulong)ldygyl.efufku(174);
            }

            var remainder = seed % (ulong)ldygyl.efufku(175);
            int inner = ldygyl.efufku(6);
            while (true)
            {
                inner ^= ldygyl.efufku(515);
                switch (inner)
                {
                    case 122:
                        inner = 4;
                        continue;
                    case 123:
                        // Formats with ldygyk.efufkr(5229). Forwarding discards this unless case
                        // 127 returns.
                        result = string.Format(ldygyk.efufkr(5229), seed);
                        inner = 2;
                        continue;
                    case 124:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = ldygyl.efufku(1);
                        continue;
                    case 125:
                        // Hashes the remainder formatted with ldygyk.efufkr(5276). The next state
                        // 0 is XORed with ldygyl.efufku(515).
                        hash = remainder.ToString(ldygyk.efufkr(5276)).GetHashCode();
                        inner = 0;
                        continue;
                    case 126:
                        if (((string.Concat(hash.ToString(), ldygyk.efufkr(5266)).ToArray()).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = 5;
                        continue;
                    case 127:
                        // Returns without forwarding.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = ldygyl.efufku(6);
                        continue;
                }

                break;
            }

            return ldygmp.yjqiud(seed, text, context, out result);
        }
    }

    /// <summary>
    /// Last link in this file; it is called from ldygmo.spmrvw and forwards to ldygmq.qacvsj.
    /// </summary>
    internal static class ldygmp
    {
        /// <summary>
        /// Reduction ldygyl.efufku(176), bound (177), residue (178)/(28), mixing value (179) and
        /// remainder modulus (180). The outer start comes from
        /// IronXL.Formatting.ConditionalFormatting.kvogft(84).
        /// </summary>
        internal static bool yjqiud(ulong seed, string text, ldygwm context, out string result)
        {
            int hash = default;
            result = null;
            seed %= (ulong)ldygyl.efufku(176);
            var mixSeed = false;
            int outer = IronXL.Formatting.ConditionalFormatting.kvogft(84);
            while (true)
            {
                outer ^= ldygyl.efufku(1090);
                switch (outer)
                {
                    case -121:
                        if (seed % (ulong)ldygyl.efufku(178) >= (ulong)ldygyl.efufku(28))
                        {
                            break;
                        }

                        outer = IronXL.Formatting.ConditionalFormatting.kvogft(88);
                        continue;
                    case -120:
                        outer = -11;
                        continue;
                    case -119:
                        // A seed of at least ldygyl.efufku(177) leaves this file at once through
                        // ldygmq.qacvsj.
                        if (seed >= (ulong)ldygyl.efufku(177))
                        {
                            return ldygmq.qacvsj(seed, text, context, out result);
                        }

                        outer = -6;
                        continue;
                    case -118:
                        mixSeed = true;
                        break;
                    default:
                        outer = IronXL.Formatting.ConditionalFormatting.kvogft(84);
                        continue;
                }

                break;
            }

            if (mixSeed)
            {
                seed ^= (ulong)ldygyl.efufku(179);
            }

            var remainder = seed % (ulong)ldygyl.efufku(180);
            int inner = ldygyl.efufku(40);
            while (true)
            {
                inner ^= ldygyl.efufku(557);
                switch (inner)
                {
                    case 120:
                        // Formats the seed with ldygyk.efufkr(5259). The state 10 that follows is
                        // XORed with ldygyl.efufku(557).
                        result = string.Format(ldygyk.efufkr(5259), seed);
                        inner = 10;
                        continue;
                    case 121:
                        if (((string.Concat(hash.ToString(), ldygyk.efufkr(5306)).ToArray()).Count()) >= ldygyl.efufku(6))
                        {
                            break;
                        }

                        inner = 9;
                        continue;
                    case 122:
                        inner = 11;
                        continue;
                    case 123:
                        result.Substring(ldygyl.efufku(0), result.Length - ldygyl.efufku(1));
                        inner = 12;
                        continue;
                    case 124:
                        // Hashes the remainder printed with ldygyk.efufkr(5299) before the length
                        // check in case 121.
                        hash = remainder.ToString(ldygyk.efufkr(5299)).GetHashCode();
                        inner = 8;
                        continue;
                    case 125:
                        // Returns here, so ldygmq.qacvsj is never called on this path.
                        return ldygyl.efufku(0) != 0;
                    default:
                        inner = ldygyl.efufku(40);
                        continue;
                }

                break;
            }

            // The only exit after the inner loop breaks. It passes the final seed, text and
            // context on to ldygmq.qacvsj.
            return ldygmq.qacvsj(seed, text, context, out result);
        }
    }
}
