/*
 * Twelve static classes form a chain in which each method takes a number, a text and a settings
 * object, reduces the number by a modulus, and then either hands everything to the next method or
 * produces a formatted string and a boolean itself. Each method runs two loops driven by an
 * integer state that is XORed with a key on every pass, so which case runs is decided by values
 * fetched from mxpuot.jvjini and similar helpers, not by the order the cases are written in. The
 * text and settings are never read here; every method passes them along unchanged. The number, by
 * contrast, may be reduced and XORed by each stage before it is forwarded. The last method hands
 * off to mxpuef.iakkji.
 */
namespace AlleNo.Extensions
{
using System.Linq;

    internal static class mxpudt
    {
        /// <summary>
        /// Head of the chain. It returns either whatever mxpudu.rwtmjx returns, or the result of
        /// comparing mxpuot.jvjini(0) with zero. On return, result holds the next stage's output,
        /// the string formatted from the number, or null if neither of those steps ran.
        /// </summary>
        internal static bool uaamxw(ulong number, string text, mxpumu settings, out string result)
        {
            // hash starts at 0. If the length check runs before the hash step, it measures the
            // text "0", which is one character, plus the suffix.
            int hash = default;
            // The out parameter must be assigned before any return. Setting it to null first means
            // that reaching the final return without the format step yields null.
            result = null;
            // Reducing by a fetched modulus keeps number below that divisor. A divisor of zero
            // would make ulong % throw DivideByZeroException. In an unchecked context, a negative
            // int cast to ulong becomes very large: -1 turns into 18446744073709551615.
            number %= (ulong)mxpuot.jvjini(117);
            bool masked = false;
            bool scanning = true;
            // The first loop is a state machine. Each pass XORs state with a fixed key and
            // switches on the outcome, so the literal a case assigns is not the next label itself:
            // it is XORed with the key again first.
            int state = mxpuot.jvjini(24);
            while (scanning)
            {
                // XOR with the same key is its own inverse. So when the default branch resets
                // state to the start value, the next pass computes the same label again.
                state ^= mxpuot.jvjini(977);
                switch (state)
                {
                    case 74:
                        // A large number leaves the method at once. The whole call, including
                        // result, goes to the next stage with the reduced number, before any
                        // masking XOR is applied.
                        if (number >= (ulong)mxpuot.jvjini(118))
                        {
                            return mxpudu.rwtmjx(number, text, settings, out result);
                        }
                        state = 11;
                        break;
                    // Pass-through case: it only sets the next literal, which adds one pass before
                    // a deciding case runs.
                    case 75:
                        state = 12;
                        break;
                    case 76:
                        // If this remainder test passes, the loop ends with masked still false.
                        // The break leaves only the switch; the while condition then stops the
                        // loop on its next check.
                        if (number % (ulong)mxpuot.jvjini(119) >= (ulong)mxpuot.jvjini(23))
                        {
                            scanning = false;
                            break;
                        }
                        state = mxpuot.jvjini(25);
                        break;
                    case 77:
                        // Leaving the loop through this case is the only way masked becomes true,
                        // and that enables the XOR below.
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(24);
                        break;
                }
            }
            if (masked)
            {
                // The XOR changes the number that the remainder below, any later delegation and
                // the format step all see.
                number ^= (ulong)mxpuot.jvjini(120);
            }
            // remainder is used only to produce the hash text; it never reaches result.
            ulong remainder = number % (ulong)mxpuot.jvjini(121);
            // The second loop has no exit condition. It leaves only through a return statement, so
            // every path ends either in delegation or in the boolean return.
            state = mxpude.exucvn(65);
            while (true)
            {
                state ^= mxpuot.jvjini(499);
                switch (state)
                {
                    case -80:
                        state = -28;
                        break;
                    case -79:
                        // Counting the array's characters gives the length of the hash text plus
                        // the suffix. On .NET Core and later, string hash codes are randomized per
                        // process. So this length can vary between runs (for example, 11
                        // characters for "-2147483648"), and so can whether this branch delegates.
                        if ((hash.ToString() + mxpuos.jvjinf(32496)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpudu.rwtmjx(number, text, settings, out result);
                        }
                        state = -25;
                        break;
                    case -78:
                        // Formats the remainder with a fetched format string and hashes that text.
                        // The value feeds only the length check.
                        hash = remainder.ToString(mxpuos.jvjinf(32505)).GetHashCode();
                        state = -27;
                        break;
                    case -77:
                        // Composite formatting inserts number, after any XOR, into a fetched
                        // format string. This is the result the caller sees when the final return
                        // is reached.
                        result = string.Format(mxpuos.jvjinf(32507), number);
                        state = -32;
                        break;
                    case -76:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = -31;
                        break;
                    case -75:
                        // The boolean depends only on the fetched value compared with zero; it
                        // does not depend on number, text or settings.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpude.exucvn(65);
                        break;
                }
            }
        }
    }
    internal static class mxpudu
    {
        /// <summary>
        /// Second stage, reached from mxpudt.uaamxw. It has the same two-loop shape with its own
        /// divisors, keys and bounds, and forwards to mxpudv.xqhoph.
        /// </summary>
        internal static bool rwtmjx(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            // The incoming number was already reduced, and possibly XORed, by the previous stage,
            // so this modulus is applied on top of those steps.
            number %= (ulong)mxpuot.jvjini(122);
            bool masked = false;
            bool scanning = true;
            int state = mxpuot.jvjini(10);
            while (scanning)
            {
                // The first-loop key is jvjini(141). The same fetched value serves as a modulus in
                // mxpudx.mnyliz and as a loop key in mxpudz.suiuum and mxpued.npjujy.
                state ^= mxpuot.jvjini(141);
                switch (state)
                {
                    case 71:
                        // Delegation here forwards the reduced but not yet masked number together
                        // with the untouched text and settings.
                        if (number >= (ulong)mxpuot.jvjini(123))
                        {
                            return mxpudv.xqhoph(number, text, settings, out result);
                        }
                        state = 24;
                        break;
                    case 72:
                        state = 25;
                        break;
                    case 73:
                        // A passing remainder test ends scanning unmasked. Otherwise the next
                        // state is fetched from jvjini(1003) instead of being written as a
                        // literal.
                        if (number % (ulong)mxpuot.jvjini(124) >= (ulong)mxpuot.jvjini(28))
                        {
                            scanning = false;
                            break;
                        }
                        state = mxpuot.jvjini(1003);
                        break;
                    case 74:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(10);
                        break;
                }
            }
            if (masked)
            {
                // Runs only when case 74 ended the loop.
                number ^= (ulong)mxpuot.jvjini(125);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(126);
            state = mxpuot.jvjini(38);
            while (true)
            {
                // The second loop uses a different key, jvjini(1091), from the first, so its
                // labels are not comparable with the first loop's labels.
                state ^= mxpuot.jvjini(1091);
                switch (state)
                {
                    case 85:
                        state = 29;
                        break;
                    case 86:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = 18;
                        break;
                    case 87:
                        // Fills result from the possibly masked number. Delegation later in this
                        // loop would overwrite it through the out argument.
                        result = string.Format(mxpuos.jvjinf(32400), number);
                        state = 30;
                        break;
                    case 88:
                        // If this runs before case 89, hash is still 0 and the count covers "0"
                        // plus the suffix.
                        if ((hash.ToString() + mxpuos.jvjinf(32397)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpudv.xqhoph(number, text, settings, out result);
                        }
                        state = 31;
                        break;
                    case 89:
                        // The hash depends only on the remainder and the fetched format string.
                        hash = remainder.ToString(mxpuos.jvjinf(32437)).GetHashCode();
                        state = mxpuot.jvjini(37);
                        break;
                    case 90:
                        // The method's own answer when it does not delegate.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpuot.jvjini(38);
                        break;
                }
            }
        }
    }
    internal static class mxpudv
    {
        /// <summary>
        /// Third stage; it forwards to mxpudw.dkbeus with the same arguments.
        /// </summary>
        internal static bool xqhoph(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            number %= (ulong)mxpuot.jvjini(127);
            bool masked = false;
            bool scanning = true;
            int state = mxpuot.jvjini(35);
            while (scanning)
            {
                // Both loops here use the key jvjini(534) but start from different values,
                // jvjini(35) and jvjini(23), so a label can mean different things in each loop.
                state ^= mxpuot.jvjini(534);
                switch (state)
                {
                    case 87:
                        state = 2;
                        break;
                    case 88:
                        // A passing test stops the scan without masking. Otherwise literal 15 is
                        // XORed into the next label.
                        if (number % (ulong)mxpuot.jvjini(129) >= (ulong)mxpuot.jvjini(7))
                        {
                            scanning = false;
                            break;
                        }
                        state = 15;
                        break;
                    case 89:
                        // Numbers at or above the fetched bound go straight to the next stage,
                        // which applies its own modulus.
                        if (number >= (ulong)mxpuot.jvjini(128))
                        {
                            return mxpudw.dkbeus(number, text, settings, out result);
                        }
                        state = 13;
                        break;
                    case 90:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(35);
                        break;
                }
            }
            if (masked)
            {
                // Changes the number used for the remainder and for formatting, and passed on to
                // the next stage.
                number ^= (ulong)mxpuot.jvjini(130);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(131);
            state = mxpuot.jvjini(23);
            while (true)
            {
                state ^= mxpuot.jvjini(534);
                switch (state)
                {
                    case 78:
                        // Its next literal, 6, is XORed with the same key on the following pass.
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = 6;
                        break;
                    case 79:
                        state = 26;
                        break;
                    case 80:
                        // If this runs before case 82, hash is still 0 and the count is one plus
                        // the suffix length.
                        if ((hash.ToString() + mxpuos.jvjinf(32351)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpudw.dkbeus(number, text, settings, out result);
                        }
                        state = 4;
                        break;
                    case 81:
                        // result is set here only. Without this step, the final return leaves it
                        // null.
                        result = string.Format(mxpuos.jvjinf(32324), number);
                        state = 27;
                        break;
                    case 82:
                        hash = remainder.ToString(mxpuos.jvjinf(32369)).GetHashCode();
                        state = 5;
                        break;
                    case 83:
                        // The return value is independent of all three inputs.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpuot.jvjini(23);
                        break;
                }
            }
        }
    }
    internal static class mxpudw
    {
        /// <summary>
        /// Fourth stage; it forwards to mxpudx.mnyliz.
        /// </summary>
        internal static bool dkbeus(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            number %= (ulong)mxpuot.jvjini(132);
            bool masked = false;
            bool scanning = true;
            // The start state is fetched as well, so none of the labels below can be matched to a
            // step without these fetched values.
            int state = mxpuot.jvjini(1074);
            while (scanning)
            {
                state ^= mxpuot.jvjini(581);
                switch (state)
                {
                    case 97:
                        state = 60;
                        break;
                    case 98:
                        if (number % (ulong)mxpuot.jvjini(134) >= (ulong)mxpuot.jvjini(35))
                        {
                            scanning = false;
                            break;
                        }
                        // On a failing test, the next state also comes from a fetched value,
                        // jvjini(1084).
                        state = mxpuot.jvjini(1084);
                        break;
                    case 99:
                        if (number >= (ulong)mxpuot.jvjini(133))
                        {
                            // Delegation from the first loop skips the masking XOR and the whole
                            // second loop.
                            return mxpudx.mnyliz(number, text, settings, out result);
                        }
                        state = 63;
                        break;
                    case 100:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(1074);
                        break;
                }
            }
            if (masked)
            {
                // Applied only after case 100 ends the scan.
                number ^= (ulong)mxpuot.jvjini(135);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(136);
            // The start value comes from mxpude.exucvn, and the cases are negative, as they are
            // wherever the XOR of state and key yields a negative int.
            state = mxpude.exucvn(46);
            while (true)
            {
                state ^= mxpuot.jvjini(1093);
                switch (state)
                {
                    case -82:
                        // Hashes the formatted remainder. A fresh process can produce a different
                        // hash on .NET Core and later.
                        hash = remainder.ToString(mxpuos.jvjinf(32753)).GetHashCode();
                        state = -30;
                        break;
                    case -81:
                        // Formats the possibly masked number into result.
                        result = string.Format(mxpuos.jvjinf(32755), number);
                        state = -32;
                        break;
                    case -80:
                        // Counts the characters of the hash text plus the suffix, and delegates
                        // when the count reaches jvjini(6).
                        if ((hash.ToString() + mxpuos.jvjinf(32738)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpudx.mnyliz(number, text, settings, out result);
                        }
                        state = -3;
                        break;
                    case -79:
                        state = -29;
                        break;
                    case -78:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        // The next state comes from IronXL.Options.LoadingOptions.lmiwxi, so the
                        // following label depends on that helper as well as on the key.
                        state = IronXL.Options.LoadingOptions.lmiwxi(70);
                        break;
                    case -77:
                        // Ends the stage without delegating; the boolean comes from the fetched
                        // value.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpude.exucvn(46);
                        break;
                }
            }
        }
    }
    internal static class mxpudx
    {
        /// <summary>
        /// Fifth stage; it forwards to mxpudy.cetbpo.
        /// </summary>
        internal static bool mnyliz(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            // The same modulus-then-scan steps are repeated with divisor jvjini(137).
            number %= (ulong)mxpuot.jvjini(137);
            bool masked = false;
            bool scanning = true;
            int state = mxpuot.jvjini(521);
            while (scanning)
            {
                state ^= mxpuot.jvjini(515);
                switch (state)
                {
                    case 94:
                        // The remainder divisor jvjini(139) differs from the bound divisor
                        // jvjini(138), so the two tests check different properties of the number.
                        if (number % (ulong)mxpuot.jvjini(139) >= (ulong)mxpuot.jvjini(11))
                        {
                            scanning = false;
                            break;
                        }
                        state = 61;
                        break;
                    case 95:
                        state = 3;
                        break;
                    case 96:
                        if (number >= (ulong)mxpuot.jvjini(138))
                        {
                            // Hands off the reduced number, before any XOR, together with the text
                            // and settings.
                            return mxpudy.cetbpo(number, text, settings, out result);
                        }
                        // A failing bound test fetches the next state from jvjini(5).
                        state = mxpuot.jvjini(5);
                        break;
                    case 97:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(521);
                        break;
                }
            }
            if (masked)
            {
                // Masking uses jvjini(140), this stage's own constant.
                number ^= (ulong)mxpuot.jvjini(140);
            }
            // jvjini(141) is used here as a modulus, although other stages use it as a loop key.
            ulong remainder = number % (ulong)mxpuot.jvjini(141);
            // The second loop starts from mxpude.exucvn(55), and its cases are negative.
            state = mxpude.exucvn(55);
            while (true)
            {
                state ^= mxpuot.jvjini(428);
                switch (state)
                {
                    case -83:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        // The next state is fetched from IronXL.Options.LoadingOptions.lmiwxi(72).
                        state = IronXL.Options.LoadingOptions.lmiwxi(72);
                        break;
                    case -82:
                        // A long enough hash text plus suffix sends the call on; otherwise literal
                        // -7 leads to the next step.
                        if ((hash.ToString() + mxpuos.jvjinf(32746)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpudy.cetbpo(number, text, settings, out result);
                        }
                        state = -7;
                        break;
                    case -81:
                        // result receives the formatted, possibly masked number.
                        result = string.Format(mxpuos.jvjinf(32658), number);
                        state = -5;
                        break;
                    case -80:
                        state = -26;
                        break;
                    case -79:
                        // The hash of the formatted remainder feeds the length check.
                        hash = remainder.ToString(mxpuos.jvjinf(32683)).GetHashCode();
                        state = -8;
                        break;
                    case -78:
                        // Returns the fetched value compared with zero.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpude.exucvn(55);
                        break;
                }
            }
        }
    }
    internal static class mxpudy
    {
        /// <summary>
        /// Sixth stage; it forwards to mxpudz.suiuum.
        /// </summary>
        internal static bool cetbpo(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            number %= (ulong)mxpuot.jvjini(142);
            bool masked = false;
            bool scanning = true;
            // The start state is fetched from mxpunh.ejbgxv(62), and the first loop's cases are
            // negative.
            int state = mxpunh.ejbgxv(62);
            while (scanning)
            {
                state ^= mxpuot.jvjini(30);
                switch (state)
                {
                    case -82:
                        // Passing the remainder test ends the scan unmasked.
                        if (number % (ulong)mxpuot.jvjini(144) >= (ulong)mxpuot.jvjini(8))
                        {
                            scanning = false;
                            break;
                        }
                        state = -18;
                        break;
                    case -81:
                        // The next state is fetched from mxpude.exucvn(51) rather than written as
                        // a literal.
                        state = mxpude.exucvn(51);
                        break;
                    case -80:
                        // Numbers at or above the bound delegate the whole call.
                        if (number >= (ulong)mxpuot.jvjini(143))
                        {
                            return mxpudz.suiuum(number, text, settings, out result);
                        }
                        state = -15;
                        break;
                    case -79:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpunh.ejbgxv(62);
                        break;
                }
            }
            if (masked)
            {
                // The XOR is applied only when case -79 ended the loop.
                number ^= (ulong)mxpuot.jvjini(145);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(146);
            state = mxpude.exucvn(54);
            while (true)
            {
                // The second loop uses key jvjini(999) and starts from mxpude.exucvn(54).
                state ^= mxpuot.jvjini(999);
                switch (state)
                {
                    case -96:
                        // Sets result from the number; a later delegation would replace it.
                        result = string.Format(mxpuos.jvjinf(32637), number);
                        state = -3;
                        break;
                    case -95:
                        hash = remainder.ToString(mxpuos.jvjinf(32564)).GetHashCode();
                        state = -5;
                        break;
                    case -94:
                        // hash stays 0 until case -95 runs, which affects this length.
                        if ((hash.ToString() + mxpuos.jvjinf(32554)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpudz.suiuum(number, text, settings, out result);
                        }
                        state = -7;
                        break;
                    case -93:
                        // Another fetched next state, from mxpude.exucvn(49).
                        state = mxpude.exucvn(49);
                        break;
                    case -92:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = -4;
                        break;
                    case -91:
                        // This is the only return in this loop that does not delegate.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpude.exucvn(54);
                        break;
                }
            }
        }
    }
    internal static class mxpudz
    {
        /// <summary>
        /// Seventh stage; it forwards to mxpuea.suruny.
        /// </summary>
        internal static bool suiuum(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            number %= (ulong)mxpuot.jvjini(147);
            bool masked = false;
            bool scanning = true;
            int state = mxpuot.jvjini(5);
            while (scanning)
            {
                // jvjini(1094) is the key for the first loop, and the start value is jvjini(5).
                state ^= mxpuot.jvjini(1094);
                switch (state)
                {
                    case 83:
                        if (number % (ulong)mxpuot.jvjini(149) >= (ulong)mxpuot.jvjini(11))
                        {
                            scanning = false;
                            break;
                        }
                        // A failing remainder test fetches the next state from jvjini(1).
                        state = mxpuot.jvjini(1);
                        break;
                    case 84:
                        state = 3;
                        break;
                    case 85:
                        if (number >= (ulong)mxpuot.jvjini(148))
                        {
                            // Delegates with the number as reduced by this stage, before masking.
                            return mxpuea.suruny(number, text, settings, out result);
                        }
                        state = 4;
                        break;
                    case 86:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(5);
                        break;
                }
            }
            if (masked)
            {
                // Masking uses jvjini(150) when case 86 ended the scan.
                number ^= (ulong)mxpuot.jvjini(150);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(151);
            state = mxpuot.jvjini(8);
            while (true)
            {
                // The second loop's key, jvjini(141), matches the key of mxpudu.rwtmjx's first
                // loop.
                state ^= mxpuot.jvjini(141);
                switch (state)
                {
                    case 80:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = 4;
                        break;
                    case 81:
                        state = 0;
                        break;
                    case 82:
                        // result is filled from the possibly masked number.
                        result = string.Format(mxpuos.jvjinf(30720), number);
                        state = 1;
                        break;
                    case 83:
                        // Delegates when the hash text plus suffix reaches jvjini(6) characters.
                        if ((hash.ToString() + mxpuos.jvjinf(30771)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpuea.suruny(number, text, settings, out result);
                        }
                        state = mxpuot.jvjini(6);
                        break;
                    case 84:
                        // The hash depends on the remainder modulo jvjini(151).
                        hash = remainder.ToString(mxpuos.jvjinf(30776)).GetHashCode();
                        state = 2;
                        break;
                    case 85:
                        // Returns without calling mxpuea.suruny.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpuot.jvjini(8);
                        break;
                }
            }
        }
    }
    internal static class mxpuea
    {
        /// <summary>
        /// Eighth stage; it forwards to mxpueb.neqdag.
        /// </summary>
        internal static bool suruny(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            number %= (ulong)mxpuot.jvjini(152);
            bool masked = false;
            bool scanning = true;
            int state = mxpuot.jvjini(6);
            while (scanning)
            {
                // The first loop starts at jvjini(6) and XORs with jvjini(1016) on each pass.
                state ^= mxpuot.jvjini(1016);
                switch (state)
                {
                    case 82:
                        // A passing test stops the scan with masked false; otherwise jvjini(8)
                        // supplies the next state.
                        if (number % (ulong)mxpuot.jvjini(154) >= (ulong)mxpuot.jvjini(28))
                        {
                            scanning = false;
                            break;
                        }
                        state = mxpuot.jvjini(8);
                        break;
                    case 83:
                        // Large numbers skip masking and go straight to the next stage.
                        if (number >= (ulong)mxpuot.jvjini(153))
                        {
                            return mxpueb.neqdag(number, text, settings, out result);
                        }
                        state = 2;
                        break;
                    case 84:
                        state = 4;
                        break;
                    case 85:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(6);
                        break;
                }
            }
            if (masked)
            {
                // Masking uses jvjini(155).
                number ^= (ulong)mxpuot.jvjini(155);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(156);
            state = mxpuot.jvjini(0);
            while (true)
            {
                // The second loop starts at jvjini(0) with key jvjini(1090). That key is also the
                // first-loop key in mxpueb.neqdag.
                state ^= mxpuot.jvjini(1090);
                switch (state)
                {
                    case 83:
                        // Hashes the remainder modulo jvjini(156), formatted.
                        hash = remainder.ToString(mxpuos.jvjinf(31228)).GetHashCode();
                        state = 5;
                        break;
                    case 84:
                        // Places the number into result; the next state comes from jvjini(7).
                        result = string.Format(mxpuos.jvjinf(31230), number);
                        state = mxpuot.jvjini(7);
                        break;
                    case 85:
                        state = 6;
                        break;
                    case 86:
                        // Compares the combined length with jvjini(6), the threshold every stage
                        // uses.
                        if ((hash.ToString() + mxpuos.jvjinf(31211)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpueb.neqdag(number, text, settings, out result);
                        }
                        state = 7;
                        break;
                    case 87:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = 11;
                        break;
                    case 88:
                        // Returns the fetched comparison and keeps whatever result was set.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpuot.jvjini(0);
                        break;
                }
            }
        }
    }
    internal static class mxpueb
    {
        /// <summary>
        /// Ninth stage; it forwards to mxpuec.texmbw.
        /// </summary>
        internal static bool neqdag(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            number %= (ulong)mxpuot.jvjini(157);
            bool masked = false;
            bool scanning = true;
            int state = mxpuot.jvjini(6);
            while (scanning)
            {
                state ^= mxpuot.jvjini(1090);
                switch (state)
                {
                    case 80:
                        // Delegation on a large reduced number happens before the masking XOR is
                        // considered.
                        if (number >= (ulong)mxpuot.jvjini(158))
                        {
                            return mxpuec.texmbw(number, text, settings, out result);
                        }
                        // A failing bound test fetches the next state from jvjini(5).
                        state = mxpuot.jvjini(5);
                        break;
                    case 81:
                        // Passing this remainder test ends scanning, and masked stays false.
                        if (number % (ulong)mxpuot.jvjini(159) >= (ulong)mxpuot.jvjini(29))
                        {
                            scanning = false;
                            break;
                        }
                        state = 0;
                        break;
                    case 82:
                        state = 1;
                        break;
                    case 83:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(6);
                        break;
                }
            }
            if (masked)
            {
                // Applied only when case 83 ended the scan.
                number ^= (ulong)mxpuot.jvjini(160);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(161);
            state = mxpuot.jvjini(6);
            while (true)
            {
                // The second loop also starts from jvjini(6), but uses key jvjini(1086), so its
                // labels differ from the first loop's.
                state ^= mxpuot.jvjini(1086);
                switch (state)
                {
                    case 70:
                        state = 12;
                        break;
                    case 71:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = 1;
                        break;
                    case 72:
                        // Delegates when the hash text plus suffix is long enough; otherwise
                        // literal 0 leads to the next step.
                        if ((hash.ToString() + mxpuos.jvjinf(30993)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpuec.texmbw(number, text, settings, out result);
                        }
                        state = 0;
                        break;
                    case 73:
                        // hash is computed from the remainder modulo jvjini(161).
                        hash = remainder.ToString(mxpuos.jvjinf(31006)).GetHashCode();
                        state = mxpuot.jvjini(5);
                        break;
                    case 74:
                        // result comes from the possibly masked number.
                        result = string.Format(mxpuos.jvjinf(31000), number);
                        state = 13;
                        break;
                    case 75:
                        // The non-delegating exit.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpuot.jvjini(6);
                        break;
                }
            }
        }
    }
    internal static class mxpuec
    {
        /// <summary>
        /// Tenth stage; it forwards to mxpued.npjujy.
        /// </summary>
        internal static bool texmbw(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            number %= (ulong)mxpuot.jvjini(162);
            bool masked = false;
            bool scanning = true;
            int state = mxpuot.jvjini(8);
            while (scanning)
            {
                state ^= mxpuot.jvjini(1089);
                switch (state)
                {
                    case 73:
                        // Pass-through case whose next state is fetched from jvjini(4).
                        state = mxpuot.jvjini(4);
                        break;
                    case 74:
                        // Numbers at or above jvjini(163) are handed on whole.
                        if (number >= (ulong)mxpuot.jvjini(163))
                        {
                            return mxpued.npjujy(number, text, settings, out result);
                        }
                        state = 4;
                        break;
                    case 75:
                        // A passing remainder test ends scanning unmasked.
                        if (number % (ulong)mxpuot.jvjini(164) >= (ulong)mxpuot.jvjini(8))
                        {
                            scanning = false;
                            break;
                        }
                        state = 3;
                        break;
                    case 76:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(8);
                        break;
                }
            }
            if (masked)
            {
                // Masking uses jvjini(165) after case 76.
                number ^= (ulong)mxpuot.jvjini(165);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(166);
            // The second loop starts at jvjini(1080) with key jvjini(529).
            state = mxpuot.jvjini(1080);
            while (true)
            {
                state ^= mxpuot.jvjini(529);
                switch (state)
                {
                    case 80:
                        state = 22;
                        break;
                    case 81:
                        // Hashes the remainder formatted with a fetched format.
                        hash = remainder.ToString(mxpuos.jvjinf(31447)).GetHashCode();
                        state = 21;
                        break;
                    case 82:
                        // Sets result from the number.
                        result = string.Format(mxpuos.jvjinf(31480), number);
                        state = 18;
                        break;
                    case 83:
                        // A failing length check fetches the next state from jvjini(27).
                        if ((hash.ToString() + mxpuos.jvjinf(31467)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpued.npjujy(number, text, settings, out result);
                        }
                        state = mxpuot.jvjini(27);
                        break;
                    case 84:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = 19;
                        break;
                    case 85:
                        // Returns the fetched comparison.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpuot.jvjini(1080);
                        break;
                }
            }
        }
    }
    internal static class mxpued
    {
        /// <summary>
        /// Eleventh stage; it forwards to mxpuee.bkvvpt.
        /// </summary>
        internal static bool npjujy(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            number %= (ulong)mxpuot.jvjini(167);
            bool masked = false;
            bool scanning = true;
            int state = mxpuot.jvjini(7);
            while (scanning)
            {
                // Uses jvjini(141) as the key and starts from jvjini(7).
                state ^= mxpuot.jvjini(141);
                switch (state)
                {
                    case 84:
                        state = mxpuot.jvjini(8);
                        break;
                    case 85:
                        // Delegates early with the reduced number.
                        if (number >= (ulong)mxpuot.jvjini(168))
                        {
                            return mxpuee.bkvvpt(number, text, settings, out result);
                        }
                        state = 7;
                        break;
                    case 86:
                        // A passing remainder test stops the scan without masking.
                        if (number % (ulong)mxpuot.jvjini(169) >= (ulong)mxpuot.jvjini(23))
                        {
                            scanning = false;
                            break;
                        }
                        state = 6;
                        break;
                    case 87:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpuot.jvjini(7);
                        break;
                }
            }
            if (masked)
            {
                // Masking with jvjini(170) after case 87.
                number ^= (ulong)mxpuot.jvjini(170);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(171);
            // The second loop starts from mxpude.exucvn(46), the same start as mxpudw.dkbeus's
            // second loop, but XORs with a different key, jvjini(1087).
            state = mxpude.exucvn(46);
            while (true)
            {
                state ^= mxpuot.jvjini(1087);
                switch (state)
                {
                    case -80:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = -8;
                        break;
                    case -79:
                        // Hashes the formatted remainder modulo jvjini(171).
                        hash = remainder.ToString(mxpuos.jvjinf(31389)).GetHashCode();
                        state = -2;
                        break;
                    case -78:
                        // result holds the formatted number unless a later delegation replaces it.
                        result = string.Format(mxpuos.jvjinf(31391), number);
                        state = -3;
                        break;
                    case -77:
                        // Delegates when the hash text plus suffix reaches the threshold.
                        if ((hash.ToString() + mxpuos.jvjinf(31374)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpuee.bkvvpt(number, text, settings, out result);
                        }
                        state = -1;
                        break;
                    case -76:
                        state = -7;
                        break;
                    case -75:
                        // Returns without delegating.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpude.exucvn(46);
                        break;
                }
            }
        }
    }
    internal static class mxpuee
    {
        /// <summary>
        /// Last stage in this group. Every path in it either returns its own boolean or forwards to
        /// mxpuef.iakkji.
        /// </summary>
        internal static bool bkvvpt(ulong number, string text, mxpumu settings, out string result)
        {
            int hash = default;
            result = null;
            number %= (ulong)mxpuot.jvjini(172);
            bool masked = false;
            bool scanning = true;
            // The first loop starts from mxpude.exucvn(46) with key jvjini(1091), so its cases are
            // negative.
            int state = mxpude.exucvn(46);
            while (scanning)
            {
                state ^= mxpuot.jvjini(1091);
                switch (state)
                {
                    case -78:
                        state = -6;
                        break;
                    case -77:
                        // A passing test ends scanning with masked false.
                        if (number % (ulong)mxpuot.jvjini(174) >= (ulong)mxpuot.jvjini(5))
                        {
                            scanning = false;
                            break;
                        }
                        // A failing test takes the next state from
                        // IronXL.Options.LoadingOptions.lmiwxi(66).
                        state = IronXL.Options.LoadingOptions.lmiwxi(66);
                        break;
                    case -76:
                        // At or above the bound, the call continues in mxpuef.iakkji with the
                        // reduced number.
                        if (number >= (ulong)mxpuot.jvjini(173))
                        {
                            return mxpuef.iakkji(number, text, settings, out result);
                        }
                        state = -5;
                        break;
                    case -75:
                        masked = true;
                        scanning = false;
                        break;
                    default:
                        state = mxpude.exucvn(46);
                        break;
                }
            }
            if (masked)
            {
                // Masking uses jvjini(175) after case -75.
                number ^= (ulong)mxpuot.jvjini(175);
            }
            ulong remainder = number % (ulong)mxpuot.jvjini(176);
            // The second loop starts at jvjini(4) with key jvjini(1089), the same key as
            // mxpuec.texmbw's first loop.
            state = mxpuot.jvjini(4);
            while (true)
            {
                state ^= mxpuot.jvjini(1089);
                switch (state)
                {
                    case 73:
                        // Hashes the remainder modulo jvjini(176), formatted.
                        hash = remainder.ToString(mxpuos.jvjinf(31401)).GetHashCode();
                        state = 5;
                        break;
                    case 74:
                        // If the combined length reaches jvjini(6), the call is forwarded to
                        // mxpuef.iakkji.
                        if ((hash.ToString() + mxpuos.jvjinf(31316)).ToArray().Count() >= mxpuot.jvjini(6))
                        {
                            return mxpuef.iakkji(number, text, settings, out result);
                        }
                        state = 3;
                        break;
                    case 75:
                        state = mxpuot.jvjini(7);
                        break;
                    case 76:
                        // Fills result from the possibly masked number.
                        result = string.Format(mxpuos.jvjinf(31327), number);
                        state = 2;
                        break;
                    case 77:
                        result.Substring(mxpuot.jvjini(0), result.Length - mxpuot.jvjini(1));
                        state = 1;
                        break;
                    case 78:
                        // The final non-delegating return of the chain shown here.
                        return mxpuot.jvjini(0) != 0;
                    default:
                        state = mxpuot.jvjini(4);
                        break;
                }
            }
        }
    }
}
