/*
 * Holds the last link of the bool chain and a separate void chain. hdxcod mixes the current
 * millisecond into the seed and builds a stamp string. Once a comparison has matched in this
 * process, it enters a loop that leaves only by returning. Otherwise it returns cypldx.mancoa's
 * result for key and context, without the seed. fbifbx starts the void chain with a looked-up seed
 * and hands it through pdjfqf, mwynov, ogxeaj, tvhuvz, nfvwqq, hyskpo, ygphdu and opebud toward
 * cyplbo.ujncth. Each link reduces the seed, may XOR it, and either forwards it or returns.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class cyplbe
    {
        /// <summary>
        /// This latch is shared by every hdxcod call in the process. It starts false and is
        /// assigned only while still false, and nothing here clears it. After one match, every
        /// later call takes the looping branch.
        /// </summary>
        internal static bool dgljdn;

        internal static bool hdxcod(ulong seed, string key, cyplfd context, out string message)
        {
            message = null;
            // DateTime.Now.Millisecond is 0 to 999, so the same incoming seed can produce a
            // different stamp on each call.
            seed += (ulong)DateTime.Now.Millisecond;
            // stamp is the seed's plain decimal digits followed by key and context formatted with
            // the pattern from clyyck(12216).
            string stamp = string.Concat(seed.ToString(), string.Format(cyplgy.clyyck(12216), key, context));
            if (!dgljdn)
            {
                // The comparison runs only while the flag is false, so a later mismatch cannot
                // turn it back off.
                dgljdn = stamp == seed.ToString(cyplgy.clyyck(12202));
            }
            if (dgljdn)
            {
                // state starts from cyplez.akcmjb(129) and gate from 5. gate is XORed with
                // clyycn(1099) on each pass, and state is inspected only in case 134.
                int state = cyplez.akcmjb(129);
                int gate = 5;
                for (;;)
                {
                    gate ^= cyplgz.clyycn(1099);
                    switch (gate)
                    {
                        case 133:
                            gate = 8;
                            break;
                        case 134:
                            // This is the only way out of the loop. Because the loop never breaks,
                            // the mancoa call below runs only when the flag is false.
                            if (state == -129)
                                return cyplgz.clyycn(1) != 0;
                            if (state == -132)
                            {
                                message.Substring(cyplgz.clyycn(0), message.Length - cyplgz.clyycn(1));
                                state = -23;
                            }
                            else if (state == -131)
                            {
                                // This branch gives message its only value in this method besides
                                // null, built from context alone with the pattern from
                                // clyyck(12196).
                                message = string.Format(cyplgy.clyyck(12196), context);
                                state = -22;
                            }
                            else if (state == -130)
                            {
                                state = -24;
                            }
                            else
                            {
                                // Any other state skips the shared XOR below and only sets gate to
                                // 10 for the next pass.
                                gate = 10;
                                break;
                            }
                            // The three matched states each set a small negative value and then
                            // XOR it with clyycn(653). The state seen on the next visit to case
                            // 134 is that result, not the literal assigned above.
                            state ^= cyplgz.clyycn(653);
                            gate = cyplgz.clyycn(28);
                            break;
                        case 135:
                            // Restarts state and gate from their initial values, so the loop can
                            // begin its sequence again.
                            state = cyplez.akcmjb(129);
                            gate = 5;
                            break;
                        case 136:
                            state ^= cyplgz.clyycn(653);
                            gate = cyplgz.clyycn(28);
                            break;
                        default:
                            gate = cyplgz.clyycn(28);
                            break;
                    }
                }
            }
            // Reached only with the flag false. The seed and stamp are not passed on, and message
            // comes solely from mancoa's out argument.
            return cypldx.mancoa(key, context, out message);
        }
    }

    internal static class cyplbf
    {
        /// <summary>
        /// Starts the void chain with the seed from clyycn(773). key and context go through every
        /// shown link unchanged.
        /// </summary>
        public static void fbifbx(string key, cyplfd context)
        {
            ulong seed = (ulong)cyplgz.clyycn(773);
            cyplbg.pdjfqf(seed, key, context);
        }
    }

    internal static class cyplbg
    {
        /// <summary>
        /// Same two-loop shape as the bool links, but returns nothing. The first loop forwards to
        /// cyplbh.mwynov in case -144, ends by the modulo test in case -145, or ends through case
        /// -143 with scramble set.
        /// </summary>
        internal static void pdjfqf(ulong seed, string key, cyplfd context)
        {
            int hash = default;
            // The seed is reduced before any test, so the threshold clyycn(775) in case -144 sees
            // a value below clyycn(774).
            seed %= (ulong)(long)cyplgz.clyycn(774);
            // gate starts from cyplec.pttwuf.tqeseq(89), and the default case returns it there
            // whenever the XOR with clyycn(1097) lands on a label that is not listed.
            int gate = cyplec.pttwuf.tqeseq(89);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1097);
                switch (gate)
                {
                    case -146:
                        gate = -1;
                        break;
                    case -145:
                        if (seed % (ulong)(long)cyplgz.clyycn(269) >= (ulong)(long)cyplgz.clyycn(7))
                            deciding = false;
                        else
                            gate = -32;
                        break;
                    case -144:
                        if (seed >= (ulong)(long)cyplgz.clyycn(775))
                        {
                            cyplbh.mwynov(seed, key, context);
                            return;
                        }
                        gate = cyplet.ocfcds(85);
                        break;
                    case -143:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplec.pttwuf.tqeseq(89);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(776);
            // remainder is taken after the optional XOR with clyycn(776). Scrambling therefore
            // changes both the hash input and the seed forwarded from case -132.
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(777);
            int state = cyplgq.skolvt(101);
            for (;;)
            {
                state ^= cyplgz.clyycn(567);
                switch (state)
                {
                    case -134:
                        hash = remainder.ToString(cyplgy.clyyck(12160)).GetHashCode();
                        state = -6;
                        break;
                    case -133:
                        state = cyplet.ocfcds(77);
                        break;
                    case -132:
                        // Compares the length of hash's decimal text plus a suffix with clyycn(6).
                        // hash is 0 unless case -134 ran first. A hash such as 2147483647 gives
                        // ten characters before the suffix.
                        if (Enumerable.Count((hash.ToString() + cyplgy.clyyck(12162)).ToArray()) >= cyplgz.clyycn(6))
                        {
                            cyplbh.mwynov(seed, key, context);
                            return;
                        }
                        state = -5;
                        break;
                    case -131:
                        // Ends this call without reaching mwynov.
                        return;
                    default:
                        state = cyplgq.skolvt(101);
                        break;
                }
            }
        }
    }

    internal static class cyplbh
    {
        /// <summary>
        /// Next void link. It reduces seed modulo clyycn(778), and its gate loop, starting at
        /// cyplet.ocfcds(74) and XORed with clyycn(1091), forwards to cyplbi.ogxeaj when the seed
        /// reaches clyycn(779).
        /// </summary>
        internal static void mwynov(ulong seed, string key, cyplfd context)
        {
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(778);
            int gate = cyplet.ocfcds(74);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1091);
                switch (gate)
                {
                    case -141:
                        if (seed >= (ulong)(long)cyplgz.clyycn(779))
                        {
                            cyplbi.ogxeaj(seed, key, context);
                            return;
                        }
                        gate = -2;
                        break;
                    case -140:
                        gate = -1;
                        break;
                    case -139:
                        if (seed % (ulong)(long)cyplgz.clyycn(780) >= (ulong)(long)cyplgz.clyycn(4))
                            deciding = false;
                        else
                            gate = -3;
                        break;
                    case -138:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplet.ocfcds(74);
                        break;
                }
            }
            // The scramble XOR uses clyycn(128) and happens after the first loop. The threshold
            // test in case -141 therefore always saw the unscrambled seed.
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(128);
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(618);
            int state = cyplet.ocfcds(77);
            for (;;)
            {
                state ^= cyplgz.clyycn(1091);
                switch (state)
                {
                    case -140:
                        // When the count reaches clyycn(6), the post-loop seed goes on to ogxeaj.
                        // Otherwise state becomes -4 and is XORed again on the next pass.
                        if (Enumerable.Count((hash.ToString() + cyplgy.clyyck(12147)).ToArray()) >= cyplgz.clyycn(6))
                        {
                            cyplbi.ogxeaj(seed, key, context);
                            return;
                        }
                        state = -4;
                        break;
                    case -139:
                        state = -2;
                        break;
                    case -138:
                        hash = remainder.ToString(cyplgy.clyyck(12138)).GetHashCode();
                        state = -1;
                        break;
                    case -137:
                        // Ends the method without forwarding.
                        return;
                    default:
                        state = cyplet.ocfcds(77);
                        break;
                }
            }
        }
    }

    internal static class cyplbi
    {
        /// <summary>
        /// Follows the same pattern with its own lookups: a modulo by clyycn(781), a threshold of
        /// clyycn(782) in case -137, and a second-loop state seeded from
        /// System.Runtime.CompilerServices.bm.khwohc(119).
        /// </summary>
        internal static void ogxeaj(ulong seed, string key, cyplfd context)
        {
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(781);
            int gate = cyplgf.nbjorm(147);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1097);
                switch (gate)
                {
                    case -137:
                        if (seed >= (ulong)(long)cyplgz.clyycn(782))
                        {
                            cyplbj.tvhuvz(seed, key, context);
                            return;
                        }
                        gate = -23;
                        break;
                    case -136:
                        // Leaving through this test leaves scramble unset, unlike case -134, which
                        // sets scramble before ending the loop.
                        if (seed % (ulong)(long)cyplgz.clyycn(625) >= (ulong)(long)cyplgz.clyycn(7))
                            deciding = false;
                        else
                            gate = -21;
                        break;
                    case -135:
                        gate = -24;
                        break;
                    case -134:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplgf.nbjorm(147);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(783);
            // The divisor clyycn(505) shapes only the hash in case -139. The seed forwarded below
            // is not divided by it.
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(505);
            int state = System.Runtime.CompilerServices.bm.khwohc(119);
            for (;;)
            {
                state ^= cyplgz.clyycn(1097);
                switch (state)
                {
                    case -140:
                        // Forwards to cyplbj.tvhuvz with the post-loop seed when hash's text plus
                        // suffix has at least clyycn(6) characters. Otherwise state is set to -26
                        // for the next XOR.
                        if (Enumerable.Count((hash.ToString() + cyplgy.clyyck(12125)).ToArray()) >= cyplgz.clyycn(6))
                        {
                            cyplbj.tvhuvz(seed, key, context);
                            return;
                        }
                        state = -26;
                        break;
                    case -139:
                        hash = remainder.ToString(cyplgy.clyyck(12116)).GetHashCode();
                        state = -27;
                        break;
                    case -138:
                        state = -25;
                        break;
                    case -137:
                        return;
                    default:
                        state = System.Runtime.CompilerServices.bm.khwohc(119);
                        break;
                }
            }
        }
    }

    internal static class cyplbj
    {
        /// <summary>
        /// Link before cyplbk.nfvwqq. Its gate loop XORs with clyycn(567), and the else branch of
        /// case -144 reloads gate from cyplec.pttwuf.tqeseq(96) instead of a literal.
        /// </summary>
        internal static void tvhuvz(ulong seed, string key, cyplfd context)
        {
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(784);
            int gate = cyplgf.nbjorm(149);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(567);
                switch (gate)
                {
                    case -145:
                        if (seed >= (ulong)(long)cyplgz.clyycn(785))
                        {
                            cyplbk.nfvwqq(seed, key, context);
                            return;
                        }
                        gate = -10;
                        break;
                    case -144:
                        if (seed % (ulong)(long)cyplgz.clyycn(786) >= (ulong)(long)cyplgz.clyycn(6))
                            deciding = false;
                        else
                            gate = cyplec.pttwuf.tqeseq(96);
                        break;
                    case -143:
                        gate = -9;
                        break;
                    case -142:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplgf.nbjorm(149);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(787);
            // remainder, the seed modulo clyycn(217), is only formatted and hashed in case 150.
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(217);
            int state = cyplgz.clyycn(115);
            for (;;)
            {
                state ^= cyplgz.clyycn(86);
                switch (state)
                {
                    case 150:
                        hash = remainder.ToString(cyplgy.clyyck(12111)).GetHashCode();
                        state = cyplgz.clyycn(10);
                        break;
                    case 151:
                        state = 25;
                        break;
                    case 152:
                        // With hash still 0 the prefix is the single character "0". A negative
                        // hash adds one character for its minus sign.
                        if (Enumerable.Count((hash.ToString() + cyplgy.clyyck(12105)).ToArray()) >= cyplgz.clyycn(6))
                        {
                            cyplbk.nfvwqq(seed, key, context);
                            return;
                        }
                        state = 23;
                        break;
                    case 153:
                        return;
                    default:
                        state = cyplgz.clyycn(115);
                        break;
                }
            }
        }
    }

    internal static class cyplbk
    {
        /// <summary>
        /// Here the modulo test in case 140 compares with clyycn(29) rather than the small indices
        /// the other links use. Case 141 forwards to cyplbl.hyskpo when the seed reaches
        /// clyycn(789).
        /// </summary>
        internal static void nfvwqq(ulong seed, string key, cyplfd context)
        {
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(788);
            int gate = cyplgz.clyycn(474);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(475);
                switch (gate)
                {
                    case 140:
                        if (seed % (ulong)(long)cyplgz.clyycn(790) >= (ulong)(long)cyplgz.clyycn(29))
                            deciding = false;
                        else
                            gate = 31;
                        break;
                    case 141:
                        if (seed >= (ulong)(long)cyplgz.clyycn(789))
                        {
                            cyplbl.hyskpo(seed, key, context);
                            return;
                        }
                        gate = 28;
                        break;
                    case 142:
                        gate = 30;
                        break;
                    case 143:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplgz.clyycn(474);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(791);
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(688);
            // state starts from bm.khwohc(119) and is XORed with clyycn(475), the same lookup the
            // first loop applies to gate.
            int state = System.Runtime.CompilerServices.bm.khwohc(119);
            for (;;)
            {
                state ^= cyplgz.clyycn(475);
                switch (state)
                {
                    case -140:
                        hash = remainder.ToString(cyplgy.clyyck(12090)).GetHashCode();
                        state = -27;
                        break;
                    case -139:
                        if (Enumerable.Count((hash.ToString() + cyplgy.clyyck(12084)).ToArray()) >= cyplgz.clyycn(6))
                        {
                            // The forwarded seed is the value after the optional XOR with
                            // clyycn(791), not the remainder.
                            cyplbl.hyskpo(seed, key, context);
                            return;
                        }
                        state = -25;
                        break;
                    case -138:
                        state = -26;
                        break;
                    case -137:
                        return;
                    default:
                        state = System.Runtime.CompilerServices.bm.khwohc(119);
                        break;
                }
            }
        }
    }

    internal static class cyplbl
    {
        /// <summary>
        /// Forwards to cyplbm.ygphdu from case -139 when the seed reaches clyycn(793), or from case
        /// -145 after the length check.
        /// </summary>
        internal static void hyskpo(ulong seed, string key, cyplfd context)
        {
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(792);
            int gate = cypktx.hrranr(97);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1090);
                switch (gate)
                {
                    case -140:
                        gate = -13;
                        break;
                    case -139:
                        if (seed >= (ulong)(long)cyplgz.clyycn(793))
                        {
                            cyplbm.ygphdu(seed, key, context);
                            return;
                        }
                        // A failed threshold reloads gate from cyplet.ocfcds(80), which the next
                        // XOR with clyycn(1090) turns into the following label.
                        gate = cyplet.ocfcds(80);
                        break;
                    case -138:
                        if (seed % (ulong)(long)cyplgz.clyycn(179) >= (ulong)(long)cyplgz.clyycn(7))
                            deciding = false;
                        else
                            gate = -16;
                        break;
                    case -137:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cypktx.hrranr(97);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(794);
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(795);
            int state = cyplgq.skolvt(101);
            for (;;)
            {
                state ^= cyplgz.clyycn(1097);
                switch (state)
                {
                    case -147:
                        hash = remainder.ToString(cyplgy.clyyck(12068)).GetHashCode();
                        state = -2;
                        break;
                    case -146:
                        state = -1;
                        break;
                    case -145:
                        if (Enumerable.Count((hash.ToString() + cyplgy.clyyck(12070)).ToArray()) >= cyplgz.clyycn(6))
                        {
                            cyplbm.ygphdu(seed, key, context);
                            return;
                        }
                        // A failed length check reloads state from cyplec.pttwuf.tqeseq(89) rather
                        // than a literal.
                        state = cyplec.pttwuf.tqeseq(89);
                        break;
                    case -144:
                        return;
                    default:
                        state = cyplgq.skolvt(101);
                        break;
                }
            }
        }
    }

    internal static class cyplbm
    {
        /// <summary>
        /// Link before cyplbn.opebud. It reduces the seed modulo clyycn(796), then tests it against
        /// clyycn(797) and, in case -139, tests seed modulo clyycn(798) against clyycn(4).
        /// </summary>
        internal static void ygphdu(ulong seed, string key, cyplfd context)
        {
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(796);
            int gate = cyplec.pttwuf.tqeseq(83);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1091);
                switch (gate)
                {
                    case -140:
                        if (seed >= (ulong)(long)cyplgz.clyycn(797))
                        {
                            cyplbn.opebud(seed, key, context);
                            return;
                        }
                        gate = cyplet.ocfcds(85);
                        break;
                    case -139:
                        if (seed % (ulong)(long)cyplgz.clyycn(798) >= (ulong)(long)cyplgz.clyycn(4))
                            deciding = false;
                        else
                            gate = -4;
                        break;
                    case -138:
                        gate = -3;
                        break;
                    case -137:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplec.pttwuf.tqeseq(83);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(799);
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(800);
            // The state loop starts from cyplet.ocfcds(85) and XORs with clyycn(567). The default
            // case returns to this start.
            int state = cyplet.ocfcds(85);
            for (;;)
            {
                state ^= cyplgz.clyycn(567);
                switch (state)
                {
                    case -137:
                        state = -15;
                        break;
                    case -136:
                        hash = remainder.ToString(cyplgy.clyyck(12054)).GetHashCode();
                        state = -1;
                        break;
                    case -135:
                        if (Enumerable.Count((hash.ToString() + cyplgy.clyyck(12048)).ToArray()) >= cyplgz.clyycn(6))
                        {
                            cyplbn.opebud(seed, key, context);
                            return;
                        }
                        // A failed length check reloads state from cyplgq.skolvt(101) for the next
                        // pass.
                        state = cyplgq.skolvt(101);
                        break;
                    case -134:
                        return;
                    default:
                        state = cyplet.ocfcds(85);
                        break;
                }
            }
        }
    }

    internal static class cyplbn
    {
        /// <summary>
        /// Last link of the void chain. It hands the seed to cyplbo.ujncth from case -145 or case
        /// 135, or returns in case 138.
        /// </summary>
        internal static void opebud(ulong seed, string key, cyplfd context)
        {
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(801);
            int gate = cyplet.ocfcds(79);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1092);
                switch (gate)
                {
                    case -147:
                        if (seed % (ulong)(long)cyplgz.clyycn(334) >= (ulong)(long)cyplgz.clyycn(4))
                            deciding = false;
                        else
                            gate = -8;
                        break;
                    case -146:
                        gate = cyplgf.nbjorm(147);
                        break;
                    case -145:
                        if (seed >= (ulong)(long)cyplgz.clyycn(802))
                        {
                            cyplbo.ujncth(seed, key, context);
                            return;
                        }
                        gate = -27;
                        break;
                    case -144:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplet.ocfcds(79);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(803);
            // remainder is the seed modulo clyycn(804), used only as the hash source in case 136.
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(804);
            int state = cyplgz.clyycn(23);
            for (;;)
            {
                state ^= cyplgz.clyycn(81);
                switch (state)
                {
                    case 135:
                        // Needs at least clyycn(6) characters from hash's decimal text plus the
                        // suffix. A hash of 0 supplies one.
                        if (Enumerable.Count((hash.ToString() + cyplgy.clyyck(12039)).ToArray()) >= cyplgz.clyycn(6))
                        {
                            cyplbo.ujncth(seed, key, context);
                            return;
                        }
                        state = 5;
                        break;
                    case 136:
                        hash = remainder.ToString(cyplgy.clyyck(11517)).GetHashCode();
                        state = 8;
                        break;
                    case 137:
                        state = 6;
                        break;
                    case 138:
                        // Returns with no forward when the loop reaches case 138.
                        return;
                    default:
                        state = cyplgz.clyycn(23);
                        break;
                }
            }
        }
    }
}
