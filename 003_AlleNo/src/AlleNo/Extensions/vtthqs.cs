/*
 * Forms a chain of twelve static methods, one per class. Each takes a ulong, a string, a vtthwh
 * and an out string, and either passes all of them to the next method or returns a flag itself.
 * Every method clears result, reduces value by a modulus, then runs two loops that XOR a state
 * integer with a key and switch on the outcome. Which cases run, and in what order, depends on the
 * integers that vtthyg.xmfnpt and the other int-returning calls give back. text and context are
 * never read here, only handed on, and the last method shown hands off to vtthre.aesyyr.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class vtthqs
    {
        /// <summary>
        /// Entry of the chain, with three exits: a forward to vtthqt.ecojtu from the first loop's
        /// bound check, a forward from the second loop's length check, or the flag return at the
        /// end. When it forwards, result is whatever ecojtu writes; otherwise result is null or the
        /// string formatted from value.
        /// </summary>
        internal static bool fcenju(ulong value, string text, vtthwh context, out string result)
        {
            // hash starts at 0, so if the length check runs before the hash case, it prints the
            // single character 0.
            int hash = 0;
            result = null;
            // Keeps value below the modulus before any test. With a modulus of 10, a value of 1234
            // would become 4, and a modulus of 0 would throw DivideByZeroException.
            value %= (ulong)vtthyg.xmfnpt(677);
            // Seed of the first loop. The default case puts this seed back, so a state that
            // matches no case makes the next pass switch on the entry case again.
            int state = vtthyg.xmfnpt(67);
            bool ready = false;
            while (!ready)
            {
                // Because XOR undoes itself, a case that assigns a literal n makes the next pass
                // switch on n XOR this key; the loop ends only when a case sets ready or returns.
                state ^= vtthyg.xmfnpt(387);
                switch (state)
                {
                    case 85:
                        // Values at or above this bound leave at once through ecojtu. They carry
                        // the reduced value but not the mask applied further down.
                        if (value >= (ulong)vtthyg.xmfnpt(678))
                            return vtthqt.ecojtu(value, text, context, out result);
                        state = 24;
                        break;
                    case 86:
                        state = 25;
                        break;
                    case 87:
                        // Passing this remainder test ends the loop with value unchanged; failing
                        // it moves to another case by the XOR rule above.
                        if (value % (ulong)vtthyg.xmfnpt(679) >= (ulong)vtthyg.xmfnpt(7))
                            ready = true;
                        else
                            state = 23;
                        break;
                    case 88:
                        // Flips bits of value with the mask from vtthyg.xmfnpt(680) just before
                        // the loop ends, so the second loop's remainder and any later forward see
                        // the masked number.
                        value ^= (ulong)vtthyg.xmfnpt(680);
                        ready = true;
                        break;
                    default:
                        state = vtthyg.xmfnpt(67);
                        break;
                }
            }
            // remainder feeds only the hash below; value itself is not reduced by this divisor
            // before it is formatted or forwarded.
            ulong remainder = value % (ulong)vtthyg.xmfnpt(681);
            // The second loop follows the same XOR-and-switch rule with its own seed and key, but
            // it has no flag, so it can end only through one of its returns.
            int step = vtthyg.xmfnpt(55);
            while (true)
            {
                step ^= vtthyg.xmfnpt(47);
                switch (step)
                {
                    case 83:
                        // Formats remainder with a format string from vtthyf.xmfnpq and takes that
                        // string's hash. On .NET Core, string hashes are randomized per process,
                        // so there the hash, and the length test that reads it, can change between
                        // runs.
                        hash = remainder.ToString(vtthyf.xmfnpq(29728)).GetHashCode();
                        step = 9;
                        break;
                    case 84:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = 4;
                        break;
                    case 85:
                        // ToArray turns the text into a char array, and Count gives its length:
                        // the digits of hash, plus a minus sign when hash is negative, plus the
                        // suffix from vtthyf.xmfnpq. For example, hash -12345 with a one-character
                        // suffix counts 7. Reaching the threshold forwards to ecojtu.
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(29730))).Count() >= vtthyg.xmfnpt(6))
                            return vtthqt.ecojtu(value, text, context, out result);
                        step = 10;
                        break;
                    case 86:
                        // Apart from the forwards, this is the only statement in the method that
                        // sets result to a string. It writes value as it stands after the first
                        // loop's modulus and any mask.
                        result = string.Format(vtthyf.xmfnpq(29739), value);
                        step = vtthyg.xmfnpt(28);
                        break;
                    case 87:
                        step = 11;
                        break;
                    case 88:
                        // Exit that does not forward: it returns true exactly when
                        // vtthyg.xmfnpt(0) is nonzero.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = vtthyg.xmfnpt(55);
                        break;
                }
            }
        }
    }
    internal static class vtthqt
    {
        /// <summary>
        /// Second link, reached from fcenju's two forwards. It repeats fcenju's layout with its own
        /// moduli, masks, seeds and keys, and hands off to vtthqu.kfxaqb in the same two places.
        /// </summary>
        internal static bool ecojtu(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            // value arrives already reduced, and possibly masked, by fcenju; this second modulus
            // can shrink it further but never makes it larger.
            value %= (ulong)vtthyg.xmfnpt(682);
            // The seed comes from Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb and the key from
            // vtthyg.xmfnpt(960). A negative case label is reached only when exactly one of state
            // and key is negative, because XOR sets the sign bit that way.
            int state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(960);
                switch (state)
                {
                    case -90:
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(70);
                        break;
                    case -89:
                        // On failure, state becomes -8, and the next pass switches on -8 XOR the
                        // key.
                        if (value % (ulong)vtthyg.xmfnpt(684) >= (ulong)vtthyg.xmfnpt(4))
                            ready = true;
                        else
                            state = -8;
                        break;
                    case -88:
                        if (value >= (ulong)vtthyg.xmfnpt(683))
                            return vtthqu.kfxaqb(value, text, context, out result);
                        state = -10;
                        break;
                    case -87:
                        value ^= (ulong)vtthyg.xmfnpt(596);
                        ready = true;
                        break;
                    default:
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                        break;
                }
            }
            // The divisor for remainder is vtthyg.xmfnpt(685), separate from the modulus applied
            // to value at the top.
            ulong remainder = value % (ulong)vtthyg.xmfnpt(685);
            int step = vtthyg.xmfnpt(48);
            while (true)
            {
                step ^= vtthyg.xmfnpt(515);
                switch (step)
                {
                    case 91:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = 54;
                        break;
                    case 92:
                        result = string.Format(vtthyf.xmfnpq(29949), value);
                        step = 13;
                        break;
                    case 93:
                        // Same length test as in fcenju, with its own suffix. Passing it forwards
                        // to kfxaqb with value as the first loop left it.
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(29932))).Count() >= vtthyg.xmfnpt(6))
                            return vtthqu.kfxaqb(value, text, context, out result);
                        step = 10;
                        break;
                    case 94:
                        step = vtthyg.xmfnpt(28);
                        break;
                    case 95:
                        hash = remainder.ToString(vtthyf.xmfnpq(29909)).GetHashCode();
                        step = 11;
                        break;
                    case 96:
                        // Returns the same flag as fcenju's final return, since both read
                        // vtthyg.xmfnpt(0).
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = vtthyg.xmfnpt(48);
                        break;
                }
            }
        }
    }
    internal static class vtthqu
    {
        /// <summary>
        /// Third link, called from ecojtu. It forwards to vtthqv.qimwpo when its bound or length
        /// test passes, and otherwise ends with the shared flag return.
        /// </summary>
        internal static bool kfxaqb(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(686);
            int state = vtthyg.xmfnpt(7);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(495);
                switch (state)
                {
                    case 81:
                        state = 6;
                        break;
                    case 82:
                        if (value % (ulong)vtthyg.xmfnpt(688) >= (ulong)vtthyg.xmfnpt(20))
                            ready = true;
                        else
                            state = 3;
                        break;
                    case 83:
                        if (value >= (ulong)vtthyg.xmfnpt(687))
                            return vtthqv.qimwpo(value, text, context, out result);
                        state = 5;
                        break;
                    case 84:
                        // The loop stops after this mask, so value may now exceed the bound just
                        // tested; that number is what the second loop formats and can forward.
                        value ^= (ulong)vtthyg.xmfnpt(689);
                        ready = true;
                        break;
                    default:
                        state = vtthyg.xmfnpt(7);
                        break;
                }
            }
            ulong remainder = value % (ulong)vtthyg.xmfnpt(690);
            // The second loop's seed comes from IronXL.RangeAddress.qrqttx(42), and the default
            // case calls the same method again, so restarts land on the entry case.
            int step = IronXL.RangeAddress.qrqttx(42);
            while (true)
            {
                step ^= vtthyg.xmfnpt(40);
                switch (step)
                {
                    case -89:
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(29897))).Count() >= vtthyg.xmfnpt(6))
                            return vtthqv.qimwpo(value, text, context, out result);
                        step = -5;
                        break;
                    case -88:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = -4;
                        break;
                    case -87:
                        step = -7;
                        break;
                    case -86:
                        // The length test reads whatever hash holds when that case runs, which is
                        // 0 if this case has not run yet.
                        hash = remainder.ToString(vtthyf.xmfnpq(29878)).GetHashCode();
                        step = -9;
                        break;
                    case -85:
                        result = string.Format(vtthyf.xmfnpq(29872), value);
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                        break;
                    case -84:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = IronXL.RangeAddress.qrqttx(42);
                        break;
                }
            }
        }
    }
    internal static class vtthqv
    {
        /// <summary>
        /// Fourth link, called from kfxaqb and forwarding to vtthqw.nawtkh; apart from its
        /// constants, its steps match the earlier links.
        /// </summary>
        internal static bool qimwpo(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(691);
            int state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(1042);
                switch (state)
                {
                    case -85:
                        // The lower bound here is vtthyg.xmfnpt(6), the same call the length tests
                        // use as their threshold. On failure, state comes from
                        // IronXL.RangeAddress.qrqttx(49) instead of a literal.
                        if (value % (ulong)vtthyg.xmfnpt(676) >= (ulong)vtthyg.xmfnpt(6))
                            ready = true;
                        else
                            state = IronXL.RangeAddress.qrqttx(49);
                        break;
                    case -84:
                        state = -2;
                        break;
                    case -83:
                        if (value >= (ulong)vtthyg.xmfnpt(692))
                            return vtthqw.nawtkh(value, text, context, out result);
                        state = -7;
                        break;
                    case -82:
                        value ^= (ulong)vtthyg.xmfnpt(693);
                        ready = true;
                        break;
                    default:
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55);
                        break;
                }
            }
            // remainder uses vtthyg.xmfnpt(476), an argument apart from the 691 to 693 used for
            // value in this method.
            ulong remainder = value % (ulong)vtthyg.xmfnpt(476);
            // The second loop starts from EmbeddedAttribute.mxdyxb(58) with key
            // vtthyg.xmfnpt(960), the key that ecojtu's first loop also uses.
            int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
            while (true)
            {
                step ^= vtthyg.xmfnpt(960);
                switch (step)
                {
                    case -89:
                        // Formats value with the string from vtthyf.xmfnpq(29850).
                        result = string.Format(vtthyf.xmfnpq(29850), value);
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                        break;
                    case -88:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = -3;
                        break;
                    case -87:
                        hash = remainder.ToString(vtthyf.xmfnpq(30069)).GetHashCode();
                        step = -6;
                        break;
                    case -86:
                        step = -5;
                        break;
                    case -85:
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(30071))).Count() >= vtthyg.xmfnpt(6))
                            return vtthqw.nawtkh(value, text, context, out result);
                        step = -10;
                        break;
                    case -84:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                        break;
                }
            }
        }
    }
    internal static class vtthqw
    {
        /// <summary>
        /// Fifth link, from qimwpo to vtthqx.srydjh; its first loop uses key vtthyg.xmfnpt(1081),
        /// which hfvmob's first loop shares.
        /// </summary>
        internal static bool nawtkh(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(694);
            int state = vtthyg.xmfnpt(5);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(1081);
                switch (state)
                {
                    case 87:
                        // This case takes its next state from vtthyg.xmfnpt(20) instead of a
                        // literal, so the case that follows depends on that call.
                        state = vtthyg.xmfnpt(20);
                        break;
                    case 88:
                        if (value % (ulong)vtthyg.xmfnpt(696) >= (ulong)vtthyg.xmfnpt(4))
                            ready = true;
                        else
                            state = 1;
                        break;
                    case 89:
                        if (value >= (ulong)vtthyg.xmfnpt(695))
                            return vtthqx.srydjh(value, text, context, out result);
                        state = 3;
                        break;
                    case 90:
                        // The mask is applied only on the path that did not pass the bound check,
                        // so a value forwarded from this method's first loop never carries it.
                        value ^= (ulong)vtthyg.xmfnpt(697);
                        ready = true;
                        break;
                    default:
                        state = vtthyg.xmfnpt(5);
                        break;
                }
            }
            ulong remainder = value % (ulong)vtthyg.xmfnpt(698);
            int step = vtthyg.xmfnpt(55);
            while (true)
            {
                // The second loop's key is vtthyg.xmfnpt(31). The default case resets step to
                // vtthyg.xmfnpt(55), the same seed that fcenju's and tbcuko's second loops use.
                step ^= vtthyg.xmfnpt(31);
                switch (step)
                {
                    case 84:
                        result = string.Format(vtthyf.xmfnpq(30038), value);
                        step = 0;
                        break;
                    case 85:
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(30017))).Count() >= vtthyg.xmfnpt(6))
                            return vtthqx.srydjh(value, text, context, out result);
                        step = vtthyg.xmfnpt(20);
                        break;
                    case 86:
                        step = 14;
                        break;
                    case 87:
                        hash = remainder.ToString(vtthyf.xmfnpq(30030)).GetHashCode();
                        step = 13;
                        break;
                    case 88:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = 1;
                        break;
                    case 89:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = vtthyg.xmfnpt(55);
                        break;
                }
            }
        }
    }
    internal static class vtthqx
    {
        /// <summary>
        /// Sixth link, forwarding to vtthqy.tbcuko. Both of its loops use negative case labels and
        /// are seeded from IronXL.RangeAddress.qrqttx.
        /// </summary>
        internal static bool srydjh(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(699);
            int state = IronXL.RangeAddress.qrqttx(42);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(40);
                switch (state)
                {
                    case -86:
                        // This bound is tested against value after the vtthyg.xmfnpt(699) modulus
                        // and before any mask.
                        if (value >= (ulong)vtthyg.xmfnpt(700))
                            return vtthqy.tbcuko(value, text, context, out result);
                        state = -4;
                        break;
                    case -85:
                        // The next state comes from EmbeddedAttribute.mxdyxb(62) and is XORed with
                        // vtthyg.xmfnpt(40) on the following pass.
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62);
                        break;
                    case -84:
                        if (value % (ulong)vtthyg.xmfnpt(701) >= (ulong)vtthyg.xmfnpt(5))
                            ready = true;
                        else
                            state = -3;
                        break;
                    case -83:
                        value ^= (ulong)vtthyg.xmfnpt(702);
                        ready = true;
                        break;
                    default:
                        state = IronXL.RangeAddress.qrqttx(42);
                        break;
                }
            }
            ulong remainder = value % (ulong)vtthyg.xmfnpt(703);
            int step = IronXL.RangeAddress.qrqttx(61);
            while (true)
            {
                // Key vtthyg.xmfnpt(1084) is also the key of gvcjrr's second loop.
                step ^= vtthyg.xmfnpt(1084);
                switch (step)
                {
                    case -91:
                        result = string.Format(vtthyf.xmfnpq(29987), value);
                        step = -2;
                        break;
                    case -90:
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(29970))).Count() >= vtthyg.xmfnpt(6))
                            return vtthqy.tbcuko(value, text, context, out result);
                        step = IronXL.RangeAddress.qrqttx(49);
                        break;
                    case -89:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = -13;
                        break;
                    case -88:
                        step = -15;
                        break;
                    case -87:
                        // hash comes from remainder, which is always less than vtthyg.xmfnpt(703).
                        hash = remainder.ToString(vtthyf.xmfnpq(29979)).GetHashCode();
                        step = -1;
                        break;
                    case -86:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = IronXL.RangeAddress.qrqttx(61);
                        break;
                }
            }
        }
    }
    internal static class vtthqy
    {
        /// <summary>
        /// Seventh link, forwarding to vtthqz.djldqw; its first loop shares key vtthyg.xmfnpt(1042)
        /// with qimwpo's first loop.
        /// </summary>
        internal static bool tbcuko(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(704);
            int state = vtthyg.xmfnpt(16);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(1042);
                switch (state)
                {
                    case 92:
                        if (value >= (ulong)vtthyg.xmfnpt(705))
                            return vtthqz.djldqw(value, text, context, out result);
                        state = 15;
                        break;
                    case 93:
                        // A failed remainder test here jumps to state vtthyg.xmfnpt(42) instead of
                        // a literal.
                        if (value % (ulong)vtthyg.xmfnpt(706) >= (ulong)vtthyg.xmfnpt(48))
                            ready = true;
                        else
                            state = vtthyg.xmfnpt(42);
                        break;
                    case 94:
                        state = 12;
                        break;
                    case 95:
                        value ^= (ulong)vtthyg.xmfnpt(707);
                        ready = true;
                        break;
                    default:
                        state = vtthyg.xmfnpt(16);
                        break;
                }
            }
            ulong remainder = value % (ulong)vtthyg.xmfnpt(708);
            int step = vtthyg.xmfnpt(55);
            while (true)
            {
                // Key vtthyg.xmfnpt(515) is shared with ecojtu's second loop and gvcjrr's first.
                step ^= vtthyg.xmfnpt(515);
                switch (step)
                {
                    case 89:
                        hash = remainder.ToString(vtthyf.xmfnpq(29959)).GetHashCode();
                        step = 12;
                        break;
                    case 90:
                        // Passing the length test forwards to djldqw with the same value, text and
                        // context this method received after its own reduction and any mask.
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(29966))).Count() >= vtthyg.xmfnpt(6))
                            return vtthqz.djldqw(value, text, context, out result);
                        step = 13;
                        break;
                    case 91:
                        result = string.Format(vtthyf.xmfnpq(30182), value);
                        step = 10;
                        break;
                    case 92:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = 8;
                        break;
                    case 93:
                        step = 11;
                        break;
                    case 94:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = vtthyg.xmfnpt(55);
                        break;
                }
            }
        }
    }
    internal static class vtthqz
    {
        /// <summary>
        /// Eighth link, forwarding to vtthra.hfvmob.
        /// </summary>
        internal static bool djldqw(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(709);
            int state = vtthyg.xmfnpt(55);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(36);
                switch (state)
                {
                    case 83:
                        state = 9;
                        break;
                    case 84:
                        // Compares value mod vtthyg.xmfnpt(115) with vtthyg.xmfnpt(43).
                        if (value % (ulong)vtthyg.xmfnpt(115) >= (ulong)vtthyg.xmfnpt(43))
                            ready = true;
                        else
                            state = 12;
                        break;
                    case 85:
                        if (value >= (ulong)vtthyg.xmfnpt(710))
                            return vtthra.hfvmob(value, text, context, out result);
                        // The fallback state comes from vtthyg.xmfnpt(16), the seed of tbcuko's
                        // first loop.
                        state = vtthyg.xmfnpt(16);
                        break;
                    case 86:
                        value ^= (ulong)vtthyg.xmfnpt(711);
                        ready = true;
                        break;
                    default:
                        state = vtthyg.xmfnpt(55);
                        break;
                }
            }
            // The remainder divisor is vtthyg.xmfnpt(638), taken apart from the 709 to 711 used
            // for value in this method.
            ulong remainder = value % (ulong)vtthyg.xmfnpt(638);
            // The second loop's seed is vtthyg.xmfnpt(499) and its key is vtthyg.xmfnpt(387), the
            // key of fcenju's first loop.
            int step = vtthyg.xmfnpt(499);
            while (true)
            {
                step ^= vtthyg.xmfnpt(387);
                switch (step)
                {
                    case 81:
                        step = 30;
                        break;
                    case 82:
                        result = string.Format(vtthyf.xmfnpq(30160), value);
                        step = 28;
                        break;
                    case 83:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        // Here the next step comes from vtthyg.xmfnpt(1033) instead of a literal.
                        step = vtthyg.xmfnpt(1033);
                        break;
                    case 84:
                        hash = remainder.ToString(vtthyf.xmfnpq(30152)).GetHashCode();
                        step = 26;
                        break;
                    case 85:
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(30138))).Count() >= vtthyg.xmfnpt(6))
                            return vtthra.hfvmob(value, text, context, out result);
                        step = 29;
                        break;
                    case 86:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = vtthyg.xmfnpt(499);
                        break;
                }
            }
        }
    }
    internal static class vtthra
    {
        /// <summary>
        /// Ninth link, forwarding to vtthrb.gvcjrr.
        /// </summary>
        internal static bool hfvmob(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(712);
            int state = vtthyg.xmfnpt(14);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(1081);
                switch (state)
                {
                    case 80:
                        if (value >= (ulong)vtthyg.xmfnpt(713))
                            return vtthrb.gvcjrr(value, text, context, out result);
                        state = 9;
                        break;
                    case 81:
                        state = vtthyg.xmfnpt(43);
                        break;
                    case 82:
                        if (value % (ulong)vtthyg.xmfnpt(714) >= (ulong)vtthyg.xmfnpt(48))
                            ready = true;
                        else
                            state = 8;
                        break;
                    case 83:
                        // Masks value with vtthyg.xmfnpt(715). gvcjrr then uses that same call as
                        // its bound, so this mask and the next link's bound are one number.
                        value ^= (ulong)vtthyg.xmfnpt(715);
                        ready = true;
                        break;
                    default:
                        state = vtthyg.xmfnpt(14);
                        break;
                }
            }
            ulong remainder = value % (ulong)vtthyg.xmfnpt(716);
            // The second loop's seed is vtthyg.xmfnpt(20) and its key is vtthyg.xmfnpt(52).
            int step = vtthyg.xmfnpt(20);
            while (true)
            {
                step ^= vtthyg.xmfnpt(52);
                switch (step)
                {
                    case 89:
                        hash = remainder.ToString(vtthyf.xmfnpq(30123)).GetHashCode();
                        step = 9;
                        break;
                    case 90:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = 11;
                        break;
                    case 91:
                        result = string.Format(vtthyf.xmfnpq(30084), value);
                        step = 15;
                        break;
                    case 92:
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(30321))).Count() >= vtthyg.xmfnpt(6))
                            return vtthrb.gvcjrr(value, text, context, out result);
                        step = 14;
                        break;
                    case 93:
                        step = vtthyg.xmfnpt(28);
                        break;
                    case 94:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = vtthyg.xmfnpt(20);
                        break;
                }
            }
        }
    }
    internal static class vtthrb
    {
        /// <summary>
        /// Tenth link, forwarding to vtthrc.mgvrii.
        /// </summary>
        internal static bool gvcjrr(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(717);
            int state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(515);
                switch (state)
                {
                    case -88:
                        // The bound vtthyg.xmfnpt(715) is the same call hfvmob uses as its mask.
                        if (value >= (ulong)vtthyg.xmfnpt(715))
                            return vtthrc.mgvrii(value, text, context, out result);
                        state = -4;
                        break;
                    case -87:
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55);
                        break;
                    case -86:
                        if (value % (ulong)vtthyg.xmfnpt(718) >= (ulong)vtthyg.xmfnpt(4))
                            ready = true;
                        else
                            state = -3;
                        break;
                    case -85:
                        value ^= (ulong)vtthyg.xmfnpt(719);
                        ready = true;
                        break;
                    default:
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                        break;
                }
            }
            ulong remainder = value % (ulong)vtthyg.xmfnpt(720);
            // The second loop's seed comes from vtthkb.jvhemn(82), a fourth source besides vtthyg,
            // EmbeddedAttribute and RangeAddress, and the default case restores it.
            int step = vtthkb.jvhemn(82);
            while (true)
            {
                step ^= vtthyg.xmfnpt(1084);
                switch (step)
                {
                    case -89:
                        result = string.Format(vtthyf.xmfnpq(30313), value);
                        step = -15;
                        break;
                    case -88:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = -11;
                        break;
                    case -87:
                        step = -16;
                        break;
                    case -86:
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(30298))).Count() >= vtthyg.xmfnpt(6))
                            return vtthrc.mgvrii(value, text, context, out result);
                        // A failed length test sets step from EmbeddedAttribute.mxdyxb(59), the
                        // same call that seeded the first loop.
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                        break;
                    case -85:
                        hash = remainder.ToString(vtthyf.xmfnpq(30286)).GetHashCode();
                        step = -13;
                        break;
                    case -84:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = vtthkb.jvhemn(82);
                        break;
                }
            }
        }
    }
    internal static class vtthrc
    {
        /// <summary>
        /// Eleventh link, forwarding to vtthrd.oxrrdu.
        /// </summary>
        internal static bool mgvrii(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(721);
            // The seed is IronXL.RangeAddress.qrqttx(43) and the key is vtthyg.xmfnpt(960).
            int state = IronXL.RangeAddress.qrqttx(43);
            bool ready = false;
            while (!ready)
            {
                state ^= vtthyg.xmfnpt(960);
                switch (state)
                {
                    case -79:
                        if (value >= (ulong)vtthyg.xmfnpt(722))
                            return vtthrd.oxrrdu(value, text, context, out result);
                        // On a failed bound check, state comes from mxdyxb(54), the same call that
                        // seeds the second loop.
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(54);
                        break;
                    case -78:
                        state = -29;
                        break;
                    case -77:
                        if (value % (ulong)vtthyg.xmfnpt(723) >= (ulong)vtthyg.xmfnpt(20))
                            ready = true;
                        else
                            state = -27;
                        break;
                    case -76:
                        value ^= (ulong)vtthyg.xmfnpt(724);
                        ready = true;
                        break;
                    default:
                        state = IronXL.RangeAddress.qrqttx(43);
                        break;
                }
            }
            ulong remainder = value % (ulong)vtthyg.xmfnpt(725);
            int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(54);
            while (true)
            {
                step ^= vtthyg.xmfnpt(495);
                switch (step)
                {
                    case -79:
                        result = string.Format(vtthyf.xmfnpq(30257), value);
                        // The next step comes from IronXL.RangeAddress.qrqttx(47) instead of a
                        // literal.
                        step = IronXL.RangeAddress.qrqttx(47);
                        break;
                    case -78:
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(30227))).Count() >= vtthyg.xmfnpt(6))
                            return vtthrd.oxrrdu(value, text, context, out result);
                        step = -26;
                        break;
                    case -77:
                        step = -28;
                        break;
                    case -76:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = -31;
                        break;
                    case -75:
                        hash = remainder.ToString(vtthyf.xmfnpq(30234)).GetHashCode();
                        step = -27;
                        break;
                    case -74:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(54);
                        break;
                }
            }
        }
    }
    internal static class vtthrd
    {
        /// <summary>
        /// Twelfth link, forwarding to vtthre.aesyyr from its bound and length tests; otherwise,
        /// like every link, it ends with the vtthyg.xmfnpt(0) flag.
        /// </summary>
        internal static bool oxrrdu(ulong value, string text, vtthwh context, out string result)
        {
            int hash = 0;
            result = null;
            value %= (ulong)vtthyg.xmfnpt(726);
            int state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
            bool ready = false;
            while (!ready)
            {
                // Key vtthyg.xmfnpt(1082) appears only here among these methods.
                state ^= vtthyg.xmfnpt(1082);
                switch (state)
                {
                    case -84:
                        if (value % (ulong)vtthyg.xmfnpt(656) >= (ulong)vtthyg.xmfnpt(48))
                            ready = true;
                        else
                            state = -4;
                        break;
                    case -83:
                        if (value >= (ulong)vtthyg.xmfnpt(727))
                            return vtthre.aesyyr(value, text, context, out result);
                        state = -1;
                        break;
                    case -82:
                        state = -3;
                        break;
                    case -81:
                        value ^= (ulong)vtthyg.xmfnpt(728);
                        ready = true;
                        break;
                    default:
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                        break;
                }
            }
            // The remainder divisor is vtthyg.xmfnpt(618).
            ulong remainder = value % (ulong)vtthyg.xmfnpt(618);
            int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(70);
            while (true)
            {
                step ^= vtthyg.xmfnpt(960);
                switch (step)
                {
                    case -91:
                        // Passing the length test hands value, text and context on to aesyyr, and
                        // result becomes whatever aesyyr writes.
                        if (System.Linq.Enumerable.ToArray(string.Concat(hash.ToString(), vtthyf.xmfnpq(30221))).Count() >= vtthyg.xmfnpt(6))
                            return vtthre.aesyyr(value, text, context, out result);
                        step = -10;
                        break;
                    case -90:
                        hash = remainder.ToString(vtthyf.xmfnpq(30452)).GetHashCode();
                        step = -12;
                        break;
                    case -89:
                        result = string.Format(vtthyf.xmfnpq(30433), value);
                        step = -7;
                        break;
                    case -88:
                        result.Substring(vtthyg.xmfnpt(0), result.Length - vtthyg.xmfnpt(1));
                        step = -5;
                        break;
                    case -87:
                        step = -8;
                        break;
                    case -86:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(70);
                        break;
                }
            }
        }
    }
}
