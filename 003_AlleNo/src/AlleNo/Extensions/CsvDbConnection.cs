using System;
using System.Linq;

#nullable enable
namespace AlleNo.Extensions
{
    /// <summary>
    /// One step in a chain of classes that share one signature. Each step reduces value, may pass
    /// every argument on to the next class, and otherwise runs its own two-phase state machine.
    /// </summary>
    internal static class tmsjoj
    {
        /// <summary>
        /// Returns either by forwarding to tmsjok.gyjvcb or through its own final case. text and
        /// state are passed along unchanged and are not read in this step.
        /// </summary>
        internal static bool dtvgqd(ulong value, string text, tmsjyd state, out string result)
        {
            // The out parameter must be assigned before any return. null! satisfies the compiler
            // under #nullable enable, so a caller can still receive null in result.
            result = null!;
            // Stays 0 unless the hashing case runs before the length test. If it has not run, the
            // test sees "0" followed by the suffix.
            int hash = default;
            // Reduces value before any comparison. If tmskac.vsvfki yields zero here, the modulo
            // throws DivideByZeroException. A negative int becomes a very large ulong through the
            // cast.
            value %= (ulong)tmskac.vsvfki(191);
            var searching = true;
            int outer = tmskac.vsvfki(20);
            // Each pass XORs the state with a fixed key and dispatches on the result. Any state
            // without a case is reset to the start value. The loop ends only by forwarding or by
            // clearing searching.
            while (searching)
            {
                // XOR is its own inverse, so a literal assigned inside a case is XORed again
                // before the next dispatch. The number written in a case is therefore not the
                // label of the case that runs next.
                outer ^= tmskac.vsvfki(1091);
                switch (outer)
                {
                    case 113:
                        // This forward happens before the XOR case can touch value, so the next
                        // step receives the reduced but otherwise unaltered number.
                        if (value >= (ulong)tmskac.vsvfki(192))
                            return tmsjok.gyjvcb(value, text, state, out result);
                        outer = 15;
                        break;
                    case 114:
                        // There are two ways out of the search. This branch keeps value as
                        // reduced. The XOR case changes it first, and that choice alters what the
                        // remainder and the formatted result see.
                        if (value % (ulong)tmskac.vsvfki(15) >= (ulong)tmskac.vsvfki(12))
                            searching = false;
                        else
                            outer = 9;
                        break;
                    case 115:
                        outer = tmskac.vsvfki(16);
                        break;
                    case 116:
                        // The XOR runs after the range checks. From here on, the remainder and the
                        // formatted text use the altered number, not the one the checks saw.
                        value ^= (ulong)tmskac.vsvfki(193);
                        searching = false;
                        break;
                    default:
                        outer = tmskac.vsvfki(20);
                        break;
                }
            }

            // Taken after the first loop ends, so it reflects any XOR applied there.
            ulong remainder = value % (ulong)tmskac.vsvfki(42);
            int inner = tmskac.vsvfki(1101);
            // The only way out of this loop is a return. A state sequence that never reaches a
            // returning case would keep looping.
            while (true)
            {
                inner ^= tmskac.vsvfki(1090);
                switch (inner)
                {
                    case 127:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = 243;
                        break;
                    case 128:
                        inner = tmskac.vsvfki(632);
                        break;
                    case 129:
                        // On .NET Core and later, string.GetHashCode is randomized per process.
                        // For the same remainder, hash and the length test built on it can differ
                        // from one run to the next.
                        hash = remainder.ToString(tmskab.vsvfkf(25728)).GetHashCode();
                        inner = 245;
                        break;
                    case 130:
                        // Counts the characters of hash's decimal text plus the suffix. A negative
                        // hash adds one character for the minus sign. For example, hash -1234567
                        // gives "-1234567", eight characters before the suffix.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(25732))) >= tmskac.vsvfki(6))
                            return tmsjok.gyjvcb(value, text, state, out result);
                        inner = 244;
                        break;
                    case 131:
                        // This is the only place this step assigns result. A caller receives this
                        // formatted text when the step returns itself instead of forwarding.
                        result = string.Format(tmskab.vsvfkf(25969), value);
                        inner = 8;
                        break;
                    case 132:
                        // The return value depends only on what tmskac.vsvfki(0) yields. result
                        // holds whatever the formatting case last stored, or null if that case
                        // never ran.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmskac.vsvfki(1101);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjoj. It has the same two loops and forwards to tmsjol.pfrbjw.
    /// </summary>
    internal static class tmsjok
    {
        internal static bool gyjvcb(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            // As in every step, a zero divisor here throws DivideByZeroException before any state
            // is visited.
            value %= (ulong)tmskac.vsvfki(194);
            var searching = true;
            // The start state comes from tmsjmx.rahxet, not tmskac.vsvfki. The default case resets
            // to the same call, so both must keep yielding the same number.
            int outer = tmsjmx.rahxet(79);
            while (searching)
            {
                outer ^= tmskac.vsvfki(1015);
                switch (outer)
                {
                    case -127:
                        if (value >= (ulong)tmskac.vsvfki(195))
                            return tmsjol.pfrbjw(value, text, state, out result);
                        outer = -3;
                        break;
                    case -126:
                        if (value % (ulong)tmskac.vsvfki(196) >= (ulong)tmskac.vsvfki(28))
                            searching = false;
                        else
                            outer = tmsjmr.jwxwjs(73);
                        break;
                    case -125:
                        outer = -4;
                        break;
                    case -124:
                        // Value is altered only after both forwarding checks have had their
                        // chance, so the forwarded value never carries this XOR.
                        value ^= (ulong)tmskac.vsvfki(197);
                        searching = false;
                        break;
                    default:
                        outer = tmsjmx.rahxet(79);
                        break;
                }
            }

            // Computed once. Later cases reuse this number without recomputing it.
            ulong remainder = value % (ulong)tmskac.vsvfki(198);
            int inner = tmskac.vsvfki(5);
            while (true)
            {
                inner ^= tmskac.vsvfki(35);
                switch (inner)
                {
                    case 114:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = 3;
                        break;
                    case 115:
                        // hash may still be 0 here if the hashing case has not run first. The
                        // result of the test then depends only on the suffix length.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(25942))) >= tmskac.vsvfki(6))
                            return tmsjol.pfrbjw(value, text, state, out result);
                        inner = 0;
                        break;
                    case 116:
                        result = string.Format(tmskab.vsvfkf(25948), value);
                        inner = 6;
                        break;
                    case 117:
                        inner = 1;
                        break;
                    case 118:
                        // The format string passed to ToString decides the text whose hash is
                        // taken, so changing it changes which calls forward.
                        hash = remainder.ToString(tmskab.vsvfkf(25911)).GetHashCode();
                        inner = tmskac.vsvfki(12);
                        break;
                    case 119:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmskac.vsvfki(5);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjok. It forwards to tmsjom.sxguyw.
    /// </summary>
    internal static class tmsjol
    {
        internal static bool pfrbjw(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            // This reduction sits at the head of this step only. Whatever the previous step did to
            // value is reduced again here.
            value %= (ulong)tmskac.vsvfki(199);
            var searching = true;
            int outer = tmskac.vsvfki(1094);
            while (searching)
            {
                outer ^= tmskac.vsvfki(1092);
                switch (outer)
                {
                    case 126:
                        if (value % (ulong)tmskac.vsvfki(201) >= (ulong)tmskac.vsvfki(5))
                            searching = false;
                        else
                            outer = 248;
                        break;
                    case 127:
                        outer = 6;
                        break;
                    case 128:
                        if (value >= (ulong)tmskac.vsvfki(200))
                            return tmsjom.sxguyw(value, text, state, out result);
                        outer = tmskac.vsvfki(12);
                        break;
                    case 129:
                        // Uses the same XOR operand index as tmsjon.xifxfu. Changing what index
                        // 202 yields affects both steps.
                        value ^= (ulong)tmskac.vsvfki(202);
                        searching = false;
                        break;
                    default:
                        outer = tmskac.vsvfki(1094);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(203);
            int inner = tmskac.vsvfki(14);
            while (true)
            {
                inner ^= tmskac.vsvfki(1020);
                switch (inner)
                {
                    case 123:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(25899))) >= tmskac.vsvfki(6))
                            return tmsjom.sxguyw(value, text, state, out result);
                        inner = 9;
                        break;
                    case 124:
                        // The formatted text of value overwrites any result left by an earlier
                        // case of this loop.
                        result = string.Format(tmskab.vsvfkf(25872), value);
                        inner = 8;
                        break;
                    case 125:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = 245;
                        break;
                    case 126:
                        hash = remainder.ToString(tmskab.vsvfkf(25868)).GetHashCode();
                        inner = 14;
                        break;
                    case 127:
                        inner = 10;
                        break;
                    case 128:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmskac.vsvfki(14);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjol. It forwards to tmsjon.xifxfu.
    /// </summary>
    internal static class tmsjom
    {
        internal static bool sxguyw(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(204);
            var searching = true;
            int outer = tmskac.vsvfki(6);
            while (searching)
            {
                outer ^= tmskac.vsvfki(1090);
                switch (outer)
                {
                    case 116:
                        // Checked against the value already reduced at the head of this method,
                        // not the caller's original.
                        if (value >= (ulong)tmskac.vsvfki(205))
                            return tmsjon.xifxfu(value, text, state, out result);
                        outer = 2;
                        break;
                    case 117:
                        if (value % (ulong)tmskac.vsvfki(206) >= (ulong)tmskac.vsvfki(43))
                            searching = false;
                        else
                            outer = 0;
                        break;
                    case 118:
                        outer = 1;
                        break;
                    case 119:
                        // After this XOR the method no longer forwards from the first loop. The
                        // second loop can still forward the altered value.
                        value ^= (ulong)tmskac.vsvfki(207);
                        searching = false;
                        break;
                    default:
                        outer = tmskac.vsvfki(6);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(208);
            int inner = tmskac.vsvfki(8);
            while (true)
            {
                inner ^= tmskac.vsvfki(1092);
                switch (inner)
                {
                    case 122:
                        // If the combined text is long enough, the step hands over with the
                        // current value. That includes any XOR applied in the first loop.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(26098))) >= tmskac.vsvfki(6))
                            return tmsjon.xifxfu(value, text, state, out result);
                        inner = 2;
                        break;
                    case 123:
                        result = string.Format(tmskab.vsvfkf(26107), value);
                        inner = 4;
                        break;
                    case 124:
                        hash = remainder.ToString(tmskab.vsvfkf(26088)).GetHashCode();
                        inner = 3;
                        break;
                    case 125:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = 6;
                        break;
                    case 126:
                        inner = tmskac.vsvfki(12);
                        break;
                    case 127:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmskac.vsvfki(8);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjom. It forwards to tmsjoo.ejjrbu.
    /// </summary>
    internal static class tmsjon
    {
        internal static bool xifxfu(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(209);
            var searching = true;
            // The start state and the reset in the default case both use tmsjlv.wwxgwy(97), so
            // they stay in step only while that call returns one fixed number.
            int outer = tmsjlv.wwxgwy(97);
            while (searching)
            {
                outer ^= tmskac.vsvfki(583);
                switch (outer)
                {
                    case -125:
                        if (value % (ulong)tmskac.vsvfki(211) >= (ulong)tmskac.vsvfki(12))
                            searching = false;
                        else
                            outer = -12;
                        break;
                    case -124:
                        if (value >= (ulong)tmskac.vsvfki(210))
                            return tmsjoo.ejjrbu(value, text, state, out result);
                        outer = -15;
                        break;
                    case -123:
                        outer = -9;
                        break;
                    case -122:
                        // Shares operand index 202 with tmsjol.pfrbjw.
                        value ^= (ulong)tmskac.vsvfki(202);
                        searching = false;
                        break;
                    default:
                        outer = tmsjlv.wwxgwy(97);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(212);
            // The start state comes from tmsjmr.jwxwjs. The default case uses the same call so
            // that unmatched states restart at the same place.
            int inner = tmsjmr.jwxwjs(71);
            while (true)
            {
                inner ^= tmskac.vsvfki(558);
                switch (inner)
                {
                    case -122:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = -6;
                        break;
                    case -121:
                        inner = -10;
                        break;
                    case -120:
                        result = string.Format(tmskab.vsvfkf(26071), value);
                        inner = -9;
                        break;
                    case -119:
                        hash = remainder.ToString(tmskab.vsvfkf(26063)).GetHashCode();
                        inner = -5;
                        break;
                    case -118:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(26061))) >= tmskac.vsvfki(6))
                            return tmsjoo.ejjrbu(value, text, state, out result);
                        inner = -7;
                        break;
                    case -117:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmsjmr.jwxwjs(71);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjon. It forwards to tmsjop.jtjhdy.
    /// </summary>
    internal static class tmsjoo
    {
        internal static bool ejjrbu(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(213);
            var searching = true;
            // Uses tmsjmx.rahxet(85). tmsjoq.ucnxlv assigns the same call as a state inside its
            // search loop.
            int outer = tmsjmx.rahxet(85);
            while (searching)
            {
                outer ^= tmskac.vsvfki(964);
                switch (outer)
                {
                    case -127:
                        outer = -5;
                        break;
                    case -126:
                        if (value % (ulong)tmskac.vsvfki(215) >= (ulong)tmskac.vsvfki(20))
                            searching = false;
                        else
                            outer = -2;
                        break;
                    case -125:
                        if (value >= (ulong)tmskac.vsvfki(214))
                            return tmsjop.jtjhdy(value, text, state, out result);
                        outer = -8;
                        break;
                    case -124:
                        value ^= (ulong)tmskac.vsvfki(216);
                        searching = false;
                        break;
                    default:
                        outer = tmsjmx.rahxet(85);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(217);
            int inner = tmskac.vsvfki(42);
            while (true)
            {
                inner ^= tmskac.vsvfki(583);
                switch (inner)
                {
                    case 127:
                        // This step's only source of hash. The length test reads it only if this
                        // case has run first.
                        hash = remainder.ToString(tmskab.vsvfkf(26018)).GetHashCode();
                        inner = 240;
                        break;
                    case 128:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = 246;
                        break;
                    case 129:
                        result = string.Format(tmskab.vsvfkf(26016), value);
                        inner = tmskac.vsvfki(1098);
                        break;
                    case 130:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(26001))) >= tmskac.vsvfki(6))
                            return tmsjop.jtjhdy(value, text, state, out result);
                        inner = 243;
                        break;
                    case 131:
                        inner = 241;
                        break;
                    case 132:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmskac.vsvfki(42);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjoo. It forwards to tmsjoq.ucnxlv.
    /// </summary>
    internal static class tmsjop
    {
        internal static bool jtjhdy(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(218);
            var searching = true;
            int outer = tmskac.vsvfki(1);
            while (searching)
            {
                outer ^= tmskac.vsvfki(1011);
                switch (outer)
                {
                    case 122:
                        if (value >= (ulong)tmskac.vsvfki(219))
                            return tmsjoq.ucnxlv(value, text, state, out result);
                        outer = 7;
                        break;
                    case 123:
                        outer = 0;
                        break;
                    case 124:
                        if (value % (ulong)tmskac.vsvfki(220) >= (ulong)tmskac.vsvfki(7))
                            searching = false;
                        else
                            outer = tmskac.vsvfki(4);
                        break;
                    case 125:
                        value ^= (ulong)tmskac.vsvfki(221);
                        searching = false;
                        break;
                    default:
                        outer = tmskac.vsvfki(1);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(222);
            int inner = tmskac.vsvfki(28);
            while (true)
            {
                inner ^= tmskac.vsvfki(558);
                switch (inner)
                {
                    case 119:
                        result = string.Format(tmskab.vsvfkf(25985), value);
                        inner = 11;
                        break;
                    case 120:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(25206))) >= tmskac.vsvfki(6))
                            return tmsjoq.ucnxlv(value, text, state, out result);
                        inner = 6;
                        break;
                    case 121:
                        hash = remainder.ToString(tmskab.vsvfkf(25209)).GetHashCode();
                        inner = 9;
                        break;
                    case 122:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = 13;
                        break;
                    case 123:
                        inner = 10;
                        break;
                    case 124:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmskac.vsvfki(28);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjop. It forwards to tmsjor.vhsngl.
    /// </summary>
    internal static class tmsjoq
    {
        internal static bool ucnxlv(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(223);
            var searching = true;
            int outer = tmsjmr.jwxwjs(71);
            while (searching)
            {
                outer ^= tmskac.vsvfki(583);
                switch (outer)
                {
                    case -119:
                        outer = -5;
                        break;
                    case -118:
                        if (value >= (ulong)tmskac.vsvfki(224))
                            return tmsjor.vhsngl(value, text, state, out result);
                        // Assigns a state from tmsjmx.rahxet(85), the same call that seeds
                        // tmsjoo.ejjrbu. Here it is XORed with this loop's key before dispatch.
                        outer = tmsjmx.rahxet(85);
                        break;
                    case -117:
                        if (value % (ulong)tmskac.vsvfki(225) >= (ulong)tmskac.vsvfki(28))
                            searching = false;
                        else
                            outer = -2;
                        break;
                    case -116:
                        value ^= (ulong)tmskac.vsvfki(226);
                        searching = false;
                        break;
                    default:
                        outer = tmsjmr.jwxwjs(71);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(227);
            int inner = tmskac.vsvfki(43);
            while (true)
            {
                inner ^= tmskac.vsvfki(558);
                switch (inner)
                {
                    case 119:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = 13;
                        break;
                    case 120:
                        result = string.Format(tmskab.vsvfkf(25188), value);
                        inner = 6;
                        break;
                    case 121:
                        inner = 8;
                        break;
                    case 122:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(25179))) >= tmskac.vsvfki(6))
                            return tmsjor.vhsngl(value, text, state, out result);
                        inner = tmskac.vsvfki(48);
                        break;
                    case 123:
                        hash = remainder.ToString(tmskab.vsvfkf(25157)).GetHashCode();
                        inner = 11;
                        break;
                    case 124:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmskac.vsvfki(43);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjoq. It forwards to tmsjos.jihvls.
    /// </summary>
    internal static class tmsjor
    {
        internal static bool vhsngl(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(228);
            var searching = true;
            int outer = tmskac.vsvfki(1096);
            while (searching)
            {
                outer ^= tmskac.vsvfki(1093);
                switch (outer)
                {
                    case 126:
                        outer = 2;
                        break;
                    case 127:
                        if (value % (ulong)tmskac.vsvfki(230) >= (ulong)tmskac.vsvfki(20))
                            searching = false;
                        else
                            outer = 253;
                        break;
                    case 128:
                        if (value >= (ulong)tmskac.vsvfki(229))
                            return tmsjos.jihvls(value, text, state, out result);
                        outer = tmskac.vsvfki(6);
                        break;
                    case 129:
                        value ^= (ulong)tmskac.vsvfki(231);
                        searching = false;
                        break;
                    default:
                        outer = tmskac.vsvfki(1096);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(232);
            int inner = tmskac.vsvfki(28);
            while (true)
            {
                inner ^= tmskac.vsvfki(1020);
                switch (inner)
                {
                    case 121:
                        inner = 12;
                        break;
                    case 122:
                        result = string.Format(tmskab.vsvfkf(25136), value);
                        inner = 9;
                        break;
                    case 123:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(25121))) >= tmskac.vsvfki(6))
                            return tmsjos.jihvls(value, text, state, out result);
                        inner = tmskac.vsvfki(55);
                        break;
                    case 124:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = 11;
                        break;
                    case 125:
                        hash = remainder.ToString(tmskab.vsvfkf(25128)).GetHashCode();
                        inner = 14;
                        break;
                    case 126:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmskac.vsvfki(28);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjor. It forwards to tmsjot.axcbit.
    /// </summary>
    internal static class tmsjos
    {
        internal static bool jihvls(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(233);
            var searching = true;
            int outer = tmskac.vsvfki(28);
            while (searching)
            {
                outer ^= tmskac.vsvfki(1091);
                switch (outer)
                {
                    case 116:
                        outer = 9;
                        break;
                    case 117:
                        if (value >= (ulong)tmskac.vsvfki(234))
                            return tmsjot.axcbit(value, text, state, out result);
                        outer = tmskac.vsvfki(14);
                        break;
                    case 118:
                        if (value % (ulong)tmskac.vsvfki(235) >= (ulong)tmskac.vsvfki(20))
                            searching = false;
                        else
                            outer = 10;
                        break;
                    case 119:
                        value ^= (ulong)tmskac.vsvfki(236);
                        searching = false;
                        break;
                    default:
                        outer = tmskac.vsvfki(28);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(237);
            int inner = tmsjmr.jwxwjs(74);
            while (true)
            {
                inner ^= tmskac.vsvfki(703);
                switch (inner)
                {
                    case -125:
                        inner = -5;
                        break;
                    case -124:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = -16;
                        break;
                    case -123:
                        hash = remainder.ToString(tmskab.vsvfkf(26584)).GetHashCode();
                        // The next state is computed by tmsjmx.rahxet, so this transition depends
                        // on that call returning one fixed number.
                        inner = tmsjmx.rahxet(80);
                        break;
                    case -122:
                        result = string.Format(tmskab.vsvfkf(26566), value);
                        inner = -4;
                        break;
                    case -121:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(26532))) >= tmskac.vsvfki(6))
                            return tmsjot.axcbit(value, text, state, out result);
                        inner = -2;
                        break;
                    case -120:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmsjmr.jwxwjs(74);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Next link after tmsjos. It forwards to tmsjou.icujpf.
    /// </summary>
    internal static class tmsjot
    {
        internal static bool axcbit(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(238);
            var searching = true;
            int outer = tmskac.vsvfki(16);
            while (searching)
            {
                outer ^= tmskac.vsvfki(703);
                switch (outer)
                {
                    case 116:
                        if (value % (ulong)tmskac.vsvfki(240) >= (ulong)tmskac.vsvfki(7))
                            searching = false;
                        else
                            outer = tmskac.vsvfki(55);
                        break;
                    case 117:
                        outer = 13;
                        break;
                    case 118:
                        if (value >= (ulong)tmskac.vsvfki(239))
                            return tmsjou.icujpf(value, text, state, out result);
                        outer = 12;
                        break;
                    case 119:
                        value ^= (ulong)tmskac.vsvfki(241);
                        searching = false;
                        break;
                    default:
                        outer = tmskac.vsvfki(16);
                        break;
                }
            }

            // The divisor comes from index 7, which this method also uses for the start state of
            // the second loop and for a threshold in the first.
            ulong remainder = value % (ulong)tmskac.vsvfki(7);
            int inner = tmskac.vsvfki(7);
            while (true)
            {
                inner ^= tmskac.vsvfki(583);
                switch (inner)
                {
                    case 115:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(26541))) >= tmskac.vsvfki(6))
                            return tmsjou.icujpf(value, text, state, out result);
                        inner = tmskac.vsvfki(4);
                        break;
                    case 116:
                        result = string.Format(tmskab.vsvfkf(26522), value);
                        inner = 7;
                        break;
                    case 117:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = 10;
                        break;
                    case 118:
                        hash = remainder.ToString(tmskab.vsvfkf(25720)).GetHashCode();
                        inner = 1;
                        break;
                    case 119:
                        inner = 5;
                        break;
                    case 120:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmskac.vsvfki(7);
                        break;
                }
            }
        }
    }

    internal static class tmsjou
    {
        /// <summary>
        /// The start states of both loops come from helper calls, tmsjmr.jwxwjs and tmsjlv.wwxgwy.
        /// The default cases repeat the same calls.
        /// </summary>
        internal static bool icujpf(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(242);
            var searching = true;
            int outer = tmsjmr.jwxwjs(75);
            while (searching)
            {
                outer ^= tmskac.vsvfki(558);
                switch (outer)
                {
                    case -116:
                        outer = -3;
                        break;
                    case -115:
                        if (value >= (ulong)tmskac.vsvfki(243))
                            return tmsjov.xfsqcl(value, text, state, out result);
                        outer = -1;
                        break;
                    case -114:
                        if (value % (ulong)tmskac.vsvfki(244) >= (ulong)tmskac.vsvfki(20))
                            searching = false;
                        else
                            outer = -2;
                        break;
                    case -113:
                        value ^= (ulong)tmskac.vsvfki(245);
                        searching = false;
                        break;
                    default:
                        outer = tmsjmr.jwxwjs(75);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(246);
            int inner = tmsjlv.wwxgwy(88);
            while (true)
            {
                inner ^= tmskac.vsvfki(1011);
                switch (inner)
                {
                    case -117:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = -21;
                        break;
                    case -116:
                        // The next state comes from tmsjlv.wwxgwy(98), while the start and reset
                        // use wwxgwy(88).
                        inner = tmsjlv.wwxgwy(98);
                        break;
                    case -115:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(25697))) >= tmskac.vsvfki(6))
                            return tmsjov.xfsqcl(value, text, state, out result);
                        inner = -12;
                        break;
                    case -114:
                        hash = remainder.ToString(tmskab.vsvfkf(25710)).GetHashCode();
                        inner = -10;
                        break;
                    case -113:
                        result = string.Format(tmskab.vsvfkf(25693), value);
                        inner = -16;
                        break;
                    case -112:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmsjlv.wwxgwy(88);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Last link shown here. It forwards to tmsjow.qgmauv with the same four arguments.
    /// </summary>
    internal static class tmsjov
    {
        internal static bool xfsqcl(ulong value, string text, tmsjyd state, out string result)
        {
            result = null!;
            int hash = default;
            value %= (ulong)tmskac.vsvfki(247);
            var searching = true;
            int outer = tmskac.vsvfki(28);
            while (searching)
            {
                outer ^= tmskac.vsvfki(1090);
                switch (outer)
                {
                    case 125:
                        outer = 10;
                        break;
                    case 126:
                        // The divisor index 64 differs from the pattern of neighbouring steps.
                        // Here the threshold is index 7.
                        if (value % (ulong)tmskac.vsvfki(64) >= (ulong)tmskac.vsvfki(7))
                            searching = false;
                        else
                            outer = 247;
                        break;
                    case 127:
                        if (value >= (ulong)tmskac.vsvfki(248))
                            return tmsjow.qgmauv(value, text, state, out result);
                        outer = 9;
                        break;
                    case 128:
                        value ^= (ulong)tmskac.vsvfki(249);
                        searching = false;
                        break;
                    default:
                        outer = tmskac.vsvfki(28);
                        break;
                }
            }

            ulong remainder = value % (ulong)tmskac.vsvfki(250);
            int inner = tmsjmr.jwxwjs(73);
            while (true)
            {
                inner ^= tmskac.vsvfki(583);
                switch (inner)
                {
                    case -121:
                        result = string.Format(tmskab.vsvfkf(25652), value);
                        inner = -6;
                        break;
                    case -120:
                        result.Substring(tmskac.vsvfki(0), result.Length - tmskac.vsvfki(1));
                        inner = -2;
                        break;
                    case -119:
                        hash = remainder.ToString(tmskab.vsvfkf(25626)).GetHashCode();
                        inner = -8;
                        break;
                    case -118:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + tmskab.vsvfkf(25603))) >= tmskac.vsvfki(6))
                            return tmsjow.qgmauv(value, text, state, out result);
                        // Sets the state to tmsjlv.wwxgwy(88), the value that seeds the second
                        // loop of tmsjou.icujpf. In this loop it is still XORed with this loop's
                        // own key.
                        inner = tmsjlv.wwxgwy(88);
                        break;
                    case -117:
                        inner = -7;
                        break;
                    case -116:
                        return tmskac.vsvfki(0) != 0;
                    default:
                        inner = tmsjmr.jwxwjs(73);
                        break;
                }
            }
        }
    }
}
#nullable disable
