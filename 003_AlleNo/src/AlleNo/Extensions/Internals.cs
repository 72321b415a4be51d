using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First of ten seed gates. Each one reduces the seed, may rescramble it, and then passes the
    /// seed, key and product unchanged to the next gate. The chain ends at KeyGate, which is the
    /// only gate that looks at the licence key.
    /// </summary>
    internal static class SeedGate1
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            // The seed is reduced before anything else, so the range test and the remainder below
            // always work on a bounded value, whatever seed the caller passed in.
            seed %= (ulong)xliroj.ynfrlj(538);
            // The comparison is done in decimal so the unsigned seed and the signed lookup value
            // can be compared without a sign or overflow problem. If the seed falls outside the
            // range, the state machine is skipped and control goes straight to the next gate.
            if ((decimal)seed < xliroj.ynfrlj(44))
            {
                // Only some residues get the XOR. The XOR happens before the remainder is taken,
                // so the remainder depends on it.
                if (seed % (ulong)xliroj.ynfrlj(539) < (ulong)xliroj.ynfrlj(540))
                    seed ^= (ulong)xliroj.ynfrlj(541);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(542);
                int state = xliroj.ynfrlj(36);
                int dispatch = 0;
                // Dispatch loop. Each pass XORs `dispatch` and `state` with fixed lookup values,
                // so the case labels only make sense after that XOR. If a case number or XOR
                // operand changes without its partner, the loop can spin forever because no case
                // ever reaches a return.
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(1046);
                    switch (dispatch)
                    {
                        case 54:
                            state = xliroj.ynfrlj(36);
                            dispatch = 0;
                            continue;
                        case 55:
                            bool known = true;
                            switch (state)
                            {
                                case 59:
                                    text = remainder.ToString(xliroi.ynfrlg(27062));
                                    state = xliroj.ynfrlj(37);
                                    break;
                                case 60:
                                    // Counting the chars of the array gives the string's length.
                                    // When that length passes the threshold, the chain moves on to
                                    // the next gate. Otherwise the state advances, and a later
                                    // case may return false.
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27056))) >= xliroj.ynfrlj(6))
                                        return SeedGate2.Check(seed, licenseKey, product);
                                    state = 8;
                                    break;
                                case 61:
                                    state = 11;
                                    break;
                                case 62:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            // An unrecognised state resets `dispatch`, which eventually re-enters
                            // the state switch through the reset case.
                            if (!known)
                            {
                                dispatch = xliroj.ynfrlj(51);
                                continue;
                            }
                            state ^= xliroj.ynfrlj(526);
                            break;
                        case 56:
                            dispatch = 1;
                            continue;
                        case 57:
                            state ^= xliroj.ynfrlj(526);
                            break;
                    }
                    dispatch = xliroj.ynfrlj(53);
                }
            }
            // Out-of-range seeds still reach the next gate with the reduced, unscrambled seed, so
            // the key check always runs on this path.
            return SeedGate2.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same structure as SeedGate1, with its own modulus, XOR key and case numbering. Keep each
    /// gate's case labels and XOR operands together when editing.
    /// </summary>
    internal static class SeedGate2
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            seed %= (ulong)xliroj.ynfrlj(543);
            if ((decimal)seed < xliroj.ynfrlj(544))
            {
                if (seed % (ulong)xliroj.ynfrlj(545) < (ulong)xliroj.ynfrlj(546))
                    seed ^= (ulong)xliroj.ynfrlj(547);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(548);
                int state = xlirnu.flvafw(9);
                int dispatch = 11;
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(21);
                    switch (dispatch)
                    {
                        case 53:
                            bool known = true;
                            switch (state)
                            {
                                case -59:
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27016))) >= xliroj.ynfrlj(6))
                                        return SeedGate3.Check(seed, licenseKey, product);
                                    state = -11;
                                    break;
                                case -58:
                                    text = remainder.ToString(xliroi.ynfrlg(27253));
                                    state = -8;
                                    break;
                                case -57:
                                    state = xlirld.htyawf(51);
                                    break;
                                case -56:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = 5;
                                continue;
                            }
                            state ^= xliroj.ynfrlj(1053);
                            break;
                        case 54:
                            state = xlirnu.flvafw(9);
                            dispatch = 11;
                            continue;
                        case 55:
                            dispatch = 4;
                            continue;
                        case 56:
                            state ^= xliroj.ynfrlj(1053);
                            break;
                    }
                    dispatch = xliroj.ynfrlj(4);
                }
            }
            // A seed outside the range skips the state machine but still goes on to the next gate.
            return SeedGate3.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same gate pattern, but the case labels here are reached with a negative `dispatch` value
    /// after the XOR.
    /// </summary>
    internal static class SeedGate3
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            seed %= (ulong)xliroj.ynfrlj(549);
            if ((decimal)seed < xliroj.ynfrlj(550))
            {
                if (seed % (ulong)xliroj.ynfrlj(551) < (ulong)xliroj.ynfrlj(552))
                    seed ^= (ulong)xliroj.ynfrlj(553);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(554);
                int state = xliroj.ynfrlj(1);
                int dispatch = -1;
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(65);
                    switch (dispatch)
                    {
                        case -53:
                            bool known = true;
                            switch (state)
                            {
                                case 50:
                                    text = remainder.ToString(xliroi.ynfrlg(27234));
                                    state = 0;
                                    break;
                                case 51:
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27228))) >= xliroj.ynfrlj(6))
                                        return SeedGate4.Check(seed, licenseKey, product);
                                    state = 6;
                                    break;
                                case 52:
                                    state = 7;
                                    break;
                                case 53:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = xlirnu.flvafw(18);
                                continue;
                            }
                            state ^= xliroj.ynfrlj(21);
                            break;
                        case -52:
                            dispatch = -3;
                            continue;
                        case -51:
                            state = xliroj.ynfrlj(1);
                            dispatch = -1;
                            continue;
                        case -50:
                            state ^= xliroj.ynfrlj(21);
                            break;
                    }
                    dispatch = xlirld.htyawf(51);
                }
            }
            return SeedGate4.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same gate pattern. The states that reach the length test and the false return are negative
    /// here.
    /// </summary>
    internal static class SeedGate4
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            seed %= (ulong)xliroj.ynfrlj(555);
            if ((decimal)seed < xliroj.ynfrlj(556))
            {
                if (seed % (ulong)xliroj.ynfrlj(557) < (ulong)xliroj.ynfrlj(558))
                    seed ^= (ulong)xliroj.ynfrlj(559);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(560);
                int state = xlirnu.flvafw(9);
                int dispatch = -14;
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(1053);
                    switch (dispatch)
                    {
                        case -52:
                            dispatch = xlirnu.flvafw(30);
                            continue;
                        case -51:
                            state = xlirnu.flvafw(9);
                            dispatch = -14;
                            continue;
                        case -50:
                            bool known = true;
                            switch (state)
                            {
                                case -52:
                                    state = -7;
                                    break;
                                case -51:
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27189))) >= xliroj.ynfrlj(6))
                                        return SeedGate5.Check(seed, licenseKey, product);
                                    state = -6;
                                    break;
                                case -50:
                                    text = remainder.ToString(xliroi.ynfrlg(27165));
                                    state = -8;
                                    break;
                                case -49:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = -16;
                                continue;
                            }
                            state ^= xliroj.ynfrlj(1076);
                            break;
                        case -49:
                            state ^= xliroj.ynfrlj(1076);
                            break;
                    }
                    dispatch = xlirld.htyawf(43);
                }
            }
            return SeedGate5.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same gate pattern. The range and modulus lookups here are shared with other gates, so
    /// changing a lookup entry affects more than one gate.
    /// </summary>
    internal static class SeedGate5
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            seed %= (ulong)xliroj.ynfrlj(561);
            if ((decimal)seed < xliroj.ynfrlj(203))
            {
                if (seed % (ulong)xliroj.ynfrlj(41) < (ulong)xliroj.ynfrlj(482))
                    seed ^= (ulong)xliroj.ynfrlj(562);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(563);
                int state = xliroj.ynfrlj(51);
                int dispatch = -25;
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(1076);
                    switch (dispatch)
                    {
                        case -49:
                            dispatch = -6;
                            continue;
                        case -48:
                            state = xliroj.ynfrlj(51);
                            dispatch = -25;
                            continue;
                        case -47:
                            bool known = true;
                            switch (state)
                            {
                                case 59:
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27160))) >= xliroj.ynfrlj(6))
                                        return SeedGate6.Check(seed, licenseKey, product);
                                    state = xliroj.ynfrlj(52);
                                    break;
                                case 60:
                                    state = 14;
                                    break;
                                case 61:
                                    text = remainder.ToString(xliroi.ynfrlg(27141));
                                    state = 9;
                                    break;
                                case 62:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = -27;
                                continue;
                            }
                            state ^= xliroj.ynfrlj(1016);
                            break;
                        case -46:
                            state ^= xliroj.ynfrlj(1016);
                            break;
                    }
                    dispatch = xlirld.htyawf(42);
                }
            }
            return SeedGate6.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same gate pattern. It continues to SeedGate7 both from inside the loop and when the seed is
    /// out of range.
    /// </summary>
    internal static class SeedGate6
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            seed %= (ulong)xliroj.ynfrlj(564);
            if ((decimal)seed < xliroj.ynfrlj(203))
            {
                if (seed % (ulong)xliroj.ynfrlj(565) < (ulong)xliroj.ynfrlj(449))
                    seed ^= (ulong)xliroj.ynfrlj(566);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(567);
                int state = xlirnu.flvafw(13);
                int dispatch = -15;
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(552);
                    switch (dispatch)
                    {
                        case -52:
                            bool known = true;
                            switch (state)
                            {
                                case -52:
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27369))) >= xliroj.ynfrlj(6))
                                        return SeedGate7.Check(seed, licenseKey, product);
                                    state = -2;
                                    break;
                                case -51:
                                    state = -4;
                                    break;
                                case -50:
                                    text = remainder.ToString(xliroi.ynfrlg(27354));
                                    state = xlirnu.flvafw(27);
                                    break;
                                case -49:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = xlirnu.flvafw(25);
                                continue;
                            }
                            state ^= xliroj.ynfrlj(65);
                            break;
                        case -51:
                            dispatch = -13;
                            continue;
                        case -50:
                            state = xlirnu.flvafw(13);
                            dispatch = -15;
                            continue;
                        case -49:
                            state ^= xliroj.ynfrlj(65);
                            break;
                    }
                    dispatch = xlirld.htyawf(46);
                }
            }
            return SeedGate7.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same gate pattern. The initial `dispatch` comes from a lookup rather than a literal, so the
    /// reset case has to use the same call to restart the loop correctly.
    /// </summary>
    internal static class SeedGate7
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            seed %= (ulong)xliroj.ynfrlj(568);
            if ((decimal)seed < xliroj.ynfrlj(22))
            {
                if (seed % (ulong)xliroj.ynfrlj(569) < (ulong)xliroj.ynfrlj(20))
                    seed ^= (ulong)xliroj.ynfrlj(570);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(571);
                int state = xliroj.ynfrlj(37);
                int dispatch = xlirld.htyawf(46);
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(317);
                    switch (dispatch)
                    {
                        case -62:
                            bool known = true;
                            switch (state)
                            {
                                case 50:
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27327))) >= xliroj.ynfrlj(6))
                                        return SeedGate8.Check(seed, licenseKey, product);
                                    state = 11;
                                    break;
                                case 51:
                                    state = 13;
                                    break;
                                case 52:
                                    text = remainder.ToString(xliroi.ynfrlg(27304));
                                    state = xliroj.ynfrlj(52);
                                    break;
                                case 53:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = -12;
                                continue;
                            }
                            state ^= xliroj.ynfrlj(552);
                            break;
                        case -61:
                            state = xliroj.ynfrlj(37);
                            dispatch = xlirld.htyawf(46);
                            continue;
                        case -60:
                            dispatch = -13;
                            continue;
                        case -59:
                            state ^= xliroj.ynfrlj(552);
                            break;
                    }
                    dispatch = xlirnu.flvafw(15);
                }
            }
            return SeedGate8.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same gate pattern, starting from a literal `dispatch` of 124.
    /// </summary>
    internal static class SeedGate8
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            seed %= (ulong)xliroj.ynfrlj(572);
            if ((decimal)seed < xliroj.ynfrlj(545))
            {
                if (seed % (ulong)xliroj.ynfrlj(573) < (ulong)xliroj.ynfrlj(574))
                    seed ^= (ulong)xliroj.ynfrlj(575);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(576);
                int state = xlirnu.flvafw(13);
                int dispatch = 124;
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(1053);
                    switch (dispatch)
                    {
                        case 62:
                            bool known = true;
                            switch (state)
                            {
                                case -60:
                                    text = remainder.ToString(xliroi.ynfrlg(27287));
                                    state = -3;
                                    break;
                                case -59:
                                    state = -2;
                                    break;
                                case -58:
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27273))) >= xliroj.ynfrlj(6))
                                        return SeedGate9.Check(seed, licenseKey, product);
                                    state = xlirnu.flvafw(18);
                                    break;
                                case -57:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = 2;
                                continue;
                            }
                            state ^= xliroj.ynfrlj(932);
                            break;
                        case 63:
                            state = xlirnu.flvafw(13);
                            dispatch = 124;
                            continue;
                        case 64:
                            dispatch = 125;
                            continue;
                        case 65:
                            state ^= xliroj.ynfrlj(932);
                            break;
                    }
                    dispatch = xliroj.ynfrlj(6);
                }
            }
            return SeedGate9.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Same gate pattern. Both forwarding points lead to SeedGate10.
    /// </summary>
    internal static class SeedGate9
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            seed %= (ulong)xliroj.ynfrlj(577);
            if ((decimal)seed < xliroj.ynfrlj(44))
            {
                if (seed % (ulong)xliroj.ynfrlj(578) < (ulong)xliroj.ynfrlj(551))
                    seed ^= (ulong)xliroj.ynfrlj(579);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(580);
                int state = xlirnu.flvafw(30);
                int dispatch = -27;
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(317);
                    switch (dispatch)
                    {
                        case -49:
                            state = xlirnu.flvafw(30);
                            dispatch = -27;
                            continue;
                        case -48:
                            bool known = true;
                            switch (state)
                            {
                                case -56:
                                    text = remainder.ToString(xliroi.ynfrlg(27037));
                                    state = -13;
                                    break;
                                case -55:
                                    state = -16;
                                    break;
                                case -54:
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27039))) >= xliroj.ynfrlj(6))
                                        return SeedGate10.Check(seed, licenseKey, product);
                                    state = -14;
                                    break;
                                case -53:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = -8;
                                continue;
                            }
                            state ^= xliroj.ynfrlj(1046);
                            break;
                        case -47:
                            dispatch = xlirld.htyawf(40);
                            continue;
                        case -46:
                            state ^= xliroj.ynfrlj(1046);
                            break;
                    }
                    dispatch = xlirnu.flvafw(20);
                }
            }
            return SeedGate10.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Last seed gate. Both of its forwarding points lead to KeyGate instead of another seed gate.
    /// </summary>
    internal static class SeedGate10
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            seed %= (ulong)xliroj.ynfrlj(581);
            if ((decimal)seed < xliroj.ynfrlj(50))
            {
                if (seed % (ulong)xliroj.ynfrlj(582) < (ulong)xliroj.ynfrlj(583))
                    seed ^= (ulong)xliroj.ynfrlj(584);
                ulong remainder = seed % (ulong)xliroj.ynfrlj(585);
                int state = xliras.kyrnxr(23);
                int dispatch = -7;
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(317);
                    switch (dispatch)
                    {
                        case -53:
                            state = xliras.kyrnxr(23);
                            dispatch = -7;
                            continue;
                        case -52:
                            dispatch = -5;
                            continue;
                        case -51:
                            bool known = true;
                            switch (state)
                            {
                                case -50:
                                    text = remainder.ToString(xliroi.ynfrlg(27255));
                                    state = -7;
                                    break;
                                case -49:
                                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(text + xliroi.ynfrlg(27249))) >= xliroj.ynfrlj(6))
                                        return KeyGate.Check(seed, licenseKey, product);
                                    state = xlirnu.flvafw(20);
                                    break;
                                case -48:
                                    state = -26;
                                    break;
                                case -47:
                                    return xliroj.ynfrlj(0) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = xlirnu.flvafw(18);
                                continue;
                            }
                            state ^= xliroj.ynfrlj(526);
                            break;
                        case -50:
                            state ^= xliroj.ynfrlj(526);
                            break;
                    }
                    dispatch = xlirld.htyawf(51);
                }
            }
            return KeyGate.Check(seed, licenseKey, product);
        }
    }

    /// <summary>
    /// Final gate. It returns true only through the state machine when `keyMatched` is set.
    /// Otherwise it hands off to the library's key check, whose result becomes the overall result.
    /// </summary>
    internal static class KeyGate
    {
        /// <summary>
        /// Static and process-wide. Once set to true it is never reset here, so every later call in
        /// the same process takes the state-machine path.
        /// </summary>
        internal static bool keyMatched;
        internal static bool Check(ulong seed, string licenseKey, xlirmm product)
        {
            string text = default(string);
            // Adds the current millisecond, which is always 0 to 999. The seed, and everything
            // built from it below, can therefore differ between two calls with the same key.
            seed += (ulong)DateTime.Now.Millisecond;
            // Both `combined` and the formatted seed depend on that time-varied seed, so the
            // comparison below can come out differently from one call to the next.
            string combined = seed.ToString() + string.Format(xliroi.ynfrlg(27209), licenseKey, seed.GetHashCode());
            // The comparison only runs while no match has been recorded. A true result sticks, and
            // a false one is tried again on the next call.
            if (!keyMatched)
                keyMatched = combined == seed.ToString(xliroi.ynfrlg(27195));
            if (keyMatched)
            {
                int state = xliroj.ynfrlj(6);
                int dispatch = -7;
                while (true)
                {
                    dispatch ^= xliroj.ynfrlj(1076);
                    switch (dispatch)
                    {
                        case -55:
                            dispatch = xlirnu.flvafw(18);
                            continue;
                        case -54:
                            bool known = true;
                            switch (state)
                            {
                                case 56:
                                    text = string.Format(xliroi.ynfrlg(27174), seed.GetHashCode());
                                    state = xliroj.ynfrlj(5);
                                    break;
                                case 57:
                                    // The result of Substring is discarded. On an empty `text`,
                                    // the length minus one would be negative and Substring would
                                    // throw.
                                    text.Substring(xliroj.ynfrlj(0), text.Length - xliroj.ynfrlj(1));
                                    state = 0;
                                    break;
                                case 58:
                                    state = 1;
                                    break;
                                case 59:
                                    return xliroj.ynfrlj(1) != 0;
                                default:
                                    known = false;
                                    break;
                            }
                            if (!known)
                            {
                                dispatch = -2;
                                continue;
                            }
                            state ^= xliroj.ynfrlj(932);
                            break;
                        case -53:
                            state = xliroj.ynfrlj(6);
                            dispatch = -7;
                            continue;
                        case -52:
                            state ^= xliroj.ynfrlj(932);
                            break;
                    }
                    dispatch = xlirnu.flvafw(13);
                }
            }
            // Reached whenever no match has been recorded. Its boolean result is returned
            // unchanged.
            return xlirkq.wufkfl(licenseKey, product);
        }
    }

    /// <summary>
    /// Entry point. It returns the chain's boolean and its message, and turns any exception raised
    /// during the check into a LicensingException.
    /// </summary>
    internal static class LicenseValidator
    {
        public static bool Validate(string licenseKey, xlirmm product, out string message)
        {
            // The out parameter must be set before the try block so the catch can read it.
            message = "";
            try
            {
                // The starting seed comes from a fixed lookup entry, so every call enters the
                // chain with the same value. Only KeyGate adds the time-based variation.
                ulong seed = (ulong)xliroj.ynfrlj(586);
                // Because `message` is passed by reference, text written by a gate before an
                // exception is thrown is still visible in the catch.
                return MessageGate1.Check(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Trim removes the leading separator whitespace when no message had been written
                // yet, for example when the first gate throws.
                throw new LicensingException(product, (message + xliroi.ynfrlg(27167) + ex.Message).Trim());
            }
        }
    }

    /// <summary>
    /// First of three message gates. Each one reduces the seed, decides whether to rescramble it,
    /// and forwards to the next gate. The last gate forwards to the library call that produces the
    /// final result and message.
    /// </summary>
    internal static class MessageGate1
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product, out string message)
        {
            // Reset on entry. The message returned is whatever the last gate in the chain wrote,
            // not a build-up from every gate.
            message = string.Empty;
            int hash = default(int);
            seed %= (ulong)xliroj.ynfrlj(587);
            int dispatch = xliroj.ynfrlj(53);
            bool rescramble = false;
            bool ready = false;
            // The first loop only decides between three outcomes: forward at once when the seed is
            // large enough, continue unchanged, or set `rescramble`. It exits only through `ready`
            // or a return.
            while (!ready)
            {
                dispatch ^= xliroj.ynfrlj(801);
                switch (dispatch)
                {
                    case 56:
                        dispatch = xliroj.ynfrlj(52);
                        break;
                    case 57:
                        if (seed % (ulong)xliroj.ynfrlj(447) >= (ulong)xliroj.ynfrlj(52))
                            ready = true;
                        else
                            dispatch = 15;
                        break;
                    case 58:
                        // Seeds at or above this bound skip the remainder and message steps
                        // entirely and go straight to the next gate.
                        if (seed >= (ulong)xliroj.ynfrlj(588))
                            return MessageGate2.Check(seed, licenseKey, product, out message);
                        dispatch = 13;
                        break;
                    case 59:
                        rescramble = true;
                        ready = true;
                        break;
                    default:
                        dispatch = xliroj.ynfrlj(53);
                        break;
                }
            }
            // The XOR is applied after the first loop and before the remainder, so the remainder,
            // hash and message all see the rescrambled seed.
            if (rescramble)
                seed ^= (ulong)xliroj.ynfrlj(589);
            ulong remainder = seed % (ulong)xliroj.ynfrlj(590);
            int state = xlirnu.flvafw(15);
            // Second loop. The states run in a fixed order: format the message, take the hash,
            // then apply the length test that forwards to the next gate.
            while (true)
            {
                state ^= xliroj.ynfrlj(932);
                switch (state)
                {
                    case -50:
                        hash = remainder.ToString(xliroi.ynfrlg(27143)).GetHashCode();
                        state = -23;
                        break;
                    case -49:
                        state = -12;
                        break;
                    case -48:
                        // This message is only provisional. The next gate clears `message` on
                        // entry, so after forwarding the caller only sees what later gates write.
                        message = string.Format(xliroi.ynfrlg(27137), seed);
                        state = -22;
                        break;
                    case -47:
                        // The result is discarded. Substring throws if `message` is empty, because
                        // the length would be negative. Any such exception reaches the catch in
                        // LicenseValidator.
                        message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                        state = -24;
                        break;
                    case -46:
                        // The string form of the hash plus a suffix is measured by length. At or
                        // above the threshold, the chain moves on.
                        if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + xliroi.ynfrlg(27376))) >= xliroj.ynfrlj(6))
                            return MessageGate2.Check(seed, licenseKey, product, out message);
                        state = xlirba.jdbvsr(54);
                        break;
                    case -45:
                        return xliroj.ynfrlj(0) != 0;
                    // Any state with no case resets to the start value, so the loop restarts
                    // instead of falling out.
                    default:
                        state = xlirnu.flvafw(15);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Same two-loop pattern as MessageGate1, with its own moduli, bound and XOR key.
    /// </summary>
    internal static class MessageGate2
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product, out string message)
        {
            message = string.Empty;
            int hash = default(int);
            seed %= (ulong)xliroj.ynfrlj(591);
            int dispatch = xliras.kyrnxr(23);
            bool rescramble = false;
            bool ready = false;
            while (!ready)
            {
                dispatch ^= xliroj.ynfrlj(552);
                switch (dispatch)
                {
                    case -60:
                        if (seed % (ulong)xliroj.ynfrlj(540) >= (ulong)xliroj.ynfrlj(8))
                            ready = true;
                        else
                            dispatch = xliras.kyrnxr(29);
                        break;
                    case -59:
                        dispatch = -5;
                        break;
                    case -58:
                        // At or above this bound the gate forwards immediately, skipping the
                        // rescramble and the message.
                        if (seed >= (ulong)xliroj.ynfrlj(592))
                            return MessageGate3.Check(seed, licenseKey, product, out message);
                        dispatch = -6;
                        break;
                    case -57:
                        rescramble = true;
                        ready = true;
                        break;
                    default:
                        dispatch = xliras.kyrnxr(23);
                        break;
                }
            }
            // Only set when the first loop left through the rescramble case.
            if (rescramble)
                seed ^= (ulong)xliroj.ynfrlj(593);
            ulong remainder = seed % (ulong)xliroj.ynfrlj(462);
            int state = xliroj.ynfrlj(8);
            while (true)
            {
                state ^= xliroj.ynfrlj(1053);
                switch (state)
                {
                    case 53:
                        message = string.Format(xliroi.ynfrlg(27348), seed);
                        state = 11;
                        break;
                    case 54:
                        message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                        state = 7;
                        break;
                    case 55:
                        state = xliroj.ynfrlj(37);
                        break;
                    case 56:
                        hash = remainder.ToString(xliroi.ynfrlg(27332)).GetHashCode();
                        state = 4;
                        break;
                    case 57:
                        if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + xliroi.ynfrlg(27334))) >= xliroj.ynfrlj(6))
                            return MessageGate3.Check(seed, licenseKey, product, out message);
                        state = 8;
                        break;
                    case 58:
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(8);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Last message gate. Both of its forwarding points call the library routine that supplies the
    /// final boolean and message.
    /// </summary>
    internal static class MessageGate3
    {
        internal static bool Check(ulong seed, string licenseKey, xlirmm product, out string message)
        {
            message = string.Empty;
            int hash = default(int);
            seed %= (ulong)xliroj.ynfrlj(594);
            int dispatch = xliroj.ynfrlj(42);
            bool rescramble = false;
            bool ready = false;
            while (!ready)
            {
                dispatch ^= xliroj.ynfrlj(21);
                switch (dispatch)
                {
                    case 54:
                        dispatch = 5;
                        break;
                    case 55:
                        if (seed % (ulong)xliroj.ynfrlj(63) >= (ulong)xliroj.ynfrlj(52))
                            ready = true;
                        else
                            dispatch = 10;
                        break;
                    case 56:
                        // Seeds at or above this bound go straight to the final routine.
                        if (seed >= (ulong)xliroj.ynfrlj(595))
                            return xlirgj.wpogpl(seed, licenseKey, product, out message);
                        dispatch = xliroj.ynfrlj(7);
                        break;
                    case 57:
                        rescramble = true;
                        ready = true;
                        break;
                    default:
                        dispatch = xliroj.ynfrlj(42);
                        break;
                }
            }
            if (rescramble)
                seed ^= (ulong)xliroj.ynfrlj(596);
            ulong remainder = seed % (ulong)xliroj.ynfrlj(597);
            int state = xliroj.ynfrlj(52);
            while (true)
            {
                state ^= xliroj.ynfrlj(65);
                switch (state)
                {
                    case 60:
                        state = 13;
                        break;
                    case 61:
                        hash = remainder.ToString(xliroi.ynfrlg(27306)).GetHashCode();
                        state = 14;
                        break;
                    case 62:
                        // This gate's formatted message is overwritten by the final routine,
                        // because it receives `message` as its own out parameter.
                        message = string.Format(xliroi.ynfrlg(27300), seed);
                        state = 113;
                        break;
                    case 63:
                        // This is the normal way out to the final routine. The false return below
                        // is reached only if the state sequence gets there first.
                        if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + xliroi.ynfrlg(27281))) >= xliroj.ynfrlj(6))
                            return xlirgj.wpogpl(seed, licenseKey, product, out message);
                        state = 15;
                        break;
                    case 64:
                        message.Substring(xliroj.ynfrlj(0), message.Length - xliroj.ynfrlj(1));
                        state = 112;
                        break;
                    case 65:
                        return xliroj.ynfrlj(0) != 0;
                    default:
                        state = xliroj.ynfrlj(52);
                        break;
                }
            }
        }
    }
}
