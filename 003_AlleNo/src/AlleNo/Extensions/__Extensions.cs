/*
 * Each method in a chain of static classes takes a seed, a key string and a product value. It
 * reduces the seed modulo a looked-up number and runs two small XOR-driven switch loops, which may
 * skip ahead, rewrite the seed or end the whole call. It then passes seed, key and product to the
 * next class, from trjkwi.ifsrfd through trjkwv.tyfyyb to trjkww.gbleqe. There the seed gains the
 * current millisecond, is joined with the key, and a static flag decides whether trjkxw.puvebp
 * runs. Separately, trjkwx.uuawtp starts from a looked-up seed, calls trjkwy.tkbynu, which can
 * return false itself or defer to trjkwz.odibvq, and turns any exception into a
 * LicensingException. Every bound, mask and label comes from calls such as trjlba.toqqno, so the
 * branch each run takes depends on what those calls return.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{

    /// <summary>
    /// First link of the chain; it holds no fields, so every call depends only on its arguments and
    /// the looked-up numbers.
    /// </summary>
    static class trjkwi
    {
        /// <summary>
        /// Key and product are not read here, only forwarded to trjkwj.olankp; if the second loop
        /// reaches its return case, the rest of the chain does not run and trjkxw.puvebp is not
        /// called on that call.
        /// </summary>
        internal static void ifsrfd(ulong seed, string key, trjkze product)
        {
            // Starts at 0; if the length check in the second loop runs before the hashing case, it
            // measures the text of 0.
            int hash = default;
            // The (ulong)(long) cast sign-extends the int, so a result of -1 becomes
            // 18446744073709551615 and leaves any smaller seed unchanged; a result of 0 makes %
            // throw DivideByZeroException.
            seed %= (ulong)(long)trjlba.toqqno(898);
            // passed skips the whole second stage, decided leaves the first loop without passing,
            // and mix makes the second stage XOR the seed before reducing it.
            bool passed = false, decided = false, mix = false;
            int state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
            // The first loop stops as soon as either flag is set; which case sets it depends on
            // the state sequence.
            while (!passed && !decided)
            {
                // State is XORed before every dispatch, so the value a case assigns is a mask for
                // the next round, not the next label itself.
                state ^= trjlba.toqqno(512);
                switch (state)
                {
                    case -164:
                        state = -7;
                        break;
                    // Leaving through this test sets decided but not mix, so the second stage
                    // reduces the seed without the XOR.
                    case -163:
                        if (seed % (ulong)(long)trjlba.toqqno(900) >= (ulong)(long)trjlba.toqqno(5))
                            decided = true;
                        else
                            state = -6;
                        break;
                    // Seed at or above this bound sets passed, so the seed goes on to the next
                    // link with only the first modulus applied.
                    case -162:
                        if (seed >= (ulong)(long)trjlba.toqqno(899))
                            passed = true;
                        else
                            state = TorteNo.Properties.Resources.kvvyiy(142);
                        break;
                    // Sets both decided and mix: the first loop ends and the second stage XORs the
                    // seed first.
                    case -161:
                        decided = true;
                        mix = true;
                        break;
                    // Any unlisted result resets state to its start value, so the XOR sequence
                    // begins again.
                    default:
                        state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
                        break;
                }
            }
            // Reached only when the first loop ended through decided.
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(901);
                // reduced feeds only the hash; seed is not reduced again and goes on to the next
                // link as it is after the XOR.
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(856);
                int step = trjkok.bpprha(112);
                // The only ways out are passed becoming true or the return case ending the call.
                while (!passed)
                {
                    step ^= trjlba.toqqno(1103);
                    switch (step)
                    {
                        case -171:
                            // Formats reduced with a looked-up format string and hashes the text;
                            // on .NET Core string hashes are randomized per process, so the same
                            // seed can give different hash values in different runs.
                            hash = reduced.ToString(trjlaz.toqqnl(23990)).GetHashCode();
                            step = -12;
                            break;
                        case -170:
                            // Compares the character count of the hash's decimal text plus a
                            // suffix; an int prints as 1 to 11 characters, from "0" to
                            // "-2147483648", so the test hinges on the suffix length and the
                            // threshold.
                            if (string.Concat(hash.ToString(), trjlaz.toqqnl(23988)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = -6;
                            break;
                        case -169:
                            step = -11;
                            break;
                        case -168:
                            // Ends the call here: nothing after this point runs, including the
                            // hand-off at the end.
                            return;
                        default:
                            step = trjkok.bpprha(112);
                            break;
                    }
                }
            }
            // Hands the possibly rewritten seed and the untouched key and product to the second
            // link.
            trjkwj.olankp(seed, key, product);
        }
    }
    /// <summary>
    /// Second link; same two-stage shape as trjkwi, but with its own bounds, masks and case order.
    /// </summary>
    static class trjkwj
    {
        /// <summary>
        /// Key and product are only passed on; the incoming seed is whatever trjkwi left after its
        /// own modulus and optional XOR.
        /// </summary>
        internal static void olankp(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Reduces again with a new looked-up modulus; with seed 1000 and a modulus of 7, seed
            // becomes 6.
            seed %= (ulong)(long)trjlba.toqqno(902);
            bool passed = false, decided = false, mix = false;
            int state = trjkok.bpprha(113);
            // As in trjkwi, the loop runs until passed or decided is set.
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(1111);
                switch (state)
                {
                    // Seed at or above the bound skips the second stage, so the seed reaches
                    // trjkwk as reduced above.
                    case -169:
                        if (seed >= (ulong)(long)trjlba.toqqno(903))
                            passed = true;
                        else
                            state = -13;
                        break;
                    case -168:
                        state = -14;
                        break;
                    case -167:
                        // Residue test on a second modulus; passing it ends the loop without mix.
                        if (seed % (ulong)(long)trjlba.toqqno(904) >= (ulong)(long)trjlba.toqqno(38))
                            decided = true;
                        else
                            state = -16;
                        break;
                    // The only case that sets mix.
                    case -166:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjkok.bpprha(113);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(905);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(906);
                int step = trjkok.bpprha(112);
                // Second loop; it exits through passed or ends the whole call through the return
                // case.
                while (!passed)
                {
                    step ^= trjlba.toqqno(1105);
                    switch (step)
                    {
                        case -171:
                            step = -12;
                            break;
                        case -170:
                            // hash stays 0 until this case runs, so its position in the step
                            // sequence affects what the check below sees.
                            hash = reduced.ToString(trjlaz.toqqnl(24306)).GetHashCode();
                            step = -10;
                            break;
                        case -169:
                            // string.Concat with an int's text and a suffix; Count over the char
                            // array equals the combined length.
                            if (string.Concat(hash.ToString(), trjlaz.toqqnl(24302)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
                            break;
                        case -168:
                            // Return here stops the chain before trjkwk.
                            return;
                        default:
                            step = trjkok.bpprha(112);
                            break;
                    }
                }
            }
            // Forwards to the third link.
            trjkwk.vssyye(seed, key, product);
        }
    }
    /// <summary>
    /// Third link; its labels are positive, so its masks differ from those of the first two links.
    /// </summary>
    static class trjkwk
    {
        internal static void vssyye(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // A fresh modulus; after it, seed is always below the looked-up value when that value
            // is positive as an int.
            seed %= (ulong)(long)trjlba.toqqno(907);
            bool passed = false, decided = false, mix = false;
            int state = trjlba.toqqno(46);
            while (!passed && !decided)
            {
                // Masked with toqqno(824) each round; the numbers assigned in the cases below are
                // inputs to that XOR.
                state ^= trjlba.toqqno(824);
                switch (state)
                {
                    case 167:
                        // Residue test; seed passes only when its remainder reaches the threshold.
                        if (seed % (ulong)(long)trjlba.toqqno(909) >= (ulong)(long)trjlba.toqqno(44))
                            decided = true;
                        else
                            state = 13;
                        break;
                    case 168:
                        state = 15;
                        break;
                    case 169:
                        // Bound test that lets the seed skip the second stage.
                        if (seed >= (ulong)(long)trjlba.toqqno(908))
                            passed = true;
                        else
                            state = trjlba.toqqno(0);
                        break;
                    // Sets both flags, leaving the loop with the XOR step enabled.
                    case 170:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjlba.toqqno(46);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(910);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(911);
                int step = trjkok.bpprha(112);
                while (!passed)
                {
                    step ^= trjlba.toqqno(1115);
                    switch (step)
                    {
                        case -172:
                            // The hash is computed from the reduced seed, never from key or
                            // product.
                            hash = reduced.ToString(trjlaz.toqqnl(24288)).GetHashCode();
                            step = -11;
                            break;
                        case -171:
                            step = -10;
                            break;
                        case -170:
                            // Uses + instead of string.Concat; the result is the same
                            // concatenation.
                            if ((hash.ToString() + trjlaz.toqqnl(23838)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = -12;
                            break;
                        case -169:
                            // Early exit that ends the chain.
                            return;
                        default:
                            step = trjkok.bpprha(112);
                            break;
                    }
                }
            }
            // Forwards to the fourth link.
            trjkwl.eutevo(seed, key, product);
        }
    }
    /// <summary>
    /// Fourth link, same pattern.
    /// </summary>
    static class trjkwl
    {
        internal static void eutevo(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // The cast through long matters only when the looked-up int is negative, where it
            // yields a value near the top of the ulong range.
            seed %= (ulong)(long)trjlba.toqqno(912);
            bool passed = false, decided = false, mix = false;
            int state = trjlba.toqqno(43);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(1115);
                switch (state)
                {
                    case 170:
                        state = 9;
                        break;
                    case 171:
                        if (seed % (ulong)(long)trjlba.toqqno(913) >= (ulong)(long)trjlba.toqqno(5))
                            decided = true;
                        else
                            state = 14;
                        break;
                    case 172:
                        // Passing this bound skips hashing and mixing for this link.
                        if (seed >= (ulong)(long)trjlba.toqqno(337))
                            passed = true;
                        else
                            state = 8;
                        break;
                    case 173:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjlba.toqqno(43);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(914);
                // reduced lies in 0 up to the modulus minus 1; with seed 500 and a modulus of 9 it
                // is 5.
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(178);
                int step = trjlba.toqqno(7);
                while (!passed)
                {
                    step ^= trjlba.toqqno(1115);
                    switch (step)
                    {
                        case 165:
                            step = 6;
                            break;
                        case 166:
                            // If this case runs first, hash is still 0 and the text measured is
                            // "0" plus the suffix.
                            if ((hash.ToString() + trjlaz.toqqnl(23822)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = trjlba.toqqno(37);
                            break;
                        case 167:
                            hash = reduced.ToString(trjlaz.toqqnl(23816)).GetHashCode();
                            step = 5;
                            break;
                        case 168:
                            // Returning ends ifsrfd's chain at this link.
                            return;
                        default:
                            step = trjlba.toqqno(7);
                            break;
                    }
                }
            }
            // Forwards to the fifth link.
            trjkwm.arqonp(seed, key, product);
        }
    }
    /// <summary>
    /// Fifth link, same pattern.
    /// </summary>
    static class trjkwm
    {
        internal static void arqonp(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Each link reduces with its own modulus, so the seed shrinks or stays, but never
            // grows, before any XOR.
            seed %= (ulong)(long)trjlba.toqqno(915);
            bool passed = false, decided = false, mix = false;
            int state = trjlba.toqqno(18);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(1105);
                switch (state)
                {
                    case 168:
                        state = 9;
                        break;
                    case 169:
                        // Bound test; a seed at or above it goes straight on to trjkwn.
                        if (seed >= (ulong)(long)trjlba.toqqno(916))
                            passed = true;
                        else
                            state = trjlba.toqqno(37);
                        break;
                    case 170:
                        // Residue test; it exits without enabling mix.
                        if (seed % (ulong)(long)trjlba.toqqno(917) >= (ulong)(long)trjlba.toqqno(5))
                            decided = true;
                        else
                            state = 10;
                        break;
                    case 171:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjlba.toqqno(18);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(918);
                // Modulus for the hash input only.
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(9);
                int step = trjkok.bpprha(115);
                while (!passed)
                {
                    step ^= trjlba.toqqno(1114);
                    switch (step)
                    {
                        case -172:
                            hash = reduced.ToString(trjlaz.toqqnl(23871)).GetHashCode();
                            step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(109);
                            break;
                        case -171:
                            // Passing sets passed, ending the loop and falling through to the
                            // hand-off below.
                            if (string.Concat(hash.ToString(), trjlaz.toqqnl(23869)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = -15;
                            break;
                        case -170:
                            step = -16;
                            break;
                        case -169:
                            // Return here ends the chain.
                            return;
                        default:
                            step = trjkok.bpprha(115);
                            break;
                    }
                }
            }
            // Forwards to the sixth link.
            trjkwn.tpwcnu(seed, key, product);
        }
    }
    /// <summary>
    /// Sixth link, same pattern.
    /// </summary>
    static class trjkwn
    {
        internal static void tpwcnu(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Reduces the incoming seed again.
            seed %= (ulong)(long)trjlba.toqqno(919);
            bool passed = false, decided = false, mix = false;
            int state = trjlba.toqqno(44);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(285);
                switch (state)
                {
                    case 161:
                        state = 5;
                        break;
                    case 162:
                        // A remainder at or above the threshold ends the loop with mix still
                        // false.
                        if (seed % (ulong)(long)trjlba.toqqno(921) >= (ulong)(long)trjlba.toqqno(6))
                            decided = true;
                        else
                            state = 0;
                        break;
                    case 163:
                        // A high enough seed skips the rest of this link.
                        if (seed >= (ulong)(long)trjlba.toqqno(920))
                            passed = true;
                        else
                            state = trjlba.toqqno(4);
                        break;
                    case 164:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjlba.toqqno(44);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(922);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(923);
                int step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(105);
                while (!passed)
                {
                    step ^= trjlba.toqqno(1111);
                    switch (step)
                    {
                        case -166:
                            step = -16;
                            break;
                        case -165:
                            // Length check on the hash text plus a suffix; failing it sets a new
                            // step mask and the loop continues.
                            if (string.Concat(hash.ToString(), trjlaz.toqqnl(23853)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = -9;
                            break;
                        case -164:
                            // Hash of the formatted reduced seed; the format string is looked up,
                            // so the digits may be padded or use another base.
                            hash = reduced.ToString(trjlaz.toqqnl(23844)).GetHashCode();
                            step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(104);
                            break;
                        case -163:
                            // Stops the chain at this link.
                            return;
                        default:
                            step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(105);
                            break;
                    }
                }
            }
            // Forwards to the seventh link.
            trjkwo.sqtrhw(seed, key, product);
        }
    }
    /// <summary>
    /// Seventh link, same pattern.
    /// </summary>
    static class trjkwo
    {
        internal static void sqtrhw(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // First reduction for this link.
            seed %= (ulong)(long)trjlba.toqqno(924);
            bool passed = false, decided = false, mix = false;
            int state = trjlba.toqqno(1);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(1111);
                switch (state)
                {
                    case 170:
                        state = 0;
                        break;
                    case 171:
                        // Bound test that skips the second stage.
                        if (seed >= (ulong)(long)trjlba.toqqno(925))
                            passed = true;
                        else
                            state = 6;
                        break;
                    case 172:
                        // Residue test that ends the loop without mix.
                        if (seed % (ulong)(long)trjlba.toqqno(926) >= (ulong)(long)trjlba.toqqno(45))
                            decided = true;
                        else
                            state = trjlba.toqqno(44);
                        break;
                    case 173:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjlba.toqqno(1);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(927);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(542);
                int step = trjlba.toqqno(33);
                while (!passed)
                {
                    step ^= trjlba.toqqno(1112);
                    switch (step)
                    {
                        case 160:
                            step = 12;
                            break;
                        case 161:
                            // Hash input comes only from reduced.
                            hash = reduced.ToString(trjlaz.toqqnl(23899)).GetHashCode();
                            step = 14;
                            break;
                        case 162:
                            if ((hash.ToString() + trjlaz.toqqnl(23897)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = trjlba.toqqno(43);
                            break;
                        case 163:
                            // Early return ends the chain.
                            return;
                        default:
                            step = trjlba.toqqno(33);
                            break;
                    }
                }
            }
            // Forwards to the eighth link.
            trjkwp.cwdomy(seed, key, product);
        }
    }
    /// <summary>
    /// Eighth link, same pattern.
    /// </summary>
    static class trjkwp
    {
        internal static void cwdomy(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Reduces the incoming seed.
            seed %= (ulong)(long)trjlba.toqqno(928);
            bool passed = false, decided = false, mix = false;
            int state = trjkok.bpprha(113);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(819);
                switch (state)
                {
                    case -180:
                        state = -4;
                        break;
                    case -179:
                        // Seed at or above the bound skips hashing.
                        if (seed >= (ulong)(long)trjlba.toqqno(929))
                            passed = true;
                        else
                            state = trjkok.bpprha(121);
                        break;
                    case -178:
                        // A residue on a looked-up modulus decides the exit without mix.
                        if (seed % (ulong)(long)trjlba.toqqno(287) >= (ulong)(long)trjlba.toqqno(34))
                            decided = true;
                        else
                            state = -1;
                        break;
                    case -177:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjkok.bpprha(113);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(930);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(931);
                int step = trjkok.bpprha(111);
                while (!passed)
                {
                    step ^= trjlba.toqqno(1116);
                    switch (step)
                    {
                        case -172:
                            // A hash of the formatted reduced seed, which the later length check
                            // reads.
                            hash = reduced.ToString(trjlaz.toqqnl(23881)).GetHashCode();
                            step = -25;
                            break;
                        case -171:
                            step = -28;
                            break;
                        case -170:
                            if ((hash.ToString() + trjlaz.toqqnl(23879)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = -26;
                            break;
                        case -169:
                            // Early return ends the chain here.
                            return;
                        default:
                            step = trjkok.bpprha(111);
                            break;
                    }
                }
            }
            // Forwards to the ninth link.
            trjkwq.jhdxuj(seed, key, product);
        }
    }
    /// <summary>
    /// Ninth link, same pattern.
    /// </summary>
    static class trjkwq
    {
        internal static void jhdxuj(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Reduction step for this link.
            seed %= (ulong)(long)trjlba.toqqno(932);
            bool passed = false, decided = false, mix = false;
            int state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(1117);
                switch (state)
                {
                    case -180:
                        // Residue test; its threshold is looked up like the rest.
                        if (seed % (ulong)(long)trjlba.toqqno(934) >= (ulong)(long)trjlba.toqqno(38))
                            decided = true;
                        else
                            state = -7;
                        break;
                    case -179:
                        // Bound test that lets this link forward the seed at once.
                        if (seed >= (ulong)(long)trjlba.toqqno(933))
                            passed = true;
                        else
                            state = TorteNo.Properties.Resources.kvvyiy(120);
                        break;
                    case -178:
                        state = -8;
                        break;
                    case -177:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(935);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(936);
                int step = trjlba.toqqno(1037);
                while (!passed)
                {
                    step ^= trjlba.toqqno(819);
                    switch (step)
                    {
                        case 169:
                            hash = reduced.ToString(trjlaz.toqqnl(23924)).GetHashCode();
                            step = 27;
                            break;
                        case 170:
                            step = 26;
                            break;
                        case 171:
                            // Length check; a failure sets another step mask.
                            if (string.Concat(hash.ToString(), trjlaz.toqqnl(23922)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = 28;
                            break;
                        case 172:
                            // Return stops the chain.
                            return;
                        default:
                            step = trjlba.toqqno(1037);
                            break;
                    }
                }
            }
            // Forwards to the tenth link.
            trjkwr.yskiic(seed, key, product);
        }
    }
    /// <summary>
    /// Tenth link, same pattern.
    /// </summary>
    static class trjkwr
    {
        internal static void yskiic(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Reduces the seed.
            seed %= (ulong)(long)trjlba.toqqno(937);
            bool passed = false, decided = false, mix = false;
            int state = trjkok.bpprha(122);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(1025);
                switch (state)
                {
                    case -173:
                        // Bound test that skips the second stage.
                        if (seed >= (ulong)(long)trjlba.toqqno(938))
                            passed = true;
                        else
                            state = -6;
                        break;
                    case -172:
                        state = -5;
                        break;
                    case -171:
                        // Residue test that exits without mix.
                        if (seed % (ulong)(long)trjlba.toqqno(939) >= (ulong)(long)trjlba.toqqno(38))
                            decided = true;
                        else
                            state = -7;
                        break;
                    case -170:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjkok.bpprha(122);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(940);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(666);
                int step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
                while (!passed)
                {
                    step ^= trjlba.toqqno(1116);
                    switch (step)
                    {
                        case -182:
                            hash = reduced.ToString(trjlaz.toqqnl(23909)).GetHashCode();
                            step = -3;
                            break;
                        case -181:
                            step = -6;
                            break;
                        case -180:
                            // Measures hash text plus suffix against the looked-up minimum.
                            if (string.Concat(hash.ToString(), trjlaz.toqqnl(23907)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = -4;
                            break;
                        case -179:
                            // Return ends the chain.
                            return;
                        default:
                            step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
                            break;
                    }
                }
            }
            // Forwards to the eleventh link.
            trjkws.lbpcad(seed, key, product);
        }
    }
    /// <summary>
    /// Eleventh link, same pattern.
    /// </summary>
    static class trjkws
    {
        internal static void lbpcad(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Reduces the seed.
            seed %= (ulong)(long)trjlba.toqqno(941);
            bool passed = false, decided = false, mix = false;
            int state = trjlba.toqqno(7);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(1117);
                switch (state)
                {
                    case 177:
                        // Residue test.
                        if (seed % (ulong)(long)trjlba.toqqno(943) >= (ulong)(long)trjlba.toqqno(5))
                            decided = true;
                        else
                            state = 2;
                        break;
                    case 178:
                        // Bound test.
                        if (seed >= (ulong)(long)trjlba.toqqno(942))
                            passed = true;
                        else
                            state = 7;
                        break;
                    case 179:
                        state = 5;
                        break;
                    case 180:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjlba.toqqno(7);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(944);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(945);
                int step = trjlba.toqqno(6);
                while (!passed)
                {
                    step ^= trjlba.toqqno(506);
                    switch (step)
                    {
                        case 171:
                            step = trjlba.toqqno(8);
                            break;
                        case 172:
                            // If hash was not yet set, the text measured is "0" plus the suffix.
                            if ((hash.ToString() + trjlaz.toqqnl(23955)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = 0;
                            break;
                        case 173:
                            hash = reduced.ToString(trjlaz.toqqnl(23946)).GetHashCode();
                            step = 2;
                            break;
                        case 174:
                            // Return ends the chain.
                            return;
                        default:
                            step = trjlba.toqqno(6);
                            break;
                    }
                }
            }
            // Forwards to the twelfth link.
            trjkwt.vragoe(seed, key, product);
        }
    }
    /// <summary>
    /// Twelfth link; its start state comes from trjkoe.jkegsx instead of the lookups used
    /// elsewhere.
    /// </summary>
    static class trjkwt
    {
        internal static void vragoe(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Reduces the seed.
            seed %= (ulong)(long)trjlba.toqqno(946);
            bool passed = false, decided = false, mix = false;
            int state = trjkoe.jkegsx(141);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(523);
                switch (state)
                {
                    case -174:
                        state = -32;
                        break;
                    case -173:
                        // Bound test.
                        if (seed >= (ulong)(long)trjlba.toqqno(947))
                            passed = true;
                        else
                            state = -26;
                        break;
                    case -172:
                        // Residue test.
                        if (seed % (ulong)(long)trjlba.toqqno(486) >= (ulong)(long)trjlba.toqqno(8))
                            decided = true;
                        else
                            state = -25;
                        break;
                    case -171:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjkoe.jkegsx(141);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(948);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(295);
                int step = trjkoe.jkegsx(141);
                while (!passed)
                {
                    step ^= trjlba.toqqno(542);
                    switch (step)
                    {
                        case -172:
                            hash = reduced.ToString(trjlaz.toqqnl(23937)).GetHashCode();
                            step = -32;
                            break;
                        case -171:
                            // Length check on hash text plus suffix.
                            if ((hash.ToString() + trjlaz.toqqnl(23999)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = -30;
                            break;
                        case -170:
                            step = trjkok.bpprha(107);
                            break;
                        case -169:
                            // Return ends the chain.
                            return;
                        default:
                            step = trjkoe.jkegsx(141);
                            break;
                    }
                }
            }
            // Forwards to the thirteenth link.
            trjkwu.fxjbir(seed, key, product);
        }
    }
    /// <summary>
    /// Thirteenth link, same pattern.
    /// </summary>
    static class trjkwu
    {
        internal static void fxjbir(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Reduces the seed.
            seed %= (ulong)(long)trjlba.toqqno(949);
            bool passed = false, decided = false, mix = false;
            int state = trjkok.bpprha(122);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(523);
                switch (state)
                {
                    case -178:
                        // Bound test.
                        if (seed >= (ulong)(long)trjlba.toqqno(950))
                            passed = true;
                        else
                            state = -3;
                        break;
                    case -177:
                        // Residue test.
                        if (seed % (ulong)(long)trjlba.toqqno(596) >= (ulong)(long)trjlba.toqqno(45))
                            decided = true;
                        else
                            state = -29;
                        break;
                    case -176:
                        state = trjkok.bpprha(116);
                        break;
                    case -175:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = trjkok.bpprha(122);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(951);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(952);
                int step = trjkoe.jkegsx(141);
                while (!passed)
                {
                    step ^= trjlba.toqqno(1112);
                    switch (step)
                    {
                        case -180:
                            // Pass-through case whose mask comes from trjkoq.rmoago.
                            step = trjkoq.rmoago(174);
                            break;
                        case -179:
                            hash = reduced.ToString(trjlaz.toqqnl(23983)).GetHashCode();
                            step = -30;
                            break;
                        case -178:
                            if ((hash.ToString() + trjlaz.toqqnl(23981)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = -29;
                            break;
                        case -177:
                            // Return ends the chain.
                            return;
                        default:
                            step = trjkoe.jkegsx(141);
                            break;
                    }
                }
            }
            // Forwards to the last reducing link.
            trjkwv.tyfyyb(seed, key, product);
        }
    }
    /// <summary>
    /// Last link that reduces the seed before trjkww.
    /// </summary>
    static class trjkwv
    {
        internal static void tyfyyb(ulong seed, string key, trjkze product)
        {
            int hash = default;
            // Reduction; the seed trjkww receives is shaped by every modulus and XOR in the chain.
            seed %= (ulong)(long)trjlba.toqqno(953);
            bool passed = false, decided = false, mix = false;
            int state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
            while (!passed && !decided)
            {
                state ^= trjlba.toqqno(1117);
                switch (state)
                {
                    case -179:
                        // Bound test.
                        if (seed >= (ulong)(long)trjlba.toqqno(954))
                            passed = true;
                        else
                            state = -7;
                        break;
                    case -178:
                        state = -8;
                        break;
                    case -177:
                        // Residue test.
                        if (seed % (ulong)(long)trjlba.toqqno(625) >= (ulong)(long)trjlba.toqqno(45))
                            decided = true;
                        else
                            state = trjkoe.jkegsx(149);
                        break;
                    case -176:
                        decided = true;
                        mix = true;
                        break;
                    default:
                        state = System.Runtime.CompilerServices.NullableAttribute.bqgjow(106);
                        break;
                }
            }
            if (!passed)
            {
                if (mix)
                    seed ^= (ulong)trjlba.toqqno(955);
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(956);
                int step = trjlba.toqqno(658);
                while (!passed)
                {
                    step ^= trjlba.toqqno(1112);
                    switch (step)
                    {
                        case 177:
                            if (string.Concat(hash.ToString(), trjlaz.toqqnl(23970)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                passed = true;
                            else
                                step = 24;
                            break;
                        case 178:
                            step = 30;
                            break;
                        case 179:
                            // Hash of reduced for the length check above.
                            hash = reduced.ToString(trjlaz.toqqnl(24011)).GetHashCode();
                            step = 29;
                            break;
                        case 180:
                            // Return here means trjkww is never reached on this call.
                            return;
                        default:
                            step = trjlba.toqqno(658);
                            break;
                    }
                }
            }
            // Hands off to trjkww, where the flag decides whether trjkxw.puvebp runs.
            trjkww.gbleqe(seed, key, product);
        }
    }
    /// <summary>
    /// Final link; the only class in this document with state.
    /// </summary>
    static class trjkww
    {
        /// <summary>
        /// Static flag shared by every call in the process; gbleqe assigns it only while it is
        /// false, so once true it stays true here and later calls skip the comparison.
        /// </summary>
        internal static bool njrfme;
        internal static void gbleqe(ulong seed, string key, trjkze product)
        {
            // Adds the current local millisecond, 0 to 999; a seed of 41 read at 12:00:00.250
            // becomes 291.
            seed += (ulong)DateTime.Now.Millisecond;
            // Builds the seed's decimal text, a separator, the key and a second separator; a null
            // key adds nothing to the concatenation.
            var text = seed.ToString() + trjlaz.toqqnl(24052) + key + trjlaz.toqqnl(24048);
            // Compares the text against the seed formatted with a looked-up format, and only while
            // the flag is false.
            if ((njrfme ? 1 : 0) == 0) njrfme = (text == seed.ToString(trjlaz.toqqnl(24041)));
            // Without the flag set, the call ends and trjkxw.puvebp is not reached.
            if (njrfme == false) return;
            // Only key and product go on; the seed is dropped here.
            trjkxw.puvebp(key, product);
        }
    }
    /// <summary>
    /// Public-facing entry that reports the check as a bool.
    /// </summary>
    static class trjkwx
    {
        /// <summary>
        /// The result is whatever trjkwy.tkbynu returns; nothing here changes it.
        /// </summary>
        public static bool uuawtp(string key, trjkze product)
        {
            try
            {
                // A fixed starting seed, so the result depends only on key, product and the
                // looked-up numbers.
                var seed = (ulong)trjlba.toqqno(957);
                return trjkwy.tkbynu(seed, key, product);
            }
            catch (Exception ex)
            {
                // Any exception, including DivideByZeroException from a zero modulus, becomes a
                // LicensingException carrying the product and the trimmed message; a null message
                // becomes an empty string, and the original exception object is not passed on.
                throw new IronSoftware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
    /// <summary>
    /// Holds the second entry path used by uuawtp.
    /// </summary>
    static class trjkwy
    {
        /// <summary>
        /// Either returns the result of its own return case or the result of trjkwz.odibvq.
        /// </summary>
        internal static bool tkbynu(ulong seed, string key, trjkze product)
        {
            // Null until the formatting step runs; string.Concat treats null as empty, so an early
            // check measures only the suffix.
            string text = default;
            seed %= (ulong)(long)trjlba.toqqno(958);
            // Compares as decimal so that any ulong seed is measured exactly against the int
            // bound; seeds at or above it go straight to odibvq.
            if ((decimal)seed < new decimal(trjlba.toqqno(528)))
            {
                // Small seeds whose remainder falls below the threshold are XORed with a mask, and
                // the XOR carries into odibvq.
                if (seed % (ulong)(long)trjlba.toqqno(502) < (ulong)(long)trjlba.toqqno(571))
                    seed ^= (ulong)trjlba.toqqno(959);
                // reduced is used only to build text.
                ulong reduced = seed % (ulong)(long)trjlba.toqqno(960);
                bool passed = false;
                // Two-level machine: state picks what happens each round, and step selects the
                // inner action when state reaches the dispatch case.
                int step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
                int state = -16;
                while (!passed)
                {
                    // State is XORed each round, as in the chain links, so the numbers assigned
                    // are masks.
                    state ^= trjlba.toqqno(297);
                    switch (state)
                    {
                        case -170:
                        {
                            // Tracks whether step matched a label, so an unknown step sends state
                            // elsewhere instead of advancing.
                            bool stepped = true;
                            switch (step)
                            {
                                case -171:
                                    step = -6;
                                    break;
                                case -170:
                                    // Formats reduced with a looked-up format; the next check
                                    // measures this text plus a suffix.
                                    text = reduced.ToString(trjlaz.toqqnl(24037));
                                    step = -8;
                                    break;
                                case -169:
                                    if (string.Concat(text, trjlaz.toqqnl(23569)).ToArray<char>().Count<char>() >= trjlba.toqqno(6))
                                        passed = true;
                                    else
                                        step = trjkok.bpprha(112);
                                    break;
                                case -168:
                                    // Returns the bool toqqno(0) != 0 directly, without calling
                                    // odibvq.
                                    return trjlba.toqqno(0) != 0;
                                default:
                                    stepped = false;
                                    break;
                            }
                            // Leaves the switch with passed set; the while condition then ends the
                            // loop and the call goes on to odibvq.
                            if (passed)
                                break;
                            if (stepped)
                            {
                                // Advances step by XOR and sends state back toward the dispatch
                                // case for the next action.
                                step ^= trjlba.toqqno(1025);
                                state = trjkok.bpprha(128);
                            }
                            else
                            {
                                // An unmatched step sends state to another mask; the inner step is
                                // not advanced.
                                state = -2;
                            }
                            break;
                        }
                        case -169:
                            // Resets both step and state to their starting values, restarting the
                            // sequence.
                            step = System.Runtime.CompilerServices.NullableAttribute.bqgjow(103);
                            state = -16;
                            break;
                        case -168:
                            state = -15;
                            break;
                        case -167:
                            // Advances step without running an action for it.
                            step ^= trjlba.toqqno(1025);
                            state = trjkok.bpprha(128);
                            break;
                        default:
                            state = trjkok.bpprha(128);
                            break;
                    }
                }
            }
            // Reached once the inner loop passes or when the seed is not below the bound; the seed
            // passed may carry the XOR but not the reduction to reduced.
            return trjkwz.odibvq(seed, key, product);
        }
    }
}
