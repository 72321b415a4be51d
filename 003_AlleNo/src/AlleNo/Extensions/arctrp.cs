/*
 * Runs a chain of fourteen seed-reduction steps for a key and a product, started by aetyit.mxktie
 * with a seed taken from aetypt.alufbp(777). Each step reduces the seed with a modulus and then
 * runs a first switch loop. That loop either forwards at once or decides whether to XOR a mask
 * into the seed. A second loop may then hash the text of the seed's remainder and forward, or
 * simply return. Each forward passes the possibly masked seed, with key and product unchanged, to
 * the next class, ending at aetyji.mqxiqz. Nothing is returned, so a step that returns ends the
 * chain silently.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Linq;

    internal static class aetyit
    {
        /// <summary>
        /// Takes no seed from the caller, so every call starts from the same aetypt.alufbp(777)
        /// value, cast to ulong. key and product are only passed along the chain.
        /// </summary>
        public static void mxktie(string key, aetynu product)
        {
            ulong seed = (ulong)aetypt.alufbp(777);
            aetyiu.oekqjq(seed, key, product);
        }
    }
    internal static class aetyiu
    {
        /// <summary>
        /// First step. The seed is reduced modulo aetypt.alufbp(778). If it is at or above
        /// aetypt.alufbp(779), the method forwards to aetyiv.nxkkbw without masking or hashing.
        /// Otherwise the first loop settles scramble, and the second loop either forwards or
        /// returns.
        /// </summary>
        internal static void oekqjq(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            // After this, seed is below the modulus. So if aetypt.alufbp(779), cast to ulong, is
            // not below it, the early forward in case 94 can never fire.
            seed %= (ulong)(long)aetypt.alufbp(778);
            int state = aetypt.alufbp(6);
            bool? scramble = null;
            // Both loops here XOR state with aetypt.alufbp(1090) at the top of each pass. An
            // assignment such as state = 2 therefore names the next case only after that XOR.
            // Unmatched states fall back to the start value aetypt.alufbp(6).
            while (scramble == null)
            {
                state ^= aetypt.alufbp(1090);
                switch (state)
                {
                    case 94:
                        if (seed >= (ulong)(long)aetypt.alufbp(779))
                        {
                            aetyiv.nxkkbw(seed, key, product);
                            return;
                        }
                        state = aetypt.alufbp(13);
                        break;
                    case 95:
                        state = 2;
                        break;
                    case 96:
                        // scramble is settled as false at once when seed mod aetypt.alufbp(281) is
                        // at least aetypt.alufbp(7). Otherwise control moves to another state that
                        // may lead to masking.
                        if (seed % (ulong)(long)aetypt.alufbp(281) >= (ulong)(long)aetypt.alufbp(7))
                            scramble = false;
                        else
                            state = 60;
                        break;
                    case 97:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(6);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(780);
            // The remainder is taken after the optional mask, so masking changes which value is
            // formatted and hashed.
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(781);
            state = aetyoz.njjicp(61);
            while (true)
            {
                state ^= aetypt.alufbp(52);
                switch (state)
                {
                    case -93:
                        // hash.ToString() has between 1 and 11 characters, from "0" to
                        // "-2147483648". For example, a hash of -123 adds 4 characters to the
                        // count that is compared with aetypt.alufbp(6).
                        if ((hash.ToString() + aetyps.alufbm(27879)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyiv.nxkkbw(seed, key, product);
                            return;
                        }
                        state = aetypv.alufcr(57);
                        break;
                    case -92:
                        // string.GetHashCode is not guaranteed to be stable across processes or
                        // runtimes, so the same remainder can give a different count above from
                        // run to run.
                        hash = remainder.ToString(aetyps.alufbm(27934)).GetHashCode();
                        state = -1;
                        break;
                    case -91:
                        state = -7;
                        break;
                    case -90:
                        // Ends the whole chain. The method has no result, so the caller cannot
                        // tell this exit from a completed forward.
                        return;
                    default:
                        state = aetyoz.njjicp(61);
                        break;
                }
            }
        }
    }
    internal static class aetyiv
    {
        /// <summary>
        /// Second step. It reduces the seed modulo aetypt.alufbp(782) and forwards to aetyiw.asigpm
        /// when the result is at least aetypt.alufbp(783). Both loops use XOR key
        /// aetypt.alufbp(1044); the first restarts from aetypv.alufcr(64).
        /// </summary>
        internal static void nxkkbw(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(782);
            int state = aetypv.alufcr(64);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(1044);
                switch (state)
                {
                    case -83:
                        state = -1;
                        break;
                    case -82:
                        // Compares seed mod aetypt.alufbp(784) with aetypt.alufbp(4). Like every
                        // test in this loop, it runs on the reduced seed before any mask is
                        // applied.
                        if (seed % (ulong)(long)aetypt.alufbp(784) >= (ulong)(long)aetypt.alufbp(4))
                            scramble = false;
                        else
                            state = -30;
                        break;
                    case -81:
                        if (seed >= (ulong)(long)aetypt.alufbp(783))
                        {
                            aetyiw.asigpm(seed, key, product);
                            return;
                        }
                        state = aetyoz.njjicp(72);
                        break;
                    case -80:
                        scramble = true;
                        break;
                    default:
                        state = aetypv.alufcr(64);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(141);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(622);
            state = aetyoz.njjicp(56);
            while (true)
            {
                state ^= aetypt.alufbp(1044);
                switch (state)
                {
                    case -94:
                        hash = remainder.ToString(aetyps.alufbm(27911)).GetHashCode();
                        state = -15;
                        break;
                    case -93:
                        // hash is 0 until case -94 runs. If the state path reaches this case
                        // first, the count is 1 plus the suffix length.
                        if ((hash.ToString() + aetyps.alufbm(27909)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyiw.asigpm(seed, key, product);
                            return;
                        }
                        state = aetylz.pkcihh(80);
                        break;
                    case -92:
                        state = -10;
                        break;
                    case -91:
                        return;
                    default:
                        state = aetyoz.njjicp(56);
                        break;
                }
            }
        }
    }
    internal static class aetyiw
    {
        /// <summary>
        /// Third step: modulus aetypt.alufbp(785), early-forward threshold aetypt.alufbp(786), next
        /// step aetyix.ettqxg. The first loop XORs with aetypt.alufbp(497) and the second with
        /// aetypt.alufbp(51), so the two loops follow separate state sequences.
        /// </summary>
        internal static void asigpm(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(785);
            int state = aetyoz.njjicp(61);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(497);
                switch (state)
                {
                    case -82:
                        if (seed % (ulong)(long)aetypt.alufbp(629) >= (ulong)(long)aetypt.alufbp(7))
                            scramble = false;
                        else
                            state = -26;
                        break;
                    case -81:
                        if (seed >= (ulong)(long)aetypt.alufbp(786))
                        {
                            aetyix.ettqxg(seed, key, product);
                            return;
                        }
                        state = -7;
                        break;
                    case -80:
                        state = -25;
                        break;
                    case -79:
                        scramble = true;
                        break;
                    default:
                        state = aetyoz.njjicp(61);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(787);
            // The remainder is always below aetypt.alufbp(512) when that value is positive. Its
            // formatted text is what case -80 hashes.
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(512);
            state = aetylz.pkcihh(84);
            while (true)
            {
                state ^= aetypt.alufbp(51);
                switch (state)
                {
                    case -82:
                        state = -16;
                        break;
                    case -81:
                        if ((hash.ToString() + aetyps.alufbm(27939)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyix.ettqxg(seed, key, product);
                            return;
                        }
                        state = -17;
                        break;
                    case -80:
                        hash = remainder.ToString(aetyps.alufbm(27946)).GetHashCode();
                        state = -15;
                        break;
                    case -79:
                        // Returns without forwarding, so no later step runs for this call.
                        return;
                    default:
                        state = aetylz.pkcihh(84);
                        break;
                }
            }
        }
    }
    internal static class aetyix
    {
        /// <summary>
        /// Fourth step, forwarding to aetyiy.mjhksy. The scramble test is seed mod
        /// aetypt.alufbp(790) against aetypt.alufbp(6), and the mask is aetypt.alufbp(791). The
        /// second loop XORs with aetypt.alufbp(1091) and restarts from aetyoz.njjicp(69) on any
        /// unmatched state.
        /// </summary>
        internal static void ettqxg(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(788);
            int state = aetyoz.njjicp(56);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(497);
                switch (state)
                {
                    case -89:
                        // Tested against the seed already reduced by aetypt.alufbp(788), so this
                        // forward is reachable only if aetypt.alufbp(789) is below that modulus as
                        // a ulong.
                        if (seed >= (ulong)(long)aetypt.alufbp(789))
                        {
                            aetyiy.mjhksy(seed, key, product);
                            return;
                        }
                        state = -1;
                        break;
                    case -88:
                        if (seed % (ulong)(long)aetypt.alufbp(790) >= (ulong)(long)aetypt.alufbp(6))
                            scramble = false;
                        else
                            state = -3;
                        break;
                    case -87:
                        state = -2;
                        break;
                    case -86:
                        scramble = true;
                        break;
                    default:
                        state = aetyoz.njjicp(56);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(791);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(229);
            state = aetyoz.njjicp(69);
            while (true)
            {
                state ^= aetypt.alufbp(1091);
                switch (state)
                {
                    case -85:
                        hash = remainder.ToString(aetyps.alufbm(27983)).GetHashCode();
                        state = -11;
                        break;
                    case -84:
                        if ((hash.ToString() + aetyps.alufbm(27981)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            // Passes the seed, masked or not, to the next step rather than the
                            // remainder. The next step reduces the seed again with its own
                            // modulus.
                            aetyiy.mjhksy(seed, key, product);
                            return;
                        }
                        state = -9;
                        break;
                    case -83:
                        state = aetypv.alufcr(63);
                        break;
                    case -82:
                        return;
                    default:
                        state = aetyoz.njjicp(69);
                        break;
                }
            }
        }
    }
    internal static class aetyiy
    {
        /// <summary>
        /// Fifth step, forwarding to aetyiz.ysxfnq. Both loops XOR with aetypt.alufbp(1087). The
        /// first starts from aetypt.alufbp(6) and the second from aetyoz.njjicp(53), and each
        /// resets to its start on an unmatched state.
        /// </summary>
        internal static void mjhksy(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(792);
            int state = aetypt.alufbp(6);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(1087);
                switch (state)
                {
                    case 86:
                        // When the test fails, the next state comes from aetypt.alufbp(48) rather
                        // than a literal, so where this branch leads depends entirely on that
                        // value.
                        if (seed % (ulong)(long)aetypt.alufbp(794) >= (ulong)(long)aetypt.alufbp(53))
                            scramble = false;
                        else
                            state = aetypt.alufbp(48);
                        break;
                    case 87:
                        if (seed >= (ulong)(long)aetypt.alufbp(793))
                        {
                            aetyiz.ysxfnq(seed, key, product);
                            return;
                        }
                        state = 2;
                        break;
                    case 88:
                        state = 12;
                        break;
                    case 89:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(6);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(795);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(692);
            state = aetyoz.njjicp(53);
            while (true)
            {
                state ^= aetypt.alufbp(1087);
                switch (state)
                {
                    case -93:
                        state = -9;
                        break;
                    case -92:
                        if ((hash.ToString() + aetyps.alufbm(28020)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyiz.ysxfnq(seed, key, product);
                            return;
                        }
                        state = -14;
                        break;
                    case -91:
                        // The format given to ToString comes from aetyps.alufbm(28006). The
                        // resulting text, not the number, is hashed.
                        hash = remainder.ToString(aetyps.alufbm(28006)).GetHashCode();
                        state = -16;
                        break;
                    case -90:
                        return;
                    default:
                        state = aetyoz.njjicp(53);
                        break;
                }
            }
        }
    }
    internal static class aetyiz
    {
        /// <summary>
        /// Sixth step, forwarding to aetyja.eiksed. It uses modulus aetypt.alufbp(796), threshold
        /// aetypt.alufbp(797), mask aetypt.alufbp(798) and remainder modulus aetypt.alufbp(799).
        /// The first loop XORs with aetypt.alufbp(1044), the second with aetypt.alufbp(1087).
        /// </summary>
        internal static void ysxfnq(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(796);
            int state = aetypt.alufbp(17);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(1044);
                switch (state)
                {
                    case 84:
                        state = 6;
                        break;
                    case 85:
                        if (seed >= (ulong)(long)aetypt.alufbp(797))
                        {
                            aetyja.eiksed(seed, key, product);
                            return;
                        }
                        state = 4;
                        break;
                    case 86:
                        if (seed % (ulong)(long)aetypt.alufbp(192) >= (ulong)(long)aetypt.alufbp(7))
                            scramble = false;
                        else
                            state = 5;
                        break;
                    case 87:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(17);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(798);
            // XOR with the mask can raise seed back above the first modulus, so the remainder may
            // come from a value larger than aetypt.alufbp(796).
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(799);
            state = aetypt.alufbp(5);
            while (true)
            {
                state ^= aetypt.alufbp(1087);
                switch (state)
                {
                    case 84:
                        if ((hash.ToString() + aetyps.alufbm(28002)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyja.eiksed(seed, key, product);
                            return;
                        }
                        state = 3;
                        break;
                    case 85:
                        state = aetypt.alufbp(1);
                        break;
                    case 86:
                        hash = remainder.ToString(aetyps.alufbm(28052)).GetHashCode();
                        state = 0;
                        break;
                    case 87:
                        return;
                    default:
                        state = aetypt.alufbp(5);
                        break;
                }
            }
        }
    }
    internal static class aetyja
    {
        /// <summary>
        /// Seventh step, forwarding to aetyjb.dahvov. The first loop is keyed by
        /// aetypt.alufbp(1088) and the second by aetypt.alufbp(1091). The scramble test compares
        /// seed mod aetypt.alufbp(9) with aetypt.alufbp(4).
        /// </summary>
        internal static void eiksed(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(800);
            int state = aetypt.alufbp(49);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(1088);
                switch (state)
                {
                    case 88:
                        state = aetypt.alufbp(19);
                        break;
                    case 89:
                        if (seed >= (ulong)(long)aetypt.alufbp(801))
                        {
                            aetyjb.dahvov(seed, key, product);
                            return;
                        }
                        state = 9;
                        break;
                    case 90:
                        if (seed % (ulong)(long)aetypt.alufbp(9) >= (ulong)(long)aetypt.alufbp(4))
                            scramble = false;
                        else
                            state = 8;
                        break;
                    case 91:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(49);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(802);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(803);
            state = aetyoz.njjicp(56);
            while (true)
            {
                state ^= aetypt.alufbp(1091);
                switch (state)
                {
                    case -88:
                        // Moves to a state from aetyoz.njjicp(53). That state is XORed like any
                        // other before the next switch.
                        state = aetyoz.njjicp(53);
                        break;
                    case -87:
                        hash = remainder.ToString(aetyps.alufbm(28048)).GetHashCode();
                        state = -13;
                        break;
                    case -86:
                        if ((hash.ToString() + aetyps.alufbm(28060)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            // Forwarding here happens only after the count check, and the
                            // remainder is not passed on.
                            aetyjb.dahvov(seed, key, product);
                            return;
                        }
                        state = -14;
                        break;
                    case -85:
                        return;
                    default:
                        state = aetyoz.njjicp(56);
                        break;
                }
            }
        }
    }
    internal static class aetyjb
    {
        /// <summary>
        /// Eighth step, forwarding to aetyjc.uoaean. Both loops XOR with aetypt.alufbp(43). The
        /// first starts from aetyoz.njjicp(53) and the second from aetypt.alufbp(4).
        /// </summary>
        internal static void dahvov(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(804);
            int state = aetyoz.njjicp(53);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(43);
                switch (state)
                {
                    case -87:
                        state = -13;
                        break;
                    case -86:
                        if (seed % (ulong)(long)aetypt.alufbp(346) >= (ulong)(long)aetypt.alufbp(4))
                            scramble = false;
                        else
                            state = aetypn.gekdxu(85);
                        break;
                    case -85:
                        if (seed >= (ulong)(long)aetypt.alufbp(805))
                        {
                            aetyjc.uoaean(seed, key, product);
                            return;
                        }
                        state = -16;
                        break;
                    case -84:
                        scramble = true;
                        break;
                    default:
                        state = aetyoz.njjicp(53);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(806);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(807);
            state = aetypt.alufbp(4);
            while (true)
            {
                state ^= aetypt.alufbp(43);
                switch (state)
                {
                    case 92:
                        hash = remainder.ToString(aetyps.alufbm(28033)).GetHashCode();
                        state = 7;
                        break;
                    case 93:
                        if ((hash.ToString() + aetyps.alufbm(28086)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyjc.uoaean(seed, key, product);
                            return;
                        }
                        state = 5;
                        break;
                    case 94:
                        state = 4;
                        break;
                    case 95:
                        // Stops the chain before aetyjc.uoaean, leaving the seed unused.
                        return;
                    default:
                        state = aetypt.alufbp(4);
                        break;
                }
            }
        }
    }
    internal static class aetyjc
    {
        /// <summary>
        /// Ninth step, forwarding to aetyjd.ehsqns, with modulus aetypt.alufbp(808) and threshold
        /// aetypt.alufbp(809). seed mod aetypt.alufbp(560) must be at least aetypt.alufbp(8) to
        /// settle scramble as false at once.
        /// </summary>
        internal static void uoaean(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(808);
            int state = aetypv.alufcr(46);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(43);
                switch (state)
                {
                    case -93:
                        state = -7;
                        break;
                    case -92:
                        if (seed >= (ulong)(long)aetypt.alufbp(809))
                        {
                            aetyjd.ehsqns(seed, key, product);
                            return;
                        }
                        state = -1;
                        break;
                    case -91:
                        if (seed % (ulong)(long)aetypt.alufbp(560) >= (ulong)(long)aetypt.alufbp(8))
                            scramble = false;
                        else
                            state = -4;
                        break;
                    case -90:
                        scramble = true;
                        break;
                    default:
                        state = aetypv.alufcr(46);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(810);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(811);
            state = aetypt.alufbp(8);
            while (true)
            {
                state ^= aetypt.alufbp(43);
                switch (state)
                {
                    case 94:
                        // Compares the length of the joined text with aetypt.alufbp(6), the same
                        // limit every step in the chain uses.
                        if ((hash.ToString() + aetyps.alufbm(28094)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyjd.ehsqns(seed, key, product);
                            return;
                        }
                        state = 59;
                        break;
                    case 95:
                        hash = remainder.ToString(aetyps.alufbm(28065)).GetHashCode();
                        state = 4;
                        break;
                    case 96:
                        // Case 96 takes its next state from aetypt.alufbp(34), so this path cannot
                        // be traced without that value.
                        state = aetypt.alufbp(34);
                        break;
                    case 97:
                        return;
                    default:
                        state = aetypt.alufbp(8);
                        break;
                }
            }
        }
    }
    internal static class aetyjd
    {
        /// <summary>
        /// Tenth step, forwarding to aetyje.ukcmss. It reduces by aetypt.alufbp(812) and forwards
        /// early when the result is at least aetypt.alufbp(624). Both loops XOR with values near
        /// the top of the aetypt.alufbp range used here: 1088 and 1087.
        /// </summary>
        internal static void ehsqns(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(812);
            int state = aetypt.alufbp(7);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(1088);
                switch (state)
                {
                    case 85:
                        if (seed % (ulong)(long)aetypt.alufbp(813) >= (ulong)(long)aetypt.alufbp(5))
                            scramble = false;
                        else
                            state = 11;
                        break;
                    case 86:
                        state = 5;
                        break;
                    case 87:
                        if (seed >= (ulong)(long)aetypt.alufbp(624))
                        {
                            aetyje.ukcmss(seed, key, product);
                            return;
                        }
                        state = aetypt.alufbp(4);
                        break;
                    case 88:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(7);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(814);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(815);
            state = aetypt.alufbp(17);
            while (true)
            {
                state ^= aetypt.alufbp(1087);
                switch (state)
                {
                    case 82:
                        state = 6;
                        break;
                    case 83:
                        // Sets hash from the formatted remainder, after which the count check in
                        // case 84 sees its real digit count.
                        hash = remainder.ToString(aetyps.alufbm(28077)).GetHashCode();
                        state = 0;
                        break;
                    case 84:
                        if ((hash.ToString() + aetyps.alufbm(28073)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyje.ukcmss(seed, key, product);
                            return;
                        }
                        state = 1;
                        break;
                    case 85:
                        return;
                    default:
                        state = aetypt.alufbp(17);
                        break;
                }
            }
        }
    }
    internal static class aetyje
    {
        /// <summary>
        /// Eleventh step, forwarding to aetyjf.sgyvme. The first loop XORs with aetypt.alufbp(38),
        /// starting from aetypv.alufcr(57). The second XORs with aetypt.alufbp(1090), starting from
        /// aetyoz.njjicp(53).
        /// </summary>
        internal static void ukcmss(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(816);
            int state = aetypv.alufcr(57);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(38);
                switch (state)
                {
                    case -94:
                        if (seed >= (ulong)(long)aetypt.alufbp(817))
                        {
                            aetyjf.sgyvme(seed, key, product);
                            return;
                        }
                        state = -4;
                        break;
                    case -93:
                        state = aetyoz.njjicp(58);
                        break;
                    case -92:
                        if (seed % (ulong)(long)aetypt.alufbp(31) >= (ulong)(long)aetypt.alufbp(7))
                            scramble = false;
                        else
                            state = -3;
                        break;
                    case -91:
                        scramble = true;
                        break;
                    default:
                        state = aetypv.alufcr(57);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(818);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(819);
            state = aetyoz.njjicp(53);
            while (true)
            {
                state ^= aetypt.alufbp(1090);
                switch (state)
                {
                    case -84:
                        hash = remainder.ToString(aetyps.alufbm(28120)).GetHashCode();
                        // After hashing, the next state comes from aetylz.pkcihh(74) rather than a
                        // literal.
                        state = aetylz.pkcihh(74);
                        break;
                    case -83:
                        state = -16;
                        break;
                    case -82:
                        if ((hash.ToString() + aetyps.alufbm(28100)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyjf.sgyvme(seed, key, product);
                            return;
                        }
                        state = -14;
                        break;
                    case -81:
                        return;
                    default:
                        state = aetyoz.njjicp(53);
                        break;
                }
            }
        }
    }
    internal static class aetyjf
    {
        /// <summary>
        /// Twelfth step, forwarding to aetyjg.omkiqt. Every state XOR in it uses aetypt.alufbp(38).
        /// If seed mod aetypt.alufbp(822) is at least aetypt.alufbp(53), scramble is settled as
        /// false and the mask aetypt.alufbp(823) is skipped.
        /// </summary>
        internal static void sgyvme(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(820);
            int state = aetypt.alufbp(7);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(38);
                switch (state)
                {
                    case 91:
                        if (seed % (ulong)(long)aetypt.alufbp(822) >= (ulong)(long)aetypt.alufbp(53))
                            scramble = false;
                        else
                            state = 6;
                        break;
                    case 92:
                        if (seed >= (ulong)(long)aetypt.alufbp(821))
                        {
                            aetyjg.omkiqt(seed, key, product);
                            return;
                        }
                        state = 3;
                        break;
                    case 93:
                        state = 5;
                        break;
                    case 94:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(7);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(823);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(824);
            state = aetyoz.njjicp(58);
            while (true)
            {
                state ^= aetypt.alufbp(38);
                switch (state)
                {
                    case -94:
                        state = -6;
                        break;
                    case -93:
                        hash = remainder.ToString(aetyps.alufbm(28150)).GetHashCode();
                        state = aetyoz.njjicp(72);
                        break;
                    case -92:
                        if ((hash.ToString() + aetyps.alufbm(28159)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyjg.omkiqt(seed, key, product);
                            return;
                        }
                        state = -3;
                        break;
                    case -91:
                        return;
                    default:
                        state = aetyoz.njjicp(58);
                        break;
                }
            }
        }
    }
    internal static class aetyjg
    {
        /// <summary>
        /// Thirteenth step, forwarding to aetyjh.jphcex. The first loop XORs with
        /// aetypt.alufbp(1044) and the second with aetypt.alufbp(38). Both fall back to states from
        /// aetypv.alufcr on an unmatched value.
        /// </summary>
        internal static void omkiqt(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(825);
            int state = aetypv.alufcr(46);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(1044);
                switch (state)
                {
                    case -85:
                        state = -7;
                        break;
                    case -84:
                        if (seed >= (ulong)(long)aetypt.alufbp(648))
                        {
                            aetyjh.jphcex(seed, key, product);
                            return;
                        }
                        // Below the early threshold, the next state comes from aetypv.alufcr(45)
                        // instead of a literal.
                        state = aetypv.alufcr(45);
                        break;
                    case -83:
                        if (seed % (ulong)(long)aetypt.alufbp(826) >= (ulong)(long)aetypt.alufbp(17))
                            scramble = false;
                        else
                            state = -4;
                        break;
                    case -82:
                        scramble = true;
                        break;
                    default:
                        state = aetypv.alufcr(46);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(827);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(828);
            state = aetypv.alufcr(64);
            while (true)
            {
                state ^= aetypt.alufbp(38);
                switch (state)
                {
                    case -92:
                        state = -4;
                        break;
                    case -91:
                        hash = remainder.ToString(aetyps.alufbm(28132)).GetHashCode();
                        state = -2;
                        break;
                    case -90:
                        if ((hash.ToString() + aetyps.alufbm(28128)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyjh.jphcex(seed, key, product);
                            return;
                        }
                        state = -1;
                        break;
                    case -89:
                        return;
                    default:
                        state = aetypv.alufcr(64);
                        break;
                }
            }
        }
    }
    internal static class aetyjh
    {
        /// <summary>
        /// Final step here, handing the seed, key and product to aetyji.mqxiqz. The first loop XORs
        /// with aetypt.alufbp(1089) and the second with aetypt.alufbp(517). Modulus, threshold,
        /// mask and remainder modulus are aetypt.alufbp(829), (830), (832) and (833).
        /// </summary>
        internal static void jphcex(ulong seed, string key, aetynu product)
        {
            int hash = 0;
            seed %= (ulong)(long)aetypt.alufbp(829);
            int state = aetypv.alufcr(63);
            bool? scramble = null;
            while (scramble == null)
            {
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                    case -83:
                        state = -10;
                        break;
                    case -82:
                        if (seed % (ulong)(long)aetypt.alufbp(831) >= (ulong)(long)aetypt.alufbp(4))
                            scramble = false;
                        else
                            state = -21;
                        break;
                    case -81:
                        if (seed >= (ulong)(long)aetypt.alufbp(830))
                        {
                            aetyji.mqxiqz(seed, key, product);
                            return;
                        }
                        state = aetypv.alufcr(60);
                        break;
                    case -80:
                        scramble = true;
                        break;
                    default:
                        state = aetypv.alufcr(63);
                        break;
                }
            }
            if (scramble == true)
                seed ^= (ulong)aetypt.alufbp(832);
            ulong remainder = seed % (ulong)(long)aetypt.alufbp(833);
            state = aetypt.alufbp(48);
            while (true)
            {
                state ^= aetypt.alufbp(517);
                switch (state)
                {
                    case 89:
                        if ((hash.ToString() + aetyps.alufbm(28031)).ToArray().Count() >= aetypt.alufbp(6))
                        {
                            aetyji.mqxiqz(seed, key, product);
                            return;
                        }
                        state = 10;
                        break;
                    case 90:
                        state = 12;
                        break;
                    case 91:
                        hash = remainder.ToString(aetyps.alufbm(28004)).GetHashCode();
                        state = 15;
                        break;
                    case 92:
                        // Returns without calling aetyji.mqxiqz, so the key and product go no
                        // further.
                        return;
                    default:
                        state = aetypt.alufbp(48);
                        break;
                }
            }
        }
    }
}
