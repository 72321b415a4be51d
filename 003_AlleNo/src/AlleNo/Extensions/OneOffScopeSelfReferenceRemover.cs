/*
 * Runs two chains of static calls that pass a ulong seed, a key string and an aetynu product from
 * method to method. In the first chain, aetyjy.abdnhe hands off in fixed order through aetyjz,
 * aetyka and the following classes up to aetykl.drsakg. At each link the seed is reduced modulo a
 * value from aetypt.alufbp and may be XOR-ed, and the link then either returns early or calls the
 * next one. drsakg uses a static flag to decide whether to call aetyll.otjwiy. The second chain
 * starts at the public aetykm.hwjeek, runs through aetykn.lloiyo and aetyko.gflqno into
 * aetykp.xracmp, and rewraps any exception as a LicensingException. Only the seed changes along
 * the way; key and product are passed unchanged.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    #pragma warning disable CS1701, CS1702, CS1591, CS1573, CS0169, CS0414, CS0108, CS8625, CS8618, CS0219, CS0109, CS0162, CS8600, CS8601, CS8602, CS8603, CS8604, CS8605, CS8607, CS8614, CS8625, CS8629
    #pragma warning disable CS8981

    /// <summary>
    /// First link of the seed chain. Its one method transforms the seed and then passes it, with
    /// key and product, to aetyjz.bhvjrq.
    /// </summary>
    internal static class aetyjy
    {
        /// <summary>
        /// Works in three phases: a modulo reduction, a state loop that picks flags, and an
        /// optional hashing loop. It then forwards to aetyjz.bhvjrq, unless the hashing loop
        /// reaches its return case first. key and product are never read here; they are only passed
        /// on.
        /// </summary>
        internal static void abdnhe(ulong seed, string key, aetynu product)
        {
            // Starts at 0. If the length check runs before the case that assigns it,
            // hash.ToString() is "0", which is one character.
            int hash = default;

            // Bounds the seed below (ulong)alufbp(902) for every later comparison. If that call
            // returned 0, the modulo would throw DivideByZeroException.
            seed %= (ulong)(aetypt.alufbp(902));

            // These two flags are the only output of the state loop below. Each exit path sets at
            // most one of them.
            bool scramble = false;
            bool skipHash = false;
            // At the top of every pass the state is XOR-ed with alufbp(38). So this start value,
            // and every value assigned inside a case, is an input to that XOR: the case that runs
            // is the one equal to state ^ alufbp(38), not the literal that was stored.
            int state = aetyoz.njjicp(72);
            while (true)
            {
                state ^= aetypt.alufbp(38);
                // The loop has three exits. Case -94 exits when seed % alufbp(904) >= alufbp(53)
                // and leaves both flags false. Case -92 exits when seed >= alufbp(903) and sets
                // skipHash. Case -91 exits and sets scramble. A break inside a case leaves the
                // switch, and the break after the switch then leaves the loop.
                switch (state)
                {
                    case -94:
                        if (seed % (ulong)(aetypt.alufbp(904)) >= (ulong)(aetypt.alufbp(53)))
                        {
                            break;
                        }
                        state = -3;
                        continue;
                    case -93:
                        state = -5;
                        continue;
                    case -92:
                        if (seed >= (ulong)(aetypt.alufbp(903)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = -6;
                        continue;
                    case -91:
                        scramble = true;
                        break;
                    // Any state without a label is reset to the starting value, so the walk begins
                    // again instead of failing.
                    default:
                        state = aetyoz.njjicp(72);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                // Applied only after the loop ends, so the tests inside the loop saw the reduced,
                // unscrambled seed.
                seed ^= (ulong)(aetypt.alufbp(905));
            }

            // When skipHash is set, the hashing loop is skipped and control goes straight to the
            // next link. That path has no early return.
            if (!skipHash)
            {
                // Fixed before the loop, so every pass through the hashing case formats the same
                // value.
                ulong remainder = seed % (ulong)(aetypt.alufbp(906));

                // Uses the same XOR dispatch as the flag loop, with alufbp(1090) as its key.
                int step = aetypt.alufbp(53);
                while (true)
                {
                    step ^= aetypt.alufbp(1090);
                    switch (step)
                    {
                        case 84:
                            // Formats remainder with a format string from aetyps.alufbm and takes
                            // the hash code of that text. The hash is used only by the length
                            // check in case 86.
                            hash = remainder.ToString(aetyps.alufbm(28160)).GetHashCode();
                            step = 11;
                            continue;
                        case 85:
                            step = 8;
                            continue;
                        case 86:
                            // ToArray().Count() on a string equals its length. An int prints as 1
                            // to 11 characters: 0 gives "0", and int.MinValue gives "-2147483648".
                            // The hash's length plus the suffix length is compared with alufbp(6).
                            // Meeting the bound exits the loop and leads to the hand-off call.
                            if ((hash.ToString() + aetyps.alufbm(28172)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = 10;
                            continue;
                        case 87:
                            // Ends the method without calling bhvjrq. Every later link, drsakg
                            // included, is skipped.
                            return;
                        default:
                            step = aetypt.alufbp(53);
                            continue;
                    }
                    break;
                }
            }

            // Any XOR applied above may push the seed past the earlier bound, but bhvjrq reduces
            // it again with its own modulus.
            aetyjz.bhvjrq(seed, key, product);
        }
    }

    /// <summary>
    /// Second link. It applies its own moduli, bounds and XOR keys and forwards to aetyka.eafeax.
    /// </summary>
    internal static class aetyjz
    {
        /// <summary>
        /// Follows abdnhe's three phases, reading different alufbp indices. Like abdnhe, it can
        /// return before reaching the next link.
        /// </summary>
        internal static void bhvjrq(ulong seed, string key, aetynu product)
        {
            int hash = default;

            // Bounds the incoming seed below (ulong)alufbp(907), whatever abdnhe produced.
            seed %= (ulong)(aetypt.alufbp(907));

            bool scramble = false;
            bool skipHash = false;
            // The state starts from aetyoz.njjicp(61) and is XOR-ed with alufbp(1088) on each
            // pass. Case -86 only relays to another state and does not test the seed.
            int state = aetyoz.njjicp(61);
            while (true)
            {
                state ^= aetypt.alufbp(1088);
                switch (state)
                {
                    case -86:
                        state = aetyoz.njjicp(59);
                        continue;
                    case -85:
                        // The seed here is already below (ulong)alufbp(907). So this branch can
                        // only be taken when (ulong)alufbp(908) is smaller than that modulus.
                        if (seed >= (ulong)(aetypt.alufbp(908)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = -1;
                        continue;
                    case -84:
                        // When the test holds, the loop exits with both flags false: the seed
                        // keeps its value and the hashing loop runs.
                        if (seed % (ulong)(aetypt.alufbp(909)) >= (ulong)(aetypt.alufbp(17)))
                        {
                            break;
                        }
                        state = -2;
                        continue;
                    case -83:
                        scramble = true;
                        break;
                    default:
                        state = aetyoz.njjicp(61);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(910));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(911));

                // Same XOR key, alufbp(1090), as abdnhe's hashing loop, but a different start, so
                // the labels run in a different order.
                int step = aetypt.alufbp(21);
                while (true)
                {
                    step ^= aetypt.alufbp(1090);
                    switch (step)
                    {
                        case 82:
                            // Can run before case 83 has assigned hash. Which one comes first
                            // depends on the step sequence, not on the order in the source.
                            if ((hash.ToString() + aetyps.alufbm(28222)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = 8;
                            continue;
                        case 83:
                            hash = remainder.ToString(aetyps.alufbm(28199)).GetHashCode();
                            // The next step is read from alufbp(59), not written as a literal, but
                            // it still goes through the XOR before dispatch.
                            step = aetypt.alufbp(59);
                            continue;
                        case 84:
                            step = 9;
                            continue;
                        case 85:
                            // Early return. aetyka.eafeax is not reached.
                            return;
                        default:
                            step = aetypt.alufbp(21);
                            continue;
                    }
                    break;
                }
            }

            aetyka.eafeax(seed, key, product);
        }
    }

    /// <summary>
    /// Third link, forwarding to aetykb.jeythm.
    /// </summary>
    internal static class aetyka
    {
        /// <summary>
        /// Same structure as the earlier links. Its moduli come from alufbp(912), alufbp(913) and
        /// alufbp(183).
        /// </summary>
        internal static void eafeax(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(912));

            bool scramble = false;
            bool skipHash = false;
            // Both loops here start from aetyoz.njjicp(56). The flag loop XORs with alufbp(51) and
            // the hashing loop with alufbp(52), so the same start value can select different
            // cases.
            int state = aetyoz.njjicp(56);
            while (true)
            {
                state ^= aetypt.alufbp(51);
                switch (state)
                {
                    case -83:
                        state = -13;
                        continue;
                    case -82:
                        if (seed >= (ulong)(aetypt.alufbp(341)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = -15;
                        continue;
                    case -81:
                        // The test compares seed % alufbp(913) with alufbp(5). If it fails, the
                        // next state comes from aetylz.pkcihh(84), not from a literal.
                        if (seed % (ulong)(aetypt.alufbp(913)) >= (ulong)(aetypt.alufbp(5)))
                        {
                            break;
                        }
                        state = aetylz.pkcihh(84);
                        continue;
                    case -80:
                        scramble = true;
                        break;
                    default:
                        state = aetyoz.njjicp(56);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(914));
            }

            if (!skipHash)
            {
                // The remainder matters only through the length of its hash's decimal text, not
                // through its own value.
                ulong remainder = seed % (ulong)(aetypt.alufbp(183));

                int step = aetyoz.njjicp(56);
                while (true)
                {
                    step ^= aetypt.alufbp(52);
                    switch (step)
                    {
                        case -85:
                            step = -9;
                            continue;
                        case -84:
                            hash = remainder.ToString(aetyps.alufbm(28204)).GetHashCode();
                            // Next step comes from aetyoz.njjicp(53) and is XOR-ed with alufbp(52)
                            // before dispatch.
                            step = aetyoz.njjicp(53);
                            continue;
                        case -83:
                            if ((hash.ToString() + aetyps.alufbm(28245)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = -14;
                            continue;
                        case -82:
                            // Returns before aetykb.jeythm is called.
                            return;
                        default:
                            step = aetyoz.njjicp(56);
                            continue;
                    }
                    break;
                }
            }

            aetykb.jeythm(seed, key, product);
        }
    }

    /// <summary>
    /// Fourth link, forwarding to aetykc.xicbxd. Both of its loops dispatch on positive case
    /// labels.
    /// </summary>
    internal static class aetykb
    {
        /// <summary>
        /// Same three phases. Its bounds come from alufbp(916) and alufbp(5), and its XOR key for
        /// the seed from alufbp(918).
        /// </summary>
        internal static void jeythm(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(915));

            bool scramble = false;
            bool skipHash = false;
            // Uses the same call, alufbp(6), that the hashing loop below uses as its length bound.
            // The two uses do not affect each other.
            int state = aetypt.alufbp(6);
            while (true)
            {
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                    case 86:
                        // The skipHash bound is alufbp(916), but this modulo test uses
                        // alufbp(917). Cases 86 to 89 are listed in label order, which is not
                        // necessarily the order they run in.
                        if (seed % (ulong)(aetypt.alufbp(917)) >= (ulong)(aetypt.alufbp(5)))
                        {
                            break;
                        }
                        state = 2;
                        continue;
                    case 87:
                        state = 12;
                        continue;
                    case 88:
                        if (seed >= (ulong)(aetypt.alufbp(916)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = aetypt.alufbp(48);
                        continue;
                    case 89:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(6);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(918));
            }

            if (!skipHash)
            {
                // The remainder is taken after the optional XOR, so scrambled and unscrambled
                // seeds give different text to hash.
                ulong remainder = seed % (ulong)(aetypt.alufbp(9));

                int step = aetypt.alufbp(4);
                while (true)
                {
                    step ^= aetypt.alufbp(52);
                    switch (step)
                    {
                        case 89:
                            // While hash is still 0, the tested text is "0" plus the suffix, one
                            // character longer than the suffix alone.
                            if ((hash.ToString() + aetyps.alufbm(28253)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = 0;
                            continue;
                        case 90:
                            hash = remainder.ToString(aetyps.alufbm(28226)).GetHashCode();
                            step = 5;
                            continue;
                        case 91:
                            step = 7;
                            continue;
                        case 92:
                            // Returns before aetykc.xicbxd is called.
                            return;
                        default:
                            step = aetypt.alufbp(4);
                            continue;
                    }
                    break;
                }
            }

            aetykc.xicbxd(seed, key, product);
        }
    }

    /// <summary>
    /// Fifth link, forwarding to aetykd.ldfbge.
    /// </summary>
    internal static class aetykc
    {
        /// <summary>
        /// Same pattern. The seed is reduced by alufbp(919) and scrambled with alufbp(922) when the
        /// flag loop sets scramble.
        /// </summary>
        internal static void xicbxd(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(919));

            bool scramble = false;
            bool skipHash = false;
            // Uses the same flag-loop XOR key, alufbp(1089), as aetykb. Only the start value
            // alufbp(17) and the label order tell the two loops apart.
            int state = aetypt.alufbp(17);
            while (true)
            {
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                    case 92:
                        if (seed >= (ulong)(aetypt.alufbp(920)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = 5;
                        continue;
                    case 93:
                        state = 6;
                        continue;
                    case 94:
                        // The bound here is alufbp(6), the same value this file uses elsewhere as
                        // the length bound.
                        if (seed % (ulong)(aetypt.alufbp(921)) >= (ulong)(aetypt.alufbp(6)))
                        {
                            break;
                        }
                        state = 4;
                        continue;
                    case 95:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(17);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(922));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(923));

                // The hashing loop starts from aetypv.alufcr(57) and XORs with alufbp(517), so a
                // third helper class takes part in the dispatch.
                int step = aetypv.alufcr(57);
                while (true)
                {
                    step ^= aetypt.alufbp(517);
                    switch (step)
                    {
                        case -85:
                            if ((hash.ToString() + aetyps.alufbm(28234)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            // If the length is short, the next step comes from aetyoz.njjicp(61),
                            // which is then XOR-ed like any other step.
                            step = aetyoz.njjicp(61);
                            continue;
                        case -84:
                            hash = remainder.ToString(aetyps.alufbm(28284)).GetHashCode();
                            step = -3;
                            continue;
                        case -83:
                            step = -5;
                            continue;
                        case -82:
                            // Returns before aetykd.ldfbge is called.
                            return;
                        default:
                            step = aetypv.alufcr(57);
                            continue;
                    }
                    break;
                }
            }

            aetykd.ldfbge(seed, key, product);
        }
    }

    /// <summary>
    /// Sixth link, forwarding to aetyke.xarcuc.
    /// </summary>
    internal static class aetykd
    {
        /// <summary>
        /// Same pattern. The seed is reduced by alufbp(924); the flag loop starts at alufbp(21) and
        /// uses alufbp(1044) as its XOR key.
        /// </summary>
        internal static void ldfbge(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(924));

            bool scramble = false;
            bool skipHash = false;
            int state = aetypt.alufbp(21);
            while (true)
            {
                state ^= aetypt.alufbp(1044);
                switch (state)
                {
                    case 91:
                        // Tests seed % alufbp(926) against alufbp(25). On the path that does not
                        // exit it stores 12, which picks a case only after the next XOR.
                        if (seed % (ulong)(aetypt.alufbp(926)) >= (ulong)(aetypt.alufbp(25)))
                        {
                            break;
                        }
                        state = 12;
                        continue;
                    case 92:
                        if (seed >= (ulong)(aetypt.alufbp(925)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = 9;
                        continue;
                    case 93:
                        state = 15;
                        continue;
                    case 94:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(21);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(927));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(542));

                // Starts from alufbp(59) with alufbp(38) as its XOR key. That key is shared with
                // abdnhe's flag loop but is independent of it.
                int step = aetypt.alufbp(59);
                while (true)
                {
                    step ^= aetypt.alufbp(38);
                    switch (step)
                    {
                        case 85:
                            step = 13;
                            continue;
                        case 86:
                            if ((hash.ToString() + aetyps.alufbm(28280)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            // This value also goes through the XOR, so the next case is alufbp(0)
                            // ^ alufbp(38).
                            step = aetypt.alufbp(0);
                            continue;
                        case 87:
                            hash = remainder.ToString(aetyps.alufbm(28257)).GetHashCode();
                            step = 14;
                            continue;
                        case 88:
                            // Returns before aetyke.xarcuc is called.
                            return;
                        default:
                            step = aetypt.alufbp(59);
                            continue;
                    }
                    break;
                }
            }

            aetyke.xarcuc(seed, key, product);
        }
    }

    /// <summary>
    /// Seventh link, forwarding to aetykf.hhbggp.
    /// </summary>
    internal static class aetyke
    {
        /// <summary>
        /// Same pattern. The moduli come from alufbp(928), alufbp(291) and alufbp(931).
        /// </summary>
        internal static void xarcuc(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(928));

            bool scramble = false;
            bool skipHash = false;
            // The state starts from aetyoz.njjicp(69) and is XOR-ed with alufbp(43) on every pass.
            int state = aetyoz.njjicp(69);
            while (true)
            {
                state ^= aetypt.alufbp(43);
                switch (state)
                {
                    case -89:
                        state = -3;
                        continue;
                    case -88:
                        if (seed >= (ulong)(aetypt.alufbp(929)))
                        {
                            skipHash = true;
                            break;
                        }
                        // The next state is computed by aetylz.pkcihh(74). That same call gives
                        // aetykf's starting state, but here it is XOR-ed with a different key.
                        state = aetylz.pkcihh(74);
                        continue;
                    case -87:
                        if (seed % (ulong)(aetypt.alufbp(291)) >= (ulong)(aetypt.alufbp(49)))
                        {
                            break;
                        }
                        state = -16;
                        continue;
                    case -86:
                        scramble = true;
                        break;
                    default:
                        state = aetyoz.njjicp(69);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(930));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(931));

                // The hashing loop starts from aetylz.pkcihh(80) and XORs with alufbp(52).
                int step = aetylz.pkcihh(80);
                while (true)
                {
                    step ^= aetypt.alufbp(52);
                    switch (step)
                    {
                        case -86:
                            step = -10;
                            continue;
                        case -85:
                            hash = remainder.ToString(aetyps.alufbm(28310)).GetHashCode();
                            // Sends control to the length check through aetyoz.njjicp(56), again
                            // subject to the XOR.
                            step = aetyoz.njjicp(56);
                            continue;
                        case -84:
                            if ((hash.ToString() + aetyps.alufbm(28306)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = -15;
                            continue;
                        case -83:
                            // Returns before aetykf.hhbggp is called.
                            return;
                        default:
                            step = aetylz.pkcihh(80);
                            continue;
                    }
                    break;
                }
            }

            aetykf.hhbggp(seed, key, product);
        }
    }

    /// <summary>
    /// Eighth link, forwarding to aetykg.jbafeo.
    /// </summary>
    internal static class aetykf
    {
        /// <summary>
        /// Same pattern. The seed is reduced by alufbp(932) and scrambled with alufbp(935).
        /// </summary>
        internal static void hhbggp(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(932));

            bool scramble = false;
            bool skipHash = false;
            // The flag loop starts at aetylz.pkcihh(74) and XORs with alufbp(1089). Its relay case
            // -87 moves on through aetyoz.njjicp(69).
            int state = aetylz.pkcihh(74);
            while (true)
            {
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                    case -88:
                        if (seed >= (ulong)(aetypt.alufbp(933)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = -15;
                        continue;
                    case -87:
                        state = aetyoz.njjicp(69);
                        continue;
                    case -86:
                        // Exits with both flags false when seed % alufbp(934) >= alufbp(53).
                        // Otherwise it moves to state -16 after the XOR.
                        if (seed % (ulong)(aetypt.alufbp(934)) >= (ulong)(aetypt.alufbp(53)))
                        {
                            break;
                        }
                        state = -16;
                        continue;
                    case -85:
                        scramble = true;
                        break;
                    default:
                        state = aetylz.pkcihh(74);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(935));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(936));

                // Uses alufbp(49) as the start and alufbp(1088) as the key.
                int step = aetypt.alufbp(49);
                while (true)
                {
                    step ^= aetypt.alufbp(1088);
                    switch (step)
                    {
                        case 87:
                            if ((hash.ToString() + aetyps.alufbm(28297)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = aetypt.alufbp(53);
                            continue;
                        case 88:
                            step = 11;
                            continue;
                        case 89:
                            hash = remainder.ToString(aetyps.alufbm(28336)).GetHashCode();
                            step = 4;
                            continue;
                        case 90:
                            // Returns before aetykg.jbafeo is called.
                            return;
                        default:
                            step = aetypt.alufbp(49);
                            continue;
                    }
                    break;
                }
            }

            aetykg.jbafeo(seed, key, product);
        }
    }

    /// <summary>
    /// Ninth link, forwarding to aetykh.sybeug.
    /// </summary>
    internal static class aetykg
    {
        /// <summary>
        /// Same pattern. The flag loop starts at alufbp(1) and uses alufbp(43) as its key.
        /// </summary>
        internal static void jbafeo(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(937));

            bool scramble = false;
            bool skipHash = false;
            int state = aetypt.alufbp(1);
            while (true)
            {
                state ^= aetypt.alufbp(43);
                switch (state)
                {
                    case 90:
                        // Compares seed % alufbp(939) with alufbp(53). The skipHash bound in case
                        // 91 is alufbp(938).
                        if (seed % (ulong)(aetypt.alufbp(939)) >= (ulong)(aetypt.alufbp(53)))
                        {
                            break;
                        }
                        state = aetypt.alufbp(17);
                        continue;
                    case 91:
                        if (seed >= (ulong)(aetypt.alufbp(938)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = 0;
                        continue;
                    case 92:
                        state = 6;
                        continue;
                    case 93:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(1);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(940));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(666));

                // The hashing loop starts from alufbp(49) and XORs with alufbp(1087). The literals
                // 53 and 52 below pick a case only after that XOR.
                int step = aetypt.alufbp(49);
                while (true)
                {
                    step ^= aetypt.alufbp(1087);
                    switch (step)
                    {
                        case 94:
                            hash = remainder.ToString(aetyps.alufbm(28331)).GetHashCode();
                            step = aetypt.alufbp(19);
                            continue;
                        case 95:
                            if ((hash.ToString() + aetyps.alufbm(28329)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = 53;
                            continue;
                        case 96:
                            step = 52;
                            continue;
                        case 97:
                            // Returns before aetykh.sybeug is called.
                            return;
                        default:
                            step = aetypt.alufbp(49);
                            continue;
                    }
                    break;
                }
            }

            aetykh.sybeug(seed, key, product);
        }
    }

    /// <summary>
    /// Tenth link, forwarding to aetyki.aodgrp.
    /// </summary>
    internal static class aetykh
    {
        /// <summary>
        /// Same pattern. The flag loop starts from aetypv.alufcr(46) and uses alufbp(1089) as its
        /// key.
        /// </summary>
        internal static void sybeug(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(941));

            bool scramble = false;
            bool skipHash = false;
            int state = aetypv.alufcr(46);
            while (true)
            {
                state ^= aetypt.alufbp(1089);
                switch (state)
                {
                    case -91:
                        if (seed >= (ulong)(aetypt.alufbp(942)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = -4;
                        continue;
                    case -90:
                        // Relay case. Its target comes from aetypv.alufcr(64).
                        state = aetypv.alufcr(64);
                        continue;
                    case -89:
                        if (seed % (ulong)(aetypt.alufbp(943)) >= (ulong)(aetypt.alufbp(5)))
                        {
                            break;
                        }
                        state = -13;
                        continue;
                    case -88:
                        scramble = true;
                        break;
                    default:
                        state = aetypv.alufcr(46);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(944));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(945));

                // The hashing loop starts from aetyoz.njjicp(72) and XORs with alufbp(1088).
                int step = aetyoz.njjicp(72);
                while (true)
                {
                    step ^= aetypt.alufbp(1088);
                    switch (step)
                    {
                        case -83:
                            if ((hash.ToString() + aetyps.alufbm(28365)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            // If the length is short, the loop moves on through aetypv.alufcr(50).
                            step = aetypv.alufcr(50);
                            continue;
                        case -82:
                            step = -3;
                            continue;
                        case -81:
                            hash = remainder.ToString(aetyps.alufbm(28404)).GetHashCode();
                            step = -2;
                            continue;
                        case -80:
                            // Returns before aetyki.aodgrp is called.
                            return;
                        default:
                            step = aetyoz.njjicp(72);
                            continue;
                    }
                    break;
                }
            }

            aetyki.aodgrp(seed, key, product);
        }
    }

    /// <summary>
    /// Eleventh link, forwarding to aetykj.ttyhns.
    /// </summary>
    internal static class aetyki
    {
        /// <summary>
        /// Same pattern. The flag loop starts at alufbp(0) and uses alufbp(1091), a key no other
        /// link in this chain uses.
        /// </summary>
        internal static void aodgrp(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(946));

            bool scramble = false;
            bool skipHash = false;
            int state = aetypt.alufbp(0);
            while (true)
            {
                state ^= aetypt.alufbp(1091);
                switch (state)
                {
                    case 88:
                        // Compares seed % alufbp(488) with alufbp(8). If it fails, the next state
                        // is alufbp(5), which goes through the XOR before dispatch.
                        if (seed % (ulong)(aetypt.alufbp(488)) >= (ulong)(aetypt.alufbp(8)))
                        {
                            break;
                        }
                        state = aetypt.alufbp(5);
                        continue;
                    case 89:
                        if (seed >= (ulong)(aetypt.alufbp(947)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = 1;
                        continue;
                    case 90:
                        state = 3;
                        continue;
                    case 91:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(0);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(948));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(299));

                // The hashing loop starts from aetyoz.njjicp(53) and XORs with alufbp(1089).
                int step = aetyoz.njjicp(53);
                while (true)
                {
                    step ^= aetypt.alufbp(1089);
                    switch (step)
                    {
                        case -88:
                            if ((hash.ToString() + aetyps.alufbm(28399)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = -16;
                            continue;
                        case -87:
                            step = aetyoz.njjicp(69);
                            continue;
                        case -86:
                            hash = remainder.ToString(aetyps.alufbm(28438)).GetHashCode();
                            step = -13;
                            continue;
                        case -85:
                            // Returns before aetykj.ttyhns is called.
                            return;
                        default:
                            step = aetyoz.njjicp(53);
                            continue;
                    }
                    break;
                }
            }

            aetykj.ttyhns(seed, key, product);
        }
    }

    /// <summary>
    /// Twelfth link, forwarding to aetykk.pbwsph.
    /// </summary>
    internal static class aetykj
    {
        /// <summary>
        /// Same pattern. The flag loop starts at alufbp(49) and XORs with alufbp(1044).
        /// </summary>
        internal static void ttyhns(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(949));

            bool scramble = false;
            bool skipHash = false;
            int state = aetypt.alufbp(49);
            while (true)
            {
                state ^= aetypt.alufbp(1044);
                switch (state)
                {
                    case 87:
                        state = 5;
                        continue;
                    case 88:
                        if (seed >= (ulong)(aetypt.alufbp(950)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = 11;
                        continue;
                    case 89:
                        // Compares seed % alufbp(596) with alufbp(25). On the path that does not
                        // exit it stores 8, which is XOR-ed on the next pass.
                        if (seed % (ulong)(aetypt.alufbp(596)) >= (ulong)(aetypt.alufbp(25)))
                        {
                            break;
                        }
                        state = 8;
                        continue;
                    case 90:
                        scramble = true;
                        break;
                    default:
                        state = aetypt.alufbp(49);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(951));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(952));

                int step = aetypt.alufbp(59);
                while (true)
                {
                    // XORs with alufbp(497). No other hashing loop in this file uses this key.
                    step ^= aetypt.alufbp(497);
                    switch (step)
                    {
                        case 87:
                            step = aetypt.alufbp(0);
                            continue;
                        case 88:
                            hash = remainder.ToString(aetyps.alufbm(28416)).GetHashCode();
                            step = 14;
                            continue;
                        case 89:
                            if ((hash.ToString() + aetyps.alufbm(28430)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = 13;
                            continue;
                        case 90:
                            // Returns before aetykk.pbwsph is called.
                            return;
                        default:
                            step = aetypt.alufbp(59);
                            continue;
                    }
                    break;
                }
            }

            aetykk.pbwsph(seed, key, product);
        }
    }

    /// <summary>
    /// Thirteenth and last transforming link, forwarding to aetykl.drsakg.
    /// </summary>
    internal static class aetykk
    {
        /// <summary>
        /// Same pattern. The flag loop starts from aetyoz.njjicp(58) and XORs with alufbp(1087).
        /// </summary>
        internal static void pbwsph(ulong seed, string key, aetynu product)
        {
            int hash = default;

            seed %= (ulong)(aetypt.alufbp(953));

            bool scramble = false;
            bool skipHash = false;
            int state = aetyoz.njjicp(58);
            while (true)
            {
                state ^= aetypt.alufbp(1087);
                switch (state)
                {
                    case -82:
                        state = -6;
                        continue;
                    case -81:
                        if (seed >= (ulong)(aetypt.alufbp(954)))
                        {
                            skipHash = true;
                            break;
                        }
                        state = -28;
                        continue;
                    case -80:
                        // Compares seed % alufbp(625) with alufbp(25). If it fails, the next state
                        // comes from aetypv.alufcr(44).
                        if (seed % (ulong)(aetypt.alufbp(625)) >= (ulong)(aetypt.alufbp(25)))
                        {
                            break;
                        }
                        state = aetypv.alufcr(44);
                        continue;
                    case -79:
                        scramble = true;
                        break;
                    default:
                        state = aetyoz.njjicp(58);
                        continue;
                }
                break;
            }

            if (scramble)
            {
                seed ^= (ulong)(aetypt.alufbp(955));
            }

            if (!skipHash)
            {
                ulong remainder = seed % (ulong)(aetypt.alufbp(956));

                int step = aetypt.alufbp(21);
                while (true)
                {
                    // Uses alufbp(38) as the key for the hashing loop, which starts at alufbp(21).
                    step ^= aetypt.alufbp(38);
                    switch (step)
                    {
                        case 85:
                            step = 13;
                            continue;
                        case 86:
                            hash = remainder.ToString(aetyps.alufbm(28450)).GetHashCode();
                            step = 15;
                            continue;
                        case 87:
                            if ((hash.ToString() + aetyps.alufbm(28448)).ToArray().Count() >= aetypt.alufbp(6))
                            {
                                break;
                            }
                            step = 0;
                            continue;
                        case 88:
                            // Returns before drsakg is called. In that case aetyll.otjwiy is not
                            // reached either.
                            return;
                        default:
                            step = aetypt.alufbp(21);
                            continue;
                    }
                    break;
                }
            }

            aetykl.drsakg(seed, key, product);
        }
    }

    /// <summary>
    /// End of the seed chain. It decides, through a static flag, whether aetyll.otjwiy runs.
    /// </summary>
    internal static class aetykl
    {
        /// <summary>
        /// Static, so it holds one value for the whole process, and it starts out false. drsakg
        /// only ever changes it from false to true. Once it is true, every later drsakg call
        /// returns without calling otjwiy.
        /// </summary>
        internal static bool biuncx;
        internal static void drsakg(ulong seed, string key, aetynu product)
        {
            // Adds the current wall-clock millisecond, from 0 to 999. Two calls with the same
            // incoming seed can therefore build different text.
            seed += (ulong)(System.DateTime.Now.Millisecond);
            // The text is the seed's decimal digits, then a string from alufbm(28486), the key,
            // and a string from alufbm(28482). This is the only place in the shown code where
            // key's value is read.
            string text = $"{seed}{aetyps.alufbm(28486)}{key}{aetyps.alufbm(28482)}";

            if (!biuncx)
            {
                // The flag changes only when text exactly equals the seed formatted with another
                // aetyps string.
                biuncx = text == seed.ToString(aetyps.alufbm(28491));
            }

            if (biuncx)
            {
                return;
            }
            else
            {
                // The seed is not passed on; otjwiy receives only key and product.
                aetyll.otjwiy(key, product);
            }
        }
    }

    /// <summary>
    /// Public entry to the second chain.
    /// </summary>
    internal static class aetykm
    {
        /// <summary>
        /// Returns whatever the lloiyo, gflqno and xracmp chain returns. It adds exception wrapping
        /// and nothing else.
        /// </summary>
        public static bool hwjeek(string key, aetynu product)
        {
            try
            {
                // The chain starts from a fixed value from alufbp(957). Unlike drsakg, nothing
                // here depends on the clock.
                ulong seed = (ulong)aetypt.alufbp(957);

                return aetykn.lloiyo(seed, key, product);
            }
            catch (Exception ex)
            {
                // Rewraps every exception, including a LicensingException thrown further down,
                // with the same product. The message is trimmed, and a null Message becomes an
                // empty string.
                throw new IronSoftware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }

    internal static class aetykn
    {
        /// <summary>
        /// Returns either gflqno's result or the constant alufbp(0) != 0. The loop below has no
        /// break out of it and ends only through a return.
        /// </summary>
        internal static bool lloiyo(ulong seed, string key, aetynu product)
        {
            // Stays null until inner case 85 assigns it. Concatenating null with a string gives
            // just the suffix, so the length check still works if it runs first.
            string text = default;

            seed %= (ulong)(aetypt.alufbp(958));

            // A ulong compared with a decimal is compared in decimal, which holds every ulong
            // exactly. Seeds not below alufbp(528) skip the loop and go straight to gflqno.
            if (seed < (decimal)(aetypt.alufbp(528)))
            {
                if (seed % (ulong)(aetypt.alufbp(503)) < (ulong)(aetypt.alufbp(571)))
                {
                    // The XOR happens before the remainder is taken, so both the remainder and the
                    // seed later passed to gflqno carry it.
                    seed ^= (ulong)(aetypt.alufbp(959));
                }

                ulong remainder = seed % (ulong)(aetypt.alufbp(960));

                int step = aetypt.alufbp(21);
                // Two variables drive the loop. state picks the outer case after being XOR-ed with
                // alufbp(1089). step picks the inner case, but only when the outer case is 85.
                int state = 13;
                while (true)
                {
                    state ^= aetypt.alufbp(1089);
                    switch (state)
                    {
                        case 83:
                            state = 8;
                            continue;
                        case 84:
                            step = aetypt.alufbp(21);
                            state = 13;
                            continue;
                        case 85:
                            // The inner switch reads step as it is. step is XOR-ed with
                            // alufbp(1089) only at the bottom of the loop, after an inner case has
                            // broken out.
                            switch (step)
                            {
                                case 85:
                                    text = remainder.ToString(aetyps.alufbm(28308));
                                    step = 12;
                                    break;
                                case 86:
                                    step = 13;
                                    break;
                                case 87:
                                    // Text at least alufbp(6) characters long leads to gflqno.
                                    // Shorter text stores 3, which is XOR-ed at the bottom of the
                                    // loop.
                                    if ((text + aetyps.alufbm(28314)).ToArray().Count() >= aetypt.alufbp(6))
                                    {
                                        // Passes on the seed, possibly XOR-ed; gflqno reduces it
                                        // again with its own modulus.
                                        return aetyko.gflqno(seed, key, product);
                                    }
                                    step = 3;
                                    break;
                                case 88:
                                    // The result does not depend on seed, key or product.
                                    return aetypt.alufbp(0) != 0;
                                default:
                                    // This continue applies to the while loop, so the XOR of step
                                    // at the bottom is skipped. State 15 is then XOR-ed at the top
                                    // like any other state.
                                    state = 15;
                                    continue;
                            }
                            break;
                        case 86:
                            // Does nothing but fall through to the bottom of the loop, where step
                            // is XOR-ed and state is reset.
                            break;
                        default:
                            state = aetypt.alufbp(21);
                            continue;
                    }

                    // Reached after any inner case that breaks, and after case 86. step advances
                    // by the XOR, and state is reset to alufbp(21) so that the next pass goes
                    // through the outer dispatch again.
                    step ^= aetypt.alufbp(1089);
                    state = aetypt.alufbp(21);
                }
            }

            // Path for seeds at or above the decimal bound: no XOR and no loop.
            return aetyko.gflqno(seed, key, product);
        }
    }

    internal static class aetyko
    {
        /// <summary>
        /// Same shape as lloiyo, with its own constants. It either forwards to aetykp.xracmp or
        /// returns alufbp(0) != 0.
        /// </summary>
        internal static bool gflqno(ulong seed, string key, aetynu product)
        {
            string text = default;

            seed %= (ulong)(aetypt.alufbp(961));

            // Compared in decimal, as in lloiyo. Seeds not below alufbp(962) go straight to
            // xracmp.
            if (seed < (decimal)(aetypt.alufbp(962)))
            {
                if (seed % (ulong)(aetypt.alufbp(39)) < (ulong)(aetypt.alufbp(125)))
                {
                    seed ^= (ulong)(aetypt.alufbp(963));
                }

                ulong remainder = seed % (ulong)(aetypt.alufbp(964));

                // step starts from aetyoz.njjicp(69). state starts from aetypv.alufcr(57) and is
                // XOR-ed with alufbp(1087) on each pass.
                int step = aetyoz.njjicp(69);
                int state = aetypv.alufcr(57);
                while (true)
                {
                    state ^= aetypt.alufbp(1087);
                    switch (state)
                    {
                        case -85:
                            state = -1;
                            continue;
                        case -84:
                            step = aetyoz.njjicp(69);
                            state = aetypv.alufcr(57);
                            continue;
                        case -83:
                            switch (step)
                            {
                                case -90:
                                    // While text is still null, only the suffix is counted.
                                    // Meeting the bound of alufbp(6) hands off to xracmp.
                                    if ((text + aetyps.alufbm(28350)).ToArray().Count() >= aetypt.alufbp(6))
                                    {
                                        return aetykp.xracmp(seed, key, product);
                                    }
                                    step = -13;
                                    break;
                                case -89:
                                    step = aetypv.alufcr(64);
                                    break;
                                case -88:
                                    text = remainder.ToString(aetyps.alufbm(28333));
                                    step = -4;
                                    break;
                                case -87:
                                    return aetypt.alufbp(0) != 0;
                                default:
                                    // Continues the while loop without the XOR of step at the
                                    // bottom. State -8 is then XOR-ed at the top.
                                    state = -8;
                                    continue;
                            }
                            break;
                        case -82:
                            break;
                        default:
                            state = aetyoz.njjicp(59);
                            continue;
                    }

                    // step uses alufbp(43) as its key, and state is reset to aetyoz.njjicp(59).
                    // The outer default case uses that same reset value.
                    step ^= aetypt.alufbp(43);
                    state = aetyoz.njjicp(59);
                }
            }

            // Path for seeds at or above the bound: the seed reaches xracmp with no XOR and no
            // loop.
            return aetykp.xracmp(seed, key, product);
        }
    }
}
