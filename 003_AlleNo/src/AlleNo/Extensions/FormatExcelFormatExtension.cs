/*
 * Passes a numeric seed, a license key and a product value from one static class to the next until
 * a bool comes back. pairww.sidvof through pairxg.dprrqv each narrow the seed, may mix it by XOR,
 * and run a small state-driven loop that can return a looked-up flag; otherwise they call the next
 * link, ending at pairxh.wvcjyx. That method adds the clock's milliseconds, checks a shared static
 * flag and otherwise defers to paisbt.kxuyhb. pairxi.wpyawh is a separate entry that takes a seed
 * from paisfm, walks pairxj and pairxk toward pairxl.rdpesx with an out message, and rethrows any
 * exception as a LicensingException. Every constant comes from paisfm and paisfl lookups, so which
 * path runs depends on those tables.
 */
namespace AlleNo.Extensions
{
    using System;

    internal static class pairww
    {
        /// <summary>
        /// Returns either the flag paisfm.wxhjtb(0) != 0 from inside its loop or whatever
        /// pairwx.ghjnaz gives. licenseKey and product are never read here, only passed along, so a
        /// null key reaches the next link unchanged.
        /// </summary>
        internal static bool sidvof(ulong seed, string licenseKey, paisdp product)
        {
            // Only the state that formats remainder assigns text. If the length gate runs first,
            // text is still null, and string.Concat treats a null argument as an empty string.
            string text = null;
            // The modulo keeps seed below the looked-up divisor. The int is widened through long,
            // so a negative lookup becomes a very large ulong. A zero divisor throws
            // DivideByZeroException to the caller.
            seed %= (ulong)(long)paisfm.wxhjtb(533);
            // The ulong is converted to decimal, so the comparison is exact. When seed is at or
            // above the threshold the whole loop is skipped and the result comes from
            // pairwx.ghjnaz at the end.
            if (seed < new decimal(paisfm.wxhjtb(534)))
            {
                // A second modulo test decides whether seed is mixed. If the two lookups were 10
                // and 3, seed 42 would leave 2 and be mixed, while seed 47 would leave 7 and be
                // kept as is.
                if (seed % (ulong)(long)paisfm.wxhjtb(535) < (ulong)(long)paisfm.wxhjtb(57))
                {
                    // In an unchecked context the (ulong) cast of a negative int sign-extends, so
                    // the XOR also flips the high bits. The mixed seed is the value every later
                    // call in this method receives.
                    seed ^= (ulong)paisfm.wxhjtb(536);
                }
                // remainder is computed once, before the loop, and is read only by the state that
                // formats it into text.
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(537);
                // Two counters drive the loop. branch chooses the outer case after being XORed
                // with a fixed key on each pass, and state chooses the inner case. Both start from
                // lookups, so their first values are not visible here.
                int state = paisde.xoxrby(37);
                int branch = paisei.leidyk(93);
                // The loop has no condition and leaves only through one of the returns inside it.
                while (true)
                {
                    // Because branch is XORed on every pass, a literal assigned to branch is not
                    // the next case taken. The case taken is that literal XOR the key.
                    branch ^= paisfm.wxhjtb(1086);
                    switch (branch)
                    {
                        case -88:
                            // Inner dispatch on state. Each recognised state that does not return
                            // does one step and then reaches the XOR after this switch, so the
                            // next state is the assigned value XOR another lookup.
                            switch (state)
                            {
                                case -87:
                                    // Formats remainder with a looked-up format string. This is
                                    // the only step that gives text a value.
                                    text = remainder.ToString(paisfl.wxhjsy(19254));
                                    state = -1;
                                    break;
                                case -86:
                                    state = -2;
                                    break;
                                case -85:
                                    // Hands on to pairwx.ghjnaz when text joined with a looked-up
                                    // suffix is at least a looked-up length. Otherwise it sets a
                                    // new state from pairsd.jwktrr and keeps looping.
                                    if (string.Concat(text, paisfl.wxhjsy(19256)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairwx.ghjnaz(seed, licenseKey, product);
                                    }
                                    state = pairsd.jwktrr(33);
                                    break;
                                case -84:
                                    // Returns without calling any further link. The bool only says
                                    // whether lookup 0 is nonzero.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    // An unknown state sets branch to a literal and uses continue.
                                    // That skips the reload at the bottom of the loop, so this
                                    // literal is the value XORed on the next pass.
                                    branch = -55;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(1082);
                            break;
                        case -87:
                            // Restarts the machine from the same starting values that were used
                            // before the loop.
                            state = paisde.xoxrby(37);
                            branch = paisei.leidyk(93);
                            continue;
                        case -86:
                            // Jumps by setting branch directly. continue bypasses the reload after
                            // the switch.
                            branch = -54;
                            continue;
                        case -85:
                            // Advances state without running any inner step.
                            state ^= paisfm.wxhjtb(1082);
                            break;
                    }
                    // Runs after any outer case that breaks, and whenever branch matches no case.
                    // It reloads branch from a lookup before the next XOR.
                    branch = paisde.xoxrby(32);
                }
            }
            // Taken when seed is not below the threshold. No loop runs, and the result is
            // pairwx.ghjnaz's.
            return pairwx.ghjnaz(seed, licenseKey, product);
        }
    }

    internal static class pairwx
    {
        /// <summary>
        /// Second link, with the same pattern as sidvof but its own lookup indices and keys,
        /// passing seed on to pairwy.eiyfxy. Its outer cases are negative and its inner states
        /// positive.
        /// </summary>
        internal static bool ghjnaz(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            // The seed arriving here was already narrowed by sidvof and is reduced again by a
            // different divisor. After this line it is below that divisor, whatever XOR happened
            // earlier.
            seed %= (ulong)(long)paisfm.wxhjtb(538);
            if (seed < new decimal(paisfm.wxhjtb(44)))
            {
                if (seed % (ulong)(long)paisfm.wxhjtb(539) < (ulong)(long)paisfm.wxhjtb(540))
                {
                    seed ^= (ulong)paisfm.wxhjtb(541);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(542);
                int state = paisfm.wxhjtb(21);
                // branch starts at the literal -27, but the first case taken is -27 XOR lookup
                // 495.
                int branch = -27;
                while (true)
                {
                    branch ^= paisfm.wxhjtb(495);
                    switch (branch)
                    {
                        case -81:
                            // Takes branch from pairsd.jwktrr rather than a literal, so the next
                            // case also depends on that call.
                            branch = pairsd.jwktrr(33);
                            continue;
                        case -80:
                            state = paisfm.wxhjtb(21);
                            branch = -27;
                            continue;
                        case -79:
                            switch (state)
                            {
                                case 81:
                                    // Same gate as in sidvof with its own suffix. The call here
                                    // matches the fall-through at the end, with the same seed, key
                                    // and product, so both paths give the same result.
                                    if (string.Concat(text, paisfl.wxhjsy(19295)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairwy.eiyfxy(seed, licenseKey, product);
                                    }
                                    state = 52;
                                    break;
                                case 82:
                                    state = 50;
                                    break;
                                case 83:
                                    text = remainder.ToString(paisfl.wxhjsy(19314));
                                    state = paisfm.wxhjtb(65);
                                    break;
                                case 84:
                                    // Stops the chain at this link with lookup 0's truth value.
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    branch = -25;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(1086);
                            break;
                        case -78:
                            state ^= paisfm.wxhjtb(1086);
                            break;
                    }
                    // Unlike sidvof, the reload comes from pairsg.ijxlkx.
                    branch = pairsg.ijxlkx(70);
                }
            }
            return pairwy.eiyfxy(seed, licenseKey, product);
        }
    }

    internal static class pairwy
    {
        /// <summary>
        /// Third link, handing on to pairwz.qsgvgx. Its outer switch matches 93 to 96 once branch
        /// has been XORed with lookup 41.
        /// </summary>
        internal static bool eiyfxy(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            // If seed is already below this divisor, the % leaves it unchanged. Whether the loop
            // runs depends only on the threshold test that follows.
            seed %= (ulong)(long)paisfm.wxhjtb(543);
            if (seed < new decimal(paisfm.wxhjtb(544)))
            {
                if (seed % (ulong)(long)paisfm.wxhjtb(545) < (ulong)(long)paisfm.wxhjtb(546))
                {
                    seed ^= (ulong)paisfm.wxhjtb(547);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(548);
                int state = pairsi.ihxjhx(52);
                int branch = paisfm.wxhjtb(35);
                while (true)
                {
                    branch ^= paisfm.wxhjtb(41);
                    switch (branch)
                    {
                        case 93:
                            switch (state)
                            {
                                case -95:
                                    text = remainder.ToString(paisfl.wxhjsy(18569));
                                    state = pairsd.jwktrr(35);
                                    break;
                                case -94:
                                    state = -8;
                                    break;
                                case -93:
                                    if (string.Concat(text, paisfl.wxhjsy(18571)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairwz.qsgvgx(seed, licenseKey, product);
                                    }
                                    state = -2;
                                    break;
                                case -92:
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    // An unmatched state sends branch to 2. Where that leads after
                                    // the next XOR depends on lookup 41.
                                    branch = 2;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(32);
                            break;
                        case 94:
                            state = pairsi.ihxjhx(52);
                            branch = paisfm.wxhjtb(35);
                            continue;
                        case 95:
                            branch = 3;
                            continue;
                        case 96:
                            state ^= paisfm.wxhjtb(32);
                            break;
                    }
                    // Reload from lookup 1 for any pass that did not continue.
                    branch = paisfm.wxhjtb(1);
                }
            }
            return pairwz.qsgvgx(seed, licenseKey, product);
        }
    }

    internal static class pairwz
    {
        /// <summary>
        /// Fourth link, handing on to pairxa.jjxdbc. Its loop XORs branch with lookup 1083 and
        /// state with lookup 960.
        /// </summary>
        internal static bool qsgvgx(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            seed %= (ulong)(long)paisfm.wxhjtb(549);
            if (seed < new decimal(paisfm.wxhjtb(550)))
            {
                if (seed % (ulong)(long)paisfm.wxhjtb(551) < (ulong)(long)paisfm.wxhjtb(552))
                {
                    seed ^= (ulong)paisfm.wxhjtb(553);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(554);
                int state = paisde.xoxrby(30);
                // branch starts at the literal 10. Case 87 later puts both counters back to these
                // starting values.
                int branch = 10;
                while (true)
                {
                    branch ^= paisfm.wxhjtb(1083);
                    switch (branch)
                    {
                        case 86:
                            switch (state)
                            {
                                case -96:
                                    state = -15;
                                    break;
                                case -95:
                                    text = remainder.ToString(paisfl.wxhjsy(18611));
                                    state = -13;
                                    break;
                                case -94:
                                    // Gate to pairxa.jjxdbc. On failure, -14 is XORed with lookup
                                    // 960 to give the next state.
                                    if (string.Concat(text, paisfl.wxhjsy(18613)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairxa.jjxdbc(seed, licenseKey, product);
                                    }
                                    state = -14;
                                    break;
                                case -93:
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    branch = paisfm.wxhjtb(7);
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(960);
                            break;
                        case 87:
                            state = paisde.xoxrby(30);
                            branch = 10;
                            continue;
                        case 88:
                            branch = 11;
                            continue;
                        case 89:
                            state ^= paisfm.wxhjtb(960);
                            break;
                    }
                    branch = paisfm.wxhjtb(8);
                }
            }
            // Same call as the gate above, taken when the threshold test fails.
            return pairxa.jjxdbc(seed, licenseKey, product);
        }
    }

    internal static class pairxa
    {
        /// <summary>
        /// Fifth link, handing on to pairxb.soxhfy. The restart case -93 and the jump case -92
        /// appear before the inner dispatch, but the order of switch cases has no effect on which
        /// one matches.
        /// </summary>
        internal static bool jjxdbc(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            seed %= (ulong)(long)paisfm.wxhjtb(555);
            if (seed < new decimal(paisfm.wxhjtb(556)))
            {
                if (seed % (ulong)(long)paisfm.wxhjtb(557) < (ulong)(long)paisfm.wxhjtb(558))
                {
                    seed ^= (ulong)paisfm.wxhjtb(559);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(560);
                int state = paisfm.wxhjtb(53);
                int branch = -14;
                while (true)
                {
                    branch ^= paisfm.wxhjtb(1082);
                    switch (branch)
                    {
                        case -93:
                            state = paisfm.wxhjtb(53);
                            branch = -14;
                            continue;
                        case -92:
                            branch = -16;
                            continue;
                        case -91:
                            switch (state)
                            {
                                case 81:
                                    if (string.Concat(text, paisfl.wxhjsy(18657)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairxb.soxhfy(seed, licenseKey, product);
                                    }
                                    // The fallback state here comes from a lookup rather than a
                                    // literal.
                                    state = paisfm.wxhjtb(43);
                                    break;
                                case 82:
                                    state = 15;
                                    break;
                                case 83:
                                    text = remainder.ToString(paisfl.wxhjsy(18676));
                                    state = 12;
                                    break;
                                case 84:
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    branch = -9;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(1087);
                            break;
                        case -90:
                            state ^= paisfm.wxhjtb(1087);
                            break;
                    }
                    // Reloads branch from paisde.xoxrby(44) when a pass did not continue.
                    branch = paisde.xoxrby(44);
                }
            }
            return pairxb.soxhfy(seed, licenseKey, product);
        }
    }

    internal static class pairxb
    {
        /// <summary>
        /// Sixth link, handing on to pairxc.argtei. It uses lookup 203 as its threshold, and pairxc
        /// uses the same lookup.
        /// </summary>
        internal static bool soxhfy(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            seed %= (ulong)(long)paisfm.wxhjtb(561);
            if (seed < new decimal(paisfm.wxhjtb(203)))
            {
                // Lookup 41 is the divisor here, while pairwy and pairxj use it as an XOR key, so
                // one table entry plays both roles.
                if (seed % (ulong)(long)paisfm.wxhjtb(41) < (ulong)(long)paisfm.wxhjtb(482))
                {
                    seed ^= (ulong)paisfm.wxhjtb(562);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(563);
                int state = paisfm.wxhjtb(1075);
                int branch = 15;
                while (true)
                {
                    branch ^= paisfm.wxhjtb(1083);
                    switch (branch)
                    {
                        case 89:
                            branch = 10;
                            continue;
                        case 90:
                            state = paisfm.wxhjtb(1075);
                            branch = 15;
                            continue;
                        case 91:
                            switch (state)
                            {
                                case 96:
                                    if (string.Concat(text, paisfl.wxhjsy(18432)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairxc.argtei(seed, licenseKey, product);
                                    }
                                    state = 57;
                                    break;
                                case 97:
                                    state = 59;
                                    break;
                                case 98:
                                    // Fills text with remainder in a looked-up format before the
                                    // gate in state 96 can pass.
                                    text = remainder.ToString(paisfl.wxhjsy(18468));
                                    state = paisfm.wxhjtb(26);
                                    break;
                                case 99:
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    branch = paisfm.wxhjtb(43);
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(32);
                            break;
                        case 92:
                            state ^= paisfm.wxhjtb(32);
                            break;
                    }
                    branch = paisfm.wxhjtb(24);
                }
            }
            return pairxc.argtei(seed, licenseKey, product);
        }
    }

    internal static class pairxc
    {
        /// <summary>
        /// Seventh link, handing on to pairxd.sgyewz. It has the same threshold lookup as pairxb
        /// but its own divisors and keys.
        /// </summary>
        internal static bool argtei(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            seed %= (ulong)(long)paisfm.wxhjtb(564);
            if (seed < new decimal(paisfm.wxhjtb(203)))
            {
                if (seed % (ulong)(long)paisfm.wxhjtb(565) < (ulong)(long)paisfm.wxhjtb(449))
                {
                    seed ^= (ulong)paisfm.wxhjtb(566);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(567);
                // state starts from pairsg.ijxlkx(80), and case 86 restores it from the same call.
                int state = pairsg.ijxlkx(80);
                int branch = 13;
                while (true)
                {
                    branch ^= paisfm.wxhjtb(1082);
                    switch (branch)
                    {
                        case 86:
                            state = pairsg.ijxlkx(80);
                            branch = 13;
                            continue;
                        case 87:
                            switch (state)
                            {
                                case -82:
                                    state = -11;
                                    break;
                                case -81:
                                    if (string.Concat(text, paisfl.wxhjsy(18472)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairxd.sgyewz(seed, licenseKey, product);
                                    }
                                    state = -22;
                                    break;
                                case -80:
                                    text = remainder.ToString(paisfl.wxhjsy(18491));
                                    state = -12;
                                    break;
                                case -79:
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    branch = 2;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(1084);
                            break;
                        case 88:
                            branch = 12;
                            continue;
                        case 89:
                            state ^= paisfm.wxhjtb(1084);
                            break;
                    }
                    branch = paisfm.wxhjtb(6);
                }
            }
            return pairxd.sgyewz(seed, licenseKey, product);
        }
    }

    internal static class pairxd
    {
        /// <summary>
        /// Eighth link, handing on to pairxe.aaskey. Its branch key is lookup 1042, and when a pass
        /// does not continue it reloads branch from pairsd.jwktrr(39).
        /// </summary>
        internal static bool sgyewz(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            seed %= (ulong)(long)paisfm.wxhjtb(568);
            if (seed < new decimal(paisfm.wxhjtb(22)))
            {
                if (seed % (ulong)(long)paisfm.wxhjtb(569) < (ulong)(long)paisfm.wxhjtb(20))
                {
                    seed ^= (ulong)paisfm.wxhjtb(570);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(571);
                int state = paisfm.wxhjtb(43);
                int branch = -15;
                while (true)
                {
                    branch ^= paisfm.wxhjtb(1042);
                    switch (branch)
                    {
                        case -96:
                            state = paisfm.wxhjtb(43);
                            branch = -15;
                            continue;
                        case -95:
                            switch (state)
                            {
                                case 80:
                                    state = 11;
                                    break;
                                case 81:
                                    // Gate to pairxe.aaskey. If it fails, state 8 is XORed with
                                    // lookup 1084.
                                    if (string.Concat(text, paisfl.wxhjsy(18518)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairxe.aaskey(seed, licenseKey, product);
                                    }
                                    state = 8;
                                    break;
                                case 82:
                                    text = remainder.ToString(paisfl.wxhjsy(18537));
                                    state = 10;
                                    break;
                                case 83:
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    branch = -14;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(1084);
                            break;
                        case -94:
                            branch = -16;
                            continue;
                        case -93:
                            state ^= paisfm.wxhjtb(1084);
                            break;
                    }
                    branch = pairsd.jwktrr(39);
                }
            }
            return pairxe.aaskey(seed, licenseKey, product);
        }
    }

    internal static class pairxe
    {
        /// <summary>
        /// Ninth link, handing on to pairxf.kdaupt. Its threshold is lookup 545, the entry pairwy
        /// uses as a divisor.
        /// </summary>
        internal static bool aaskey(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            seed %= (ulong)(long)paisfm.wxhjtb(572);
            if (seed < new decimal(paisfm.wxhjtb(545)))
            {
                if (seed % (ulong)(long)paisfm.wxhjtb(573) < (ulong)(long)paisfm.wxhjtb(574))
                {
                    seed ^= (ulong)paisfm.wxhjtb(575);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(576);
                // state starts from lookup 552, the entry pairwz uses as a comparison limit.
                int state = paisfm.wxhjtb(552);
                int branch = -11;
                while (true)
                {
                    branch ^= paisfm.wxhjtb(32);
                    switch (branch)
                    {
                        case -84:
                            branch = -10;
                            continue;
                        case -83:
                            state = paisfm.wxhjtb(552);
                            branch = -11;
                            continue;
                        case -82:
                            switch (state)
                            {
                                case 93:
                                    if (string.Concat(text, paisfl.wxhjsy(18822)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairxf.kdaupt(seed, licenseKey, product);
                                    }
                                    state = 0;
                                    break;
                                case 94:
                                    text = remainder.ToString(paisfl.wxhjsy(18841));
                                    state = paisfm.wxhjtb(1053);
                                    break;
                                case 95:
                                    state = 63;
                                    break;
                                case 96:
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    branch = -9;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(1086);
                            break;
                        case -81:
                            state ^= paisfm.wxhjtb(1086);
                            break;
                    }
                    branch = paisde.xoxrby(34);
                }
            }
            return pairxf.kdaupt(seed, licenseKey, product);
        }
    }

    internal static class pairxf
    {
        /// <summary>
        /// Tenth link, handing on to pairxg.dprrqv. It uses lookup 551 as its mixing limit, the
        /// entry pairwz uses as a divisor.
        /// </summary>
        internal static bool kdaupt(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            seed %= (ulong)(long)paisfm.wxhjtb(577);
            if (seed < new decimal(paisfm.wxhjtb(44)))
            {
                if (seed % (ulong)(long)paisfm.wxhjtb(578) < (ulong)(long)paisfm.wxhjtb(551))
                {
                    seed ^= (ulong)paisfm.wxhjtb(579);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(580);
                int state = paisde.xoxrby(43);
                int branch = -15;
                while (true)
                {
                    branch ^= paisfm.wxhjtb(40);
                    switch (branch)
                    {
                        case -84:
                            state = paisde.xoxrby(43);
                            branch = -15;
                            continue;
                        case -83:
                            branch = -13;
                            continue;
                        case -82:
                            switch (state)
                            {
                                case -83:
                                    text = remainder.ToString(paisfl.wxhjsy(18852));
                                    state = paisde.xoxrby(53);
                                    break;
                                case -82:
                                    state = -1;
                                    break;
                                case -81:
                                    // Gate to pairxg.dprrqv. If it fails, state becomes -31 XOR
                                    // lookup 960.
                                    if (string.Concat(text, paisfl.wxhjsy(18871)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairxg.dprrqv(seed, licenseKey, product);
                                    }
                                    state = -31;
                                    break;
                                case -80:
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    branch = -14;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(960);
                            break;
                        case -81:
                            state ^= paisfm.wxhjtb(960);
                            break;
                    }
                    branch = paisde.xoxrby(30);
                }
            }
            return pairxg.dprrqv(seed, licenseKey, product);
        }
    }

    internal static class pairxg
    {
        /// <summary>
        /// Last modulo link, handing on to pairxh.wvcjyx, where the kind of check changes.
        /// </summary>
        internal static bool dprrqv(ulong seed, string licenseKey, paisdp product)
        {
            string text = null;
            seed %= (ulong)(long)paisfm.wxhjtb(581);
            if (seed < new decimal(paisfm.wxhjtb(50)))
            {
                if (seed % (ulong)(long)paisfm.wxhjtb(582) < (ulong)(long)paisfm.wxhjtb(583))
                {
                    seed ^= (ulong)paisfm.wxhjtb(584);
                }
                ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(585);
                int state = paisfm.wxhjtb(1);
                // branch starts from lookup 317, and case 95 restores that value.
                int branch = paisfm.wxhjtb(317);
                while (true)
                {
                    branch ^= paisfm.wxhjtb(48);
                    switch (branch)
                    {
                        case 95:
                            state = paisfm.wxhjtb(1);
                            branch = paisfm.wxhjtb(317);
                            continue;
                        case 96:
                            branch = 53;
                            continue;
                        case 97:
                            switch (state)
                            {
                                case 94:
                                    text = remainder.ToString(paisfl.wxhjsy(18590));
                                    state = paisfm.wxhjtb(0);
                                    break;
                                case 95:
                                    if (string.Concat(text, paisfl.wxhjsy(18592)).Length >= paisfm.wxhjtb(6))
                                    {
                                        return pairxh.wvcjyx(seed, licenseKey, product);
                                    }
                                    state = 62;
                                    break;
                                case 96:
                                    state = 63;
                                    break;
                                case 97:
                                    return paisfm.wxhjtb(0) != 0;
                                default:
                                    branch = 10;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(47);
                            break;
                        case 98:
                            state ^= paisfm.wxhjtb(47);
                            break;
                    }
                    // Reload from lookup 801 for any pass that did not continue.
                    branch = paisfm.wxhjtb(801);
                }
            }
            return pairxh.wvcjyx(seed, licenseKey, product);
        }
    }

    internal static class pairxh
    {
        /// <summary>
        /// Shared by every call in the process and false until assigned. wvcjyx assigns it only
        /// while it is false, so once it becomes true, this method never clears it.
        /// </summary>
        internal static bool matched;

        /// <summary>
        /// Gets its result from its own loop when matched is true, and otherwise from
        /// paisbt.kxuyhb(licenseKey, product). Unlike the earlier links, it does not pass seed any
        /// further.
        /// </summary>
        internal static bool wvcjyx(ulong seed, string licenseKey, paisdp product)
        {
            string message = null;
            // Adds the current millisecond, 0 to 999, so the same incoming seed can give different
            // values on different calls. For example, seed 5 at 742 ms becomes 747. In an
            // unchecked context the sum wraps if seed is near ulong.MaxValue.
            seed += (ulong)DateTime.Now.Millisecond;
            // Builds a string from the seed's decimal text followed by a formatted string that
            // contains the key and the seed's hash code.
            string text = string.Concat(seed.ToString(), string.Format(paisfl.wxhjsy(18632), licenseKey, seed.GetHashCode()));
            if (!matched)
            {
                // Compares that string with the seed written in a looked-up format, and keeps the
                // outcome in matched for later calls.
                matched = text == seed.ToString(paisfl.wxhjsy(18650));
            }
            if (matched)
            {
                // Entered only while matched is true. The loop here can return lookup 1's truth
                // value instead of consulting paisbt.
                int state = paisde.xoxrby(30);
                int branch = paisei.leidyk(90);
                while (true)
                {
                    branch ^= paisfm.wxhjtb(1086);
                    switch (branch)
                    {
                        case -92:
                            switch (state)
                            {
                                case -88:
                                    // Formats the seed's hash code into message using a looked-up
                                    // pattern.
                                    message = string.Format(paisfl.wxhjsy(18652), seed.GetHashCode());
                                    state = -14;
                                    break;
                                case -87:
                                    state = -15;
                                    break;
                                case -86:
                                    message.Substring(paisfm.wxhjtb(0), message.Length - paisfm.wxhjtb(1));
                                    state = -13;
                                    break;
                                case -85:
                                    // Returns lookup 1 tested against zero. kxuyhb is not called
                                    // on this path.
                                    return paisfm.wxhjtb(1) != 0;
                                default:
                                    branch = -58;
                                    continue;
                            }
                            state ^= paisfm.wxhjtb(27);
                            break;
                        case -91:
                            branch = -59;
                            continue;
                        case -90:
                            state = paisde.xoxrby(30);
                            branch = paisei.leidyk(90);
                            continue;
                        case -89:
                            state ^= paisfm.wxhjtb(27);
                            break;
                    }
                    branch = paisei.leidyk(91);
                }
            }
            // Reached whenever matched is false after the comparison. The result is whatever
            // paisbt.kxuyhb returns for this key and product.
            return paisbt.kxuyhb(licenseKey, product);
        }
    }

    internal static class pairxi
    {
        /// <summary>
        /// Entry point for the message chain. It starts from a looked-up seed and returns
        /// pairxj.kbtqbf's result. Any exception on the way, including a DivideByZeroException from
        /// a zero lookup divisor, is rethrown as a LicensingException for the same product.
        /// </summary>
        public static bool wpyawh(string licenseKey, paisdp product, out string message)
        {
            // Assigned first so that message is definitely assigned when the catch block reads it.
            message = "";
            try
            {
                ulong seed = (ulong)paisfm.wxhjtb(586);
                // message is passed by reference as an out argument, so any text kbtqbf or pairxk
                // stored before an exception is still visible in the catch.
                return pairxj.kbtqbf(seed, licenseKey, product, out message);
            }
            catch (System.Exception ex)
            {
                // The exception text is the partial message, a looked-up separator and the caught
                // exception's message, with whitespace trimmed from both ends.
                throw new IronSoftware.Exceptions.LicensingException(product, (message + paisfl.wxhjsy(18678) + ex.Message).Trim());
            }
        }
    }

    internal static class pairxj
    {
        /// <summary>
        /// First link of the message chain, handing on to pairxk.otanrg. It clears message, narrows
        /// seed, then uses a step loop to forward at once or set the scramble flag, and a second
        /// loop that can return or forward.
        /// </summary>
        internal static bool kbtqbf(ulong seed, string licenseKey, paisdp product, out string message)
        {
            // hash stays 0 until the state that hashes remainder runs. The length gate reads
            // whatever value it holds at that moment.
            int hash = default(int);
            message = string.Empty;
            seed %= (ulong)(long)paisfm.wxhjtb(587);
            // step is XORed with lookup 41 on each pass and tested with an if chain rather than a
            // switch. Any value that matches no branch reloads step from pairsi.ihxjhx(66).
            int step = pairsi.ihxjhx(66);
            bool scramble;
            while (true)
            {
                step ^= paisfm.wxhjtb(41);
                if (step == -86)
                {
                    // A seed at or above this bound goes straight to pairxk.otanrg, skipping the
                    // mixing and the second loop.
                    if (seed >= (ulong)(long)paisfm.wxhjtb(588))
                    {
                        return pairxk.otanrg(seed, licenseKey, product, out message);
                    }
                    step = -16;
                }
                else if (step == -85)
                {
                    step = pairsi.ihxjhx(64);
                }
                else if (step == -84)
                {
                    // Sets scramble to false when the remainder is at or above the limit.
                    // Otherwise step moves on, and the branch for -83 sets scramble to true.
                    if (seed % (ulong)(long)paisfm.wxhjtb(447) >= (ulong)(long)paisfm.wxhjtb(52))
                    {
                        scramble = false;
                        // With no switch here, break leaves the while loop itself.
                        break;
                    }
                    step = -15;
                }
                else if (step == -83)
                {
                    scramble = true;
                    break;
                }
                else
                {
                    step = pairsi.ihxjhx(66);
                }
            }
            // The XOR comes after the loop, so it applies only on the two break paths and never
            // after the early forward.
            if (scramble)
            {
                seed ^= (ulong)paisfm.wxhjtb(589);
            }
            ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(590);
            // Second loop: a switch on state after XOR with lookup 1086. Each case sets a literal
            // and continues, and a value that matches no case reloads state from
            // paisei.leidyk(90).
            int state = paisei.leidyk(90);
            while (true)
            {
                state ^= paisfm.wxhjtb(1086);
                switch (state)
                {
                    case -93:
                        // Gate to pairxk.otanrg based on the length of hash's decimal text plus a
                        // looked-up suffix. For example, hash -12345 gives six characters before
                        // the suffix.
                        if (string.Concat(hash.ToString(), paisfl.wxhjsy(18681)).Length >= paisfm.wxhjtb(6))
                        {
                            return pairxk.otanrg(seed, licenseKey, product, out message);
                        }
                        state = -58;
                        continue;
                    case -92:
                        message.Substring(paisfm.wxhjtb(0), message.Length - paisfm.wxhjtb(1));
                        state = paisde.xoxrby(32);
                        continue;
                    case -91:
                        state = -59;
                        continue;
                    case -90:
                        // Writes the seed into message using a looked-up pattern. If control then
                        // reaches pairxk.otanrg, that method resets message to empty first, so
                        // this text is kept only if kbtqbf returns by itself.
                        message = string.Format(paisfl.wxhjsy(18451), seed);
                        state = -60;
                        continue;
                    case -89:
                        // Hashes the remainder's formatted text. On runtimes that randomize string
                        // hashing, this value can differ between processes.
                        hash = remainder.ToString(paisfl.wxhjsy(18470)).GetHashCode();
                        state = -61;
                        continue;
                    case -88:
                        // Returns lookup 0's truth value, with message holding whatever the states
                        // above have set so far.
                        return paisfm.wxhjtb(0) != 0;
                }
                state = paisei.leidyk(90);
            }
        }
    }

    internal static class pairxk
    {
        /// <summary>
        /// Second link of the message chain, handing on to pairxl.rdpesx. It has the same structure
        /// as kbtqbf but its own lookups and positive step values.
        /// </summary>
        internal static bool otanrg(ulong seed, string licenseKey, paisdp product, out string message)
        {
            int hash = default(int);
            message = string.Empty;
            seed %= (ulong)(long)paisfm.wxhjtb(591);
            int step = paisfm.wxhjtb(51);
            bool scramble;
            while (true)
            {
                step ^= paisfm.wxhjtb(41);
                if (step == 83)
                {
                    // Early forward to pairxl.rdpesx for a seed at or above this bound. message is
                    // still empty at this point.
                    if (seed >= (ulong)(long)paisfm.wxhjtb(592))
                    {
                        return pairxl.rdpesx(seed, licenseKey, product, out message);
                    }
                    step = 9;
                }
                else if (step == 84)
                {
                    step = paisfm.wxhjtb(24);
                }
                else if (step == 85)
                {
                    // Sets scramble to false when the remainder is at or above lookup 8. Otherwise
                    // step 10 moves on toward the branch that sets it true.
                    if (seed % (ulong)(long)paisfm.wxhjtb(540) >= (ulong)(long)paisfm.wxhjtb(8))
                    {
                        scramble = false;
                        break;
                    }
                    step = 10;
                }
                else if (step == 86)
                {
                    scramble = true;
                    break;
                }
                else
                {
                    step = paisfm.wxhjtb(51);
                }
            }
            if (scramble)
            {
                // Mixes seed only on the path where scramble is true.
                seed ^= (ulong)paisfm.wxhjtb(593);
            }
            // The divisor is lookup 462. If it is zero, this throws DivideByZeroException, and
            // pairxi.wpyawh wraps it when the call came through that method.
            ulong remainder = seed % (ulong)(long)paisfm.wxhjtb(462);
            int state = paisfm.wxhjtb(24);
            while (true)
            {
                state ^= paisfm.wxhjtb(40);
                switch (state)
                {
                    case 86:
                        hash = remainder.ToString(paisfl.wxhjsy(18493)).GetHashCode();
                        state = 6;
                        continue;
                    case 87:
                        message.Substring(paisfm.wxhjtb(0), message.Length - paisfm.wxhjtb(1));
                        state = 5;
                        continue;
                    case 88:
                        // Same length gate as in kbtqbf. It forwards the current seed, which may
                        // have been mixed above.
                        if (string.Concat(hash.ToString(), paisfl.wxhjsy(18495)).Length >= paisfm.wxhjtb(6))
                        {
                            return pairxl.rdpesx(seed, licenseKey, product, out message);
                        }
                        state = paisfm.wxhjtb(12);
                        continue;
                    case 89:
                        // Sets message from the seed. This value survives only if this method
                        // returns by itself rather than forwarding.
                        message = string.Format(paisfl.wxhjsy(18502), seed);
                        state = 9;
                        continue;
                    case 90:
                        state = 4;
                        continue;
                    case 91:
                        // Returns lookup 0's truth value together with whatever message has been
                        // set.
                        return paisfm.wxhjtb(0) != 0;
                }
                // Any state that matches no case is reset to this starting lookup before the next
                // XOR.
                state = paisfm.wxhjtb(24);
            }
        }
    }
}
