/*
 * Passes a ulong and the Key, Product and AssemblyBeingLicensed arguments down a chain of generic
 * static classes, pymopc through pymopn. Every class has one Loop method with the same signature,
 * and the chain ends with a call into pymopo. Each Loop first reduces the number modulo a value
 * from pymsha.mckicj. It then runs two switch-driven state machines, and before every dispatch the
 * state is XORed with a fixed key. The first machine can XOR the number, stop, or forward to the
 * next class. The second can hash a remainder, format Message, forward, or return pymsha.mckicj(1)
 * != 0. A forwarded call's return value and Message become the caller's result.
 */
using IronXL.Xml.Dml;
using NPOI.HSSF.UserModel;
using Org.BouncyCastle.Crypto.Agreement.JPake;

namespace AlleNo.Extensions
{
    /// <summary>
    /// The type parameter b must derive from pymolh and have a public parameterless constructor. It
    /// is handed unchanged to pymopd&lt;b&gt;, so every class in the chain runs with the same b.
    /// </summary>
    internal static class pymopc<b> where b : pymolh, new()
    {
        /// <summary>
        /// The result is either whatever pymopd&lt;b&gt;.Loop returns or pymsha.mckicj(1) != 0.
        /// Key, Product and AssemblyBeingLicensed reach the next class exactly as they arrived.
        /// pointless_number reaches it already reduced, and possibly XORed.
        /// </summary>
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            // An out parameter must be assigned before any return. Setting it to null here means a
            // path that never reaches a string.Format case gives the caller a null Message.
            Message = null;
            // After this line pointless_number is below the divisor, so the forward test in case 2
            // can only pass when its threshold is smaller than this divisor. A zero divisor would
            // throw DivideByZeroException.
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3716);
            var integrity = pymsha.mckicj(3);
            var scrambling = true;
            while (scrambling)
            {
                // The XOR runs before dispatch on every pass. The literals assigned in the cases
                // below are therefore not case values themselves. For example, after case 0 sets
                // 3, the next dispatch sees 3 ^ pymsha.mckicj(677).
                integrity = integrity ^ pymsha.mckicj(677);
                // The offset of 122 maps the cases to raw states: case 0 matches integrity == 122
                // and case 3 matches 125. Any other value falls to default, which restarts from
                // the starting state.
                switch (integrity - 122)
                {
                    case 0:
                        integrity = 3;
                        break;

                    case 1:
                        // If the remainder test passes, the loop ends without case 3's XOR, so
                        // pointless_number stays the plain reduced value. If it fails, the machine
                        // moves to state 4 and keeps going.
                        if (pointless_number % (ulong)pymsha.mckicj(3718) >= (ulong)pymsha.mckicj(23))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = 4;
                        }

                        break;

                    case 2:
                        if (pointless_number >= (ulong)pymsha.mckicj(3717))
                        {
                            // Forwarding adds one stack frame per hop along the chain. Whatever
                            // pymopd returns, and whatever it writes into Message, becomes this
                            // method's result.
                            return pymopd<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = pymsha.mckicj(4);
                        break;

                    case 3:
                        // This is the only step in the first machine that changes
                        // pointless_number. The value it leaves is what the second machine formats
                        // and what later forwards receive.
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3719);
                        scrambling = false;
                        break;

                    default:
                        integrity = pymsha.mckicj(3);
                        break;
                }
            }

            // calculate_what uses its own divisor and only feeds the hash in case 125. For
            // example, with a divisor of 10 and pointless_number 37, calculate_what would be 7.
            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(3720);
            integrity = pymsha.mckicj(28);
            while (true)
            {
                // Unlike the first loop, this one has no offset and no exit flag. The switch
                // compares the XORed state directly, and the loop ends only through one of the
                // return statements.
                integrity = integrity ^ pymsha.mckicj(373);
                switch (integrity)
                {
                    case 123:
                        // Converting a string to a char array and counting it gives the string's
                        // length. NeverUsed.ToString() is 1 to 11 characters long: 0 gives "0" and
                        // int.MinValue gives "-2147483648". The appended string adds its own
                        // length, so whether this case forwards depends on NeverUsed's digits and
                        // sign.
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(396252)))) >= pymsha.mckicj(5))
                        {
                            return pymopd<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = 10;
                        break;

                    case 124:
                        // The format string receives pointless_number as its only argument, after
                        // any XOR applied by the first machine.
                        Message = string.Format(pymsgz.mckicg(396243), pointless_number);
                        integrity = pymsha.mckicj(29);
                        break;

                    case 125:
                        // string.GetHashCode is not guaranteed to be stable across processes or
                        // runtimes. NeverUsed, and with it the length tested in case 123, may
                        // therefore differ between runs for the same calculate_what.
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(396228)).GetHashCode();
                        integrity = 13;
                        break;

                    case 126:
                        integrity = 8;
                        break;

                    case 127:
                        // The int from pymsha.mckicj(1) is turned into a bool: any nonzero value
                        // gives true and zero gives false. This is the only return that does not
                        // forward.
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = pymsha.mckicj(28);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// This is the second link in the chain. It has the same shape as pymopc's Loop, but uses its
    /// own divisors, keys and pymsgz entries, and it forwards to pymope&lt;b&gt;.
    /// </summary>
    internal static class pymopd<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            // Taking a modulo never increases a ulong, so this can only shrink or keep the value
            // that pymopc passed in. Only a case 3 XOR can raise it again.
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3721);
            var integrity = pymsha.mckicj(6);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(374);
                // With the offset of 116, case 0 (the forward test) matches state 116, case 2 (the
                // remainder exit) matches 118, and case 3 (the XOR) matches 119.
                switch (integrity - 116)
                {
                    case 0:
                        if (pointless_number >= (ulong)pymsha.mckicj(3722))
                        {
                            return pymope<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = 6;
                        break;

                    case 1:
                        integrity = 5;
                        break;

                    case 2:
                        // If the remainder test fails, literal 7 is stored, and it is XORed with
                        // pymsha.mckicj(374) before the next match.
                        if (pointless_number % (ulong)pymsha.mckicj(969) >= (ulong)pymsha.mckicj(12))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = 7;
                        }

                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3723);
                        scrambling = false;
                        break;

                    default:
                        integrity = pymsha.mckicj(6);
                        break;
                }
            }

            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(3724);
            // The second machine's start value comes from JPakeRound3Payload.bdrmiy rather than
            // pymsha.mckicj. Its case labels run from -112 to -108, so only a negative XORed state
            // can match one.
            integrity = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(82);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(680);
                switch (integrity)
                {
                    case -112:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(396230)))) >= pymsha.mckicj(5))
                        {
                            return pymope<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -23;
                        break;

                    case -111:
                        // A filler step: it only reloads a state from bdrmiy(83), which is XORed
                        // again before the next match.
                        integrity = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(83);
                        break;

                    case -110:
                        // The format string comes from a different pymsgz.mckicg entry than
                        // pymopc's. The hash here is therefore formed independently of the one
                        // computed in the previous class.
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(396221)).GetHashCode();
                        integrity = -22;
                        break;

                    case -109:
                        Message = string.Format(pymsgz.mckicg(396223), pointless_number);
                        integrity = -18;
                        break;

                    case -108:
                        // Uses the same pymsha.mckicj(1) call as pymopc for the result it returns
                        // without forwarding.
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(82);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third link in the chain; both of its forwards go to pymope's successor, pymopf&lt;b&gt;.
    /// </summary>
    internal static class pymope<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3725);
            // The first machine starts from pymsha.mckicj(1), the same call whose nonzero test
            // forms the bool returned later.
            var integrity = pymsha.mckicj(1);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(556);
                // With the offset of 112, case 0 is state 112 and case 2 is state 114. Case 1
                // (state 113) only moves on to whatever pymsha.mckicj(5) yields.
                switch (integrity - 112)
                {
                    case 0:
                        if (pointless_number % (ulong)pymsha.mckicj(3691) >= (ulong)pymsha.mckicj(13))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = 1;
                        }

                        break;

                    case 1:
                        integrity = pymsha.mckicj(5);
                        break;

                    case 2:
                        if (pointless_number >= (ulong)pymsha.mckicj(3726))
                        {
                            // A forward skips this class's second machine entirely, so Message
                            // comes only from pymopf and whatever it calls.
                            return pymopf<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = 2;
                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3727);
                        scrambling = false;
                        break;

                    default:
                        integrity = pymsha.mckicj(1);
                        break;
                }
            }

            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(3728);
            // The second machine's start state comes from CT_TableStyleTextStyle.pracsy(65) and is
            // XORed with pymsha.mckicj(637). Its cases run from -125 to -121.
            integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(65);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(637);
                switch (integrity)
                {
                    case -125:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(396192)))) >= pymsha.mckicj(5))
                        {
                            return pymopf<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -14;
                        break;

                    case -124:
                        // Sets NeverUsed, so the length test in case -125 only sees a nonzero
                        // value once this case has run first.
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(396199)).GetHashCode();
                        integrity = -9;
                        break;

                    case -123:
                        integrity = -15;
                        break;

                    case -122:
                        Message = string.Format(pymsgz.mckicg(396185), pointless_number);
                        // After formatting, the next state comes from HSSFHyperlink.ekjqkd(50). It
                        // is XORed on the next pass just like a literal.
                        integrity = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(50);
                        break;

                    case -121:
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(65);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth link in the chain, forwarding to pymopg&lt;b&gt;.
    /// </summary>
    internal static class pymopf<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3729);
            var integrity = pymsha.mckicj(29);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(333);
                // Here case 1 (state 113) is the forward and case 2 (state 114) is the remainder
                // exit, the reverse of pymope's order. Case 0 only moves to literal 8.
                switch (integrity - 112)
                {
                    case 0:
                        integrity = 8;
                        break;

                    case 1:
                        if (pointless_number >= (ulong)pymsha.mckicj(3730))
                        {
                            return pymopg<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        // When the threshold is not reached, literal 10 is stored, and it is XORed
                        // with pymsha.mckicj(333) before the next dispatch.
                        integrity = 10;
                        break;

                    case 2:
                        if (pointless_number % (ulong)pymsha.mckicj(3731) >= (ulong)pymsha.mckicj(9))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = 11;
                        }

                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3732);
                        scrambling = false;
                        break;

                    default:
                        integrity = pymsha.mckicj(29);
                        break;
                }
            }

            // calculate_what is the remainder by pymsha.mckicj(975). Whatever that divisor is, the
            // remainder stays below it and only feeds the hash in case -111.
            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(975);
            integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(56);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(559);
                switch (integrity)
                {
                    // A filler case: -1 becomes the next state once it is XORed with
                    // pymsha.mckicj(559).
                    case -114:
                        integrity = -1;
                        break;

                    case -113:
                        Message = string.Format(pymsgz.mckicg(396169), pointless_number);
                        // The next state after formatting is loaded from
                        // JPakeRound3Payload.bdrmiy(80) rather than a literal.
                        integrity = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(80);
                        break;

                    case -112:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(395386)))) >= pymsha.mckicj(5))
                        {
                            return pymopg<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -2;
                        break;

                    case -111:
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(395377)).GetHashCode();
                        integrity = -31;
                        break;

                    case -110:
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(56);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fifth link in the chain, forwarding to pymoph&lt;b&gt;.
    /// </summary>
    internal static class pymopg<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3733);
            var integrity = pymsha.mckicj(29);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(394);
                // The offset of 114 puts the remainder exit at state 114 and the forward at state
                // 116. State 115 only chains to literal 14.
                switch (integrity - 114)
                {
                    case 0:
                        if (pointless_number % (ulong)pymsha.mckicj(3734) >= (ulong)pymsha.mckicj(23))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = 8;
                        }

                        break;

                    case 1:
                        integrity = 14;
                        break;

                    case 2:
                        if (pointless_number >= (ulong)pymsha.mckicj(1827))
                        {
                            return pymoph<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = 15;
                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3735);
                        scrambling = false;
                        break;

                    default:
                        integrity = pymsha.mckicj(29);
                        break;
                }
            }

            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(3736);
            // Both the start state and the key of this machine come from pymsha.mckicj, and the
            // matched cases are 120 to 124.
            integrity = pymsha.mckicj(13);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(653);
                switch (integrity)
                {
                    case 120:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(395379)))) >= pymsha.mckicj(5))
                        {
                            return pymoph<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = pymsha.mckicj(33);
                        break;

                    case 121:
                        // The hash input is calculate_what formatted with a pymsgz.mckicg format
                        // string, not pointless_number itself.
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(395370)).GetHashCode();
                        integrity = 13;
                        break;

                    case 122:
                        Message = string.Format(pymsgz.mckicg(395372), pointless_number);
                        integrity = 9;
                        break;

                    case 123:
                        integrity = 14;
                        break;

                    case 124:
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = pymsha.mckicj(13);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Sixth link in the chain, forwarding to pymopi&lt;b&gt;.
    /// </summary>
    internal static class pymoph<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3504);
            var integrity = pymsha.mckicj(5);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(680);
                // With the offset of 119, case 1 (state 120) is the remainder exit. If that test
                // fails, literal 0 is stored, and on the next pass 0 ^ pymsha.mckicj(680) is
                // simply pymsha.mckicj(680).
                switch (integrity - 119)
                {
                    case 0:
                        integrity = pymsha.mckicj(26);
                        break;

                    case 1:
                        if (pointless_number % (ulong)pymsha.mckicj(3668) >= (ulong)pymsha.mckicj(29))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = 0;
                        }

                        break;

                    case 2:
                        // The forward test is case 2, matching state 121. Failing it stores
                        // literal 2 and the loop continues.
                        if (pointless_number >= (ulong)pymsha.mckicj(3737))
                        {
                            return pymopi<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = 2;
                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3738);
                        scrambling = false;
                        break;

                    default:
                        integrity = pymsha.mckicj(5);
                        break;
                }
            }

            // calculate_what uses the divisor pymsha.mckicj(3273). The next machine starts from
            // pymqwp.uajbon(22), and its cases run from -120 to -116.
            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(3273);
            integrity = pymqwp.uajbon(22);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(334);
                switch (integrity)
                {
                    case -120:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(395357)))) >= pymsha.mckicj(5))
                        {
                            return pymopi<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -9;
                        break;

                    case -119:
                        integrity = -11;
                        break;

                    case -118:
                        // Fills NeverUsed, which case -120 measures. Until this case runs,
                        // NeverUsed.ToString() is "0", which is one character long.
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(395348)).GetHashCode();
                        integrity = -12;
                        break;

                    case -117:
                        Message = string.Format(pymsgz.mckicg(395350), pointless_number);
                        integrity = -16;
                        break;

                    case -116:
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = pymqwp.uajbon(22);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Seventh link in the chain, forwarding to pymopj&lt;b&gt;.
    /// </summary>
    internal static class pymopi<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3739);
            // The first machine starts from JPakeRound3Payload.bdrmiy(83) and dispatches on
            // integrity + 114. So case 0 matches -114 and case 3 matches -111.
            var integrity = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(83);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(332);
                switch (integrity + 114)
                {
                    case 0:
                        if (pointless_number % (ulong)pymsha.mckicj(3741) >= (ulong)pymsha.mckicj(29))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            // On a failed remainder test the next raw state is bdrmiy(92), XORed
                            // with pymsha.mckicj(332) before it is matched.
                            integrity = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(92);
                        }

                        break;

                    case 1:
                        integrity = -12;
                        break;

                    case 2:
                        if (pointless_number >= (ulong)pymsha.mckicj(3740))
                        {
                            return pymopj<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -11;
                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3742);
                        scrambling = false;
                        break;

                    default:
                        integrity = Org.BouncyCastle.Crypto.Agreement.JPake.JPakeRound3Payload.bdrmiy(83);
                        break;
                }
            }

            // calculate_what is taken modulo pymsha.mckicj(889). The second machine then starts
            // from pymqwp.uajbon(35).
            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(889);
            integrity = pymqwp.uajbon(35);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(672);
                switch (integrity)
                {
                    case -125:
                        integrity = -12;
                        break;

                    case -124:
                        Message = string.Format(pymsgz.mckicg(395335), pointless_number);
                        integrity = -16;
                        break;

                    case -123:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(395304)))) >= pymsha.mckicj(5))
                        {
                            return pymopj<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -13;
                        break;

                    case -122:
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(395311)).GetHashCode();
                        // The next state after hashing comes from pymokz.itlxxq(62), not from a
                        // literal.
                        integrity = pymokz.itlxxq(62);
                        break;

                    case -121:
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = pymqwp.uajbon(35);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eighth link in the chain, forwarding to pymopk&lt;b&gt;.
    /// </summary>
    internal static class pymopj<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3743);
            var integrity = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(556);
                // With the offset of +123, the forward test sits at state -123, the remainder exit
                // at -121 and the XOR step at -120. State -122 only moves to literal -12.
                switch (integrity + 123)
                {
                    case 0:
                        if (pointless_number >= (ulong)pymsha.mckicj(3744))
                        {
                            return pymopk<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = pymokz.itlxxq(68);
                        break;

                    case 1:
                        integrity = -12;
                        break;

                    case 2:
                        if (pointless_number % (ulong)pymsha.mckicj(3745) >= (ulong)pymsha.mckicj(23))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = -6;
                        }

                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3746);
                        scrambling = false;
                        break;

                    default:
                        integrity = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(43);
                        break;
                }
            }

            // calculate_what is pointless_number modulo pymsha.mckicj(8). With a divisor d, the
            // hash input lies between 0 and d - 1.
            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(8);
            integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(65);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(332);
                switch (integrity)
                {
                    case -119:
                        integrity = -14;
                        break;

                    case -118:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(395297)))) >= pymsha.mckicj(5))
                        {
                            return pymopk<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -9;
                        break;

                    case -117:
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(395288)).GetHashCode();
                        // The state after hashing comes from pymqwp.uajbon(35), the same call
                        // pymopi uses to start its second machine.
                        integrity = pymqwp.uajbon(35);
                        break;

                    case -116:
                        Message = string.Format(pymsgz.mckicg(395290), pointless_number);
                        integrity = -10;
                        break;

                    case -115:
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(65);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Ninth link in the chain, forwarding to pymopl&lt;b&gt;.
    /// </summary>
    internal static class pymopk<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3747);
            var integrity = pymokz.itlxxq(62);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(677);
                // With the offset of +118, state -118 leads only to ekjqkd(50), -117 forwards,
                // -116 exits on the remainder test, and -115 applies the XOR.
                switch (integrity + 118)
                {
                    case 0:
                        integrity = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(50);
                        break;

                    case 1:
                        if (pointless_number >= (ulong)pymsha.mckicj(3748))
                        {
                            return pymopl<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -11;
                        break;

                    case 2:
                        if (pointless_number % (ulong)pymsha.mckicj(3636) >= (ulong)pymsha.mckicj(28))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = -12;
                        }

                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3749);
                        scrambling = false;
                        break;

                    default:
                        integrity = pymokz.itlxxq(62);
                        break;
                }
            }

            // calculate_what uses pymsha.mckicj(3750). The second machine starts from
            // pymsha.mckicj(5), and its cases run from 119 to 123.
            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(3750);
            integrity = pymsha.mckicj(5);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(680);
                switch (integrity)
                {
                    case 119:
                        integrity = 13;
                        break;

                    case 120:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(395275)))) >= pymsha.mckicj(5))
                        {
                            return pymopl<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = 0;
                        break;

                    case 121:
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(395265)).GetHashCode();
                        // Literal 2 becomes the next raw state, combined with pymsha.mckicj(680)
                        // on the next pass.
                        integrity = 2;
                        break;

                    case 122:
                        Message = string.Format(pymsgz.mckicg(395267), pointless_number);
                        integrity = 1;
                        break;

                    case 123:
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = pymsha.mckicj(5);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Tenth link in the chain, forwarding to pymopm&lt;b&gt;.
    /// </summary>
    internal static class pymopl<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3751);
            var integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(49);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(653);
                // With the offset of +121, case 0 (state -121) is the remainder exit, case 2
                // (state -119) forwards, and case 3 (state -118) applies the XOR.
                switch (integrity + 121)
                {
                    case 0:
                        if (pointless_number % (ulong)pymsha.mckicj(3753) >= (ulong)pymsha.mckicj(28))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = -1;
                        }

                        break;

                    case 1:
                        integrity = -3;
                        break;

                    case 2:
                        if (pointless_number >= (ulong)pymsha.mckicj(3752))
                        {
                            return pymopm<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        // On a failed forward test, the next raw state comes from
                        // pymokz.itlxxq(62).
                        integrity = pymokz.itlxxq(62);
                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3754);
                        scrambling = false;
                        break;

                    default:
                        integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(49);
                        break;
                }
            }

            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(3755);
            integrity = pymsha.mckicj(5);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(672);
                switch (integrity)
                {
                    case 116:
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(395508)).GetHashCode();
                        // pymsha.mckicj(0) is used as the next state. Like a literal, it is XORed
                        // with pymsha.mckicj(672) before dispatch.
                        integrity = pymsha.mckicj(0);
                        break;

                    case 117:
                        integrity = 2;
                        break;

                    case 118:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(395510)))) >= pymsha.mckicj(5))
                        {
                            return pymopm<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = 0;
                        break;

                    case 119:
                        Message = string.Format(pymsgz.mckicg(395501), pointless_number);
                        integrity = 15;
                        break;

                    case 120:
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = pymsha.mckicj(5);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eleventh link in the chain, forwarding to pymopn&lt;b&gt;.
    /// </summary>
    internal static class pymopm<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3756);
            var integrity = pymsha.mckicj(33);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(373);
                // With the offset of 119, the remainder exit is state 119, the forward test is
                // state 121 and the XOR step is state 122. State 120 only moves to literal 14.
                switch (integrity - 119)
                {
                    case 0:
                        if (pointless_number % (ulong)pymsha.mckicj(3758) >= (ulong)pymsha.mckicj(28))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = 12;
                        }

                        break;

                    case 1:
                        integrity = 14;
                        break;

                    case 2:
                        if (pointless_number >= (ulong)pymsha.mckicj(3757))
                        {
                            return pymopn<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = 1;
                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3759);
                        scrambling = false;
                        break;

                    default:
                        integrity = pymsha.mckicj(33);
                        break;
                }
            }

            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(693);
            // The second machine starts from pymsha.mckicj(27) with key pymsha.mckicj(334), and
            // its cases run from 118 to 122.
            integrity = pymsha.mckicj(27);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(334);
                switch (integrity)
                {
                    case 118:
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(395486)).GetHashCode();
                        integrity = pymsha.mckicj(28);
                        break;

                    case 119:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(395472)))) >= pymsha.mckicj(5))
                        {
                            return pymopn<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = 5;
                        break;

                    case 120:
                        integrity = 4;
                        break;

                    case 121:
                        Message = string.Format(pymsgz.mckicg(395478), pointless_number);
                        integrity = 6;
                        break;

                    case 122:
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = pymsha.mckicj(27);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// The last class in this chain. Both of its forwards go to pymopo&lt;b&gt; with the same Key,
    /// Product, AssemblyBeingLicensed and out Message.
    /// </summary>
    internal static class pymopn<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number,
            string Key,
            string Product,
            global::System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            var NeverUsed = default(int);
            Message = null;
            pointless_number = pointless_number % (ulong)pymsha.mckicj(3760);
            var integrity = pymqwp.uajbon(26);
            var scrambling = true;
            while (scrambling)
            {
                integrity = integrity ^ pymsha.mckicj(334);
                // With the offset of +122, the forward test sits at state -122, the remainder exit
                // at -121, the filler at -120 (moving to pymokz.itlxxq(63)), and the XOR step at
                // -119.
                switch (integrity + 122)
                {
                    case 0:
                        if (pointless_number >= (ulong)pymsha.mckicj(3761))
                        {
                            return pymopo<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -5;
                        break;

                    case 1:
                        if (pointless_number % (ulong)pymsha.mckicj(3762) >= (ulong)pymsha.mckicj(3))
                        {
                            scrambling = false;
                        }
                        else
                        {
                            integrity = -11;
                        }

                        break;

                    case 2:
                        integrity = pymokz.itlxxq(63);
                        break;

                    case 3:
                        pointless_number = pointless_number ^ (ulong)pymsha.mckicj(3763);
                        scrambling = false;
                        break;

                    default:
                        integrity = pymqwp.uajbon(26);
                        break;
                }
            }

            ulong calculate_what = pointless_number % (ulong)pymsha.mckicj(539);
            integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(49);
            while (true)
            {
                integrity = integrity ^ pymsha.mckicj(680);
                switch (integrity)
                {
                    case -123:
                        // The formatting case is the first label here, but label order has no
                        // effect on what runs: only the XORed state selects a case.
                        Message = string.Format(pymsgz.mckicg(395462), pointless_number);
                        integrity = NPOI.HSSF.UserModel.HSSFHyperlink.ekjqkd(50);
                        break;

                    case -122:
                        NeverUsed = calculate_what.ToString(pymsgz.mckicg(395447)).GetHashCode();
                        integrity = -3;
                        break;

                    case -121:
                        if ((global::System.Linq.Enumerable.Count(global::System.Linq.Enumerable.ToArray(NeverUsed.ToString() + pymsgz.mckicg(395433)))) >= pymsha.mckicj(5))
                        {
                            return pymopo<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }

                        integrity = -1;
                        break;

                    case -120:
                        integrity = -14;
                        break;

                    case -119:
                        // The non-forwarding result of the last class, produced by the same
                        // pymsha.mckicj(1) != 0 test as every earlier class.
                        return pymsha.mckicj(1) != 0;

                    default:
                        integrity = IronXL.Xml.Dml.CT_TableStyleTextStyle.pracsy(49);
                        break;
                }
            }
        }
    }
}
