/*
 * Passes a ulong, a key string and an fkgkrl product through a chain of static routines. Each
 * routine reduces the number modulo a value fetched from fkgozg.fmodpn. It then runs one or two
 * loops whose branches are picked by XORing a phase, state or selector with further fetched
 * values. A link either returns a bool taken from whether fkgozg.fmodpn(1) or fmodpn(0) is
 * nonzero, or hands its adjusted number onward: fkgkur, fkgkus and on through fkgkuz, then
 * fkgkva.Exit, which can pass the key and product to fkgkys.ValidateA. A second chain starts at
 * fkgkvb.bsxbtf, seeds fkgkvc.Loop with a fetched value and the product's BuildTime, and runs
 * fkgkvc then fkgkvd then fkgkve. The one piece of shared state is the static flag
 * fkgkva._also_pointless, which Exit only ever sets from false to true.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the ulong chain. fkgkur and fkgkus through fkgkuz share one layout: reduce the
    /// number, run a phase loop that can forward early, then run a state loop that can forward,
    /// format message, or return.
    /// </summary>
    internal static class fkgkur
    {
        /// <summary>
        /// The result comes either from a later link or from whether fkgozg.fmodpn(1) is nonzero.
        /// key and product are never read here, only forwarded. message stays null unless the state
        /// loop reaches its string.Format case, or a later link sets it.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            // The (ulong)(long) cast turns a negative fetched int into a huge divisor; for
            // example, -1 becomes 18446744073709551615. A zero divisor throws
            // DivideByZeroException. After this step the number is always below the divisor.
            pointless_number %= (ulong)(long)fkgozg.fmodpn(3874);
            int phase = fkgozg.fmodpn(8);
            while (true)
            {
                // Each pass maps phase to a branch by XOR with a fetched value, then subtracts
                // 177, so only XOR results 177 to 180 reach branches 0 to 3. Any other result sets
                // phase back to its start value.
                int branch = (phase ^ fkgozg.fmodpn(676)) - 177;
                if (branch == 0)
                    phase = fkgozg.fmodpn(4);
                else if (branch == 1)
                {
                    // Early exit: a reduced number at or above this fetched bound skips the rest
                    // of this link, and fkgkus supplies both the bool and the message.
                    if (pointless_number >= (ulong)(long)fkgozg.fmodpn(3875))
                        return fkgkus.Loop(pointless_number, key, product, out message);
                    phase = 7;
                }
                else if (branch == 2)
                {
                    // Leaves the phase loop with the number unchanged when its remainder reaches
                    // the fetched threshold; otherwise phase moves on.
                    if (pointless_number % (ulong)(long)fkgozg.fmodpn(877) >= (ulong)(long)fkgozg.fmodpn(32))
                        break;
                    phase = 0;
                }
                else if (branch == 3)
                {
                    // This XOR runs before remainder is taken below, so it changes both remainder
                    // and the value later formatted into message or forwarded.
                    pointless_number ^= (ulong)fkgozg.fmodpn(3876);
                    break;
                }
                else
                    phase = fkgozg.fmodpn(8);
            }
            // remainder is read only once, as the number formatted and hashed in the state loop.
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(542);
            int state = fkgozg.fmodpn(4);
            while (true)
            {
                // The XOR runs at the top of every pass. A value a case stores, such as 26 or 7,
                // is therefore not a label itself; it only selects a case after this XOR with
                // fkgozg.fmodpn(667).
                state ^= fkgozg.fmodpn(667);
                switch (state)
                {
                    case 172:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = 26;
                        break;
                    case 173:
                        state = 6;
                        break;
                    case 174:
                        // hash is the string hash of the formatted remainder. string.GetHashCode
                        // is not guaranteed to match across processes or runtimes, so the length
                        // test below can go differently between runs.
                        hash = remainder.ToString(fkgozf.fmodpk(516497)).GetHashCode();
                        state = 4;
                        break;
                    case 175:
                        // ToArray on a string yields its chars, so Count is the length of the hash
                        // text plus the fetched suffix. A negative hash adds one char for the
                        // minus sign; for example, -12345 gives six chars before the suffix. A
                        // short total moves the state on; a long enough one forwards to fkgkus.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + fkgozf.fmodpk(516499))) < fkgozg.fmodpn(6))
                        {
                            state = 27;
                            break;
                        }
                        return fkgkus.Loop(pointless_number, key, product, out message);
                    case 176:
                        // message receives the reduced and possibly XORed number, not the key or
                        // product.
                        message = string.Format(fkgozf.fmodpk(516505), (object)pointless_number);
                        state = 7;
                        break;
                    case 177:
                        // The bool here depends only on fkgozg.fmodpn(1) being nonzero, not on any
                        // argument.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = fkgozg.fmodpn(4);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Second link, with the same steps as fkgkur but different fetched constants. Its start values
    /// come from helper methods on IronXL.Xml types, and it forwards to fkgkut.
    /// </summary>
    internal static class fkgkus
    {
        /// <summary>
        /// key and product are again only forwarded. message is set here only by the
        /// negative-labelled Format case.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)fkgozg.fmodpn(3877);
            int phase = IronXL.Xml.Dml.CT_Camera.ifogww(68);
            while (true)
            {
                // Adding 175 means the XOR result must lie between -175 and -172 to reach branches
                // 0 to 3.
                int branch = (phase ^ fkgozg.fmodpn(673)) + 175;
                if (branch == 0)
                    phase = -25;
                else if (branch == 1)
                {
                    // Same exit rule as fkgkur's remainder branch, with divisor fmodpn(3879) and
                    // threshold fmodpn(20).
                    if (pointless_number % (ulong)(long)fkgozg.fmodpn(3879) >= (ulong)(long)fkgozg.fmodpn(20))
                        break;
                    phase = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                }
                else if (branch == 2)
                {
                    if (pointless_number >= (ulong)(long)fkgozg.fmodpn(3878))
                        return fkgkut.Loop(pointless_number, key, product, out message);
                    phase = -28;
                }
                else if (branch == 3)
                {
                    pointless_number ^= (ulong)fkgozg.fmodpn(3880);
                    break;
                }
                else
                    phase = IronXL.Xml.Dml.CT_Camera.ifogww(68);
            }
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(3881);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(72);
            while (true)
            {
                // The labels are negative (-171 to -166), so the XOR result must be negative for a
                // case to match. Anything else falls to default and restarts from ifogww(72).
                state ^= fkgozg.fmodpn(667);
                switch (state)
                {
                    case -171:
                        message = string.Format(fkgozf.fmodpk(516520), (object)pointless_number);
                        state = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(109);
                        break;
                    case -170:
                        // Same rule as fkgkur, written the other way round: a count of at least
                        // fkgozg.fmodpn(6) forwards to fkgkut, and a smaller one continues.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + fkgozf.fmodpk(516539))) >= fkgozg.fmodpn(6))
                            return fkgkut.Loop(pointless_number, key, product, out message);
                        state = -2;
                        break;
                    case -169:
                        state = -4;
                        break;
                    case -168:
                        hash = remainder.ToString(fkgozf.fmodpk(516547)).GetHashCode();
                        state = -3;
                        break;
                    case -167:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = -15;
                        break;
                    case -166:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(72);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Third link, with the same layout. It forwards to fkgkuu, and its state loop starts from
    /// fkgoyw.gvfngo(89) and XORs with fkgozg.fmodpn(686).
    /// </summary>
    internal static class fkgkut
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)fkgozg.fmodpn(3882);
            int phase = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
            while (true)
            {
                // With +182, only XOR results from -182 to -179 reach branches 0 to 3.
                int branch = (phase ^ fkgozg.fmodpn(690)) + 182;
                if (branch == 0)
                    phase = -26;
                else if (branch == 1)
                {
                    if (pointless_number >= (ulong)(long)fkgozg.fmodpn(3883))
                        return fkgkuu.Loop(pointless_number, key, product, out message);
                    phase = -32;
                }
                else if (branch == 2)
                {
                    // The remainder test uses divisor fmodpn(3884) and threshold fmodpn(4);
                    // reaching the threshold leaves the loop without the XOR.
                    if (pointless_number % (ulong)(long)fkgozg.fmodpn(3884) >= (ulong)(long)fkgozg.fmodpn(4))
                        break;
                    phase = -31;
                }
                else if (branch == 3)
                {
                    pointless_number ^= (ulong)fkgozg.fmodpn(42);
                    break;
                }
                else
                    phase = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
            }
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(3885);
            int state = fkgoyw.gvfngo(89);
            while (true)
            {
                // Labels run from -171 to -166, so each stored state is the pre-image of one of
                // them under XOR with fmodpn(686).
                state ^= fkgozg.fmodpn(686);
                switch (state)
                {
                    case -171:
                        hash = remainder.ToString(fkgozf.fmodpk(516549)).GetHashCode();
                        state = -7;
                        break;
                    case -170:
                        state = -8;
                        break;
                    case -169:
                        // A long enough hash-plus-suffix text forwards the current number, key and
                        // product to fkgkuu.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + fkgozf.fmodpk(516551))) >= fkgozg.fmodpn(6))
                            return fkgkuu.Loop(pointless_number, key, product, out message);
                        state = -9;
                        break;
                    case -168:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = -12;
                        break;
                    case -167:
                        message = string.Format(fkgozf.fmodpk(516556), (object)pointless_number);
                        state = -10;
                        break;
                    case -166:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = fkgoyw.gvfngo(89);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fourth link, with the same layout; it forwards to fkgkuv.
    /// </summary>
    internal static class fkgkuu
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)fkgozg.fmodpn(3886);
            int phase = fkgozg.fmodpn(6);
            while (true)
            {
                // With -181, only XOR results from 181 to 184 reach branches 0 to 3.
                int branch = (phase ^ fkgozg.fmodpn(758)) - 181;
                if (branch == 0)
                    phase = 0;
                else if (branch == 1)
                {
                    if (pointless_number >= (ulong)(long)fkgozg.fmodpn(3887))
                        return fkgkuv.Loop(pointless_number, key, product, out message);
                    phase = fkgozg.fmodpn(5);
                }
                else if (branch == 2)
                {
                    // Reaching the threshold of fmodpn(8) on the fmodpn(3107) remainder exits the
                    // phase loop with the number unchanged.
                    if (pointless_number % (ulong)(long)fkgozg.fmodpn(3107) >= (ulong)(long)fkgozg.fmodpn(8))
                        break;
                    phase = 13;
                }
                else if (branch == 3)
                {
                    pointless_number ^= (ulong)fkgozg.fmodpn(3888);
                    break;
                }
                else
                    phase = fkgozg.fmodpn(6);
            }
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(3778);
            int state = fkgozg.fmodpn(7);
            while (true)
            {
                // This loop XORs with fmodpn(676) and uses labels 175 to 180. A state outside that
                // range after the XOR restarts from fmodpn(7).
                state ^= fkgozg.fmodpn(676);
                switch (state)
                {
                    // A count of at least fmodpn(6) forwards to fkgkuv; otherwise the state moves
                    // on.
                    case 175:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + fkgozf.fmodpk(516572))) >= fkgozg.fmodpn(6))
                            return fkgkuv.Loop(pointless_number, key, product, out message);
                        state = 7;
                        break;
                    case 176:
                        hash = remainder.ToString(fkgozf.fmodpk(516581)).GetHashCode();
                        state = 27;
                        break;
                    case 177:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = fkgozg.fmodpn(1);
                        break;
                    case 178:
                        state = 6;
                        break;
                    case 179:
                        message = string.Format(fkgozf.fmodpk(516583), (object)pointless_number);
                        state = 5;
                        break;
                    case 180:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = fkgozg.fmodpn(7);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Fifth link, forwarding to fkgkuw. Here branch 0 holds the size test, and branch 2 only moves
    /// phase.
    /// </summary>
    internal static class fkgkuv
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)fkgozg.fmodpn(3889);
            int phase = fkgozg.fmodpn(7);
            while (true)
            {
                // With -168, only XOR results from 168 to 171 reach branches 0 to 3.
                int branch = (phase ^ fkgozg.fmodpn(690)) - 168;
                if (branch == 0)
                {
                    if (pointless_number >= (ulong)(long)fkgozg.fmodpn(3890))
                        return fkgkuw.Loop(pointless_number, key, product, out message);
                    phase = 5;
                }
                else if (branch == 1)
                {
                    if (pointless_number % (ulong)(long)fkgozg.fmodpn(3891) >= (ulong)(long)fkgozg.fmodpn(5))
                        break;
                    phase = 7;
                }
                else if (branch == 2)
                    phase = 6;
                else if (branch == 3)
                {
                    pointless_number ^= (ulong)fkgozg.fmodpn(3892);
                    break;
                }
                else
                    phase = fkgozg.fmodpn(7);
            }
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(3893);
            int state = fkgoyw.gvfngo(91);
            while (true)
            {
                // The state is XORed with fmodpn(501), and the labels run from -176 to -171.
                state ^= fkgozg.fmodpn(501);
                switch (state)
                {
                    case -176:
                        hash = remainder.ToString(fkgozf.fmodpk(516598)).GetHashCode();
                        state = -5;
                        break;
                    case -175:
                        state = -8;
                        break;
                    case -174:
                        // A long enough text forwards to fkgkuw with the same key and product.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + fkgozf.fmodpk(516600))) >= fkgozg.fmodpn(6))
                            return fkgkuw.Loop(pointless_number, key, product, out message);
                        state = -3;
                        break;
                    case -173:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = -4;
                        break;
                    case -172:
                        message = string.Format(fkgozf.fmodpk(516606), (object)pointless_number);
                        state = -6;
                        break;
                    case -171:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = fkgoyw.gvfngo(91);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Sixth link, forwarding to fkgkux. Its phase starts from fmodpn(393).
    /// </summary>
    internal static class fkgkuw
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)fkgozg.fmodpn(3894);
            int phase = fkgozg.fmodpn(393);
            while (true)
            {
                // With -177, only XOR results from 177 to 180 reach branches 0 to 3.
                int branch = (phase ^ fkgozg.fmodpn(667)) - 177;
                if (branch == 0)
                    phase = 26;
                else if (branch == 1)
                {
                    if (pointless_number >= (ulong)(long)fkgozg.fmodpn(3895))
                        return fkgkux.Loop(pointless_number, key, product, out message);
                    phase = 24;
                }
                else if (branch == 2)
                {
                    if (pointless_number % (ulong)(long)fkgozg.fmodpn(3896) >= (ulong)(long)fkgozg.fmodpn(8))
                        break;
                    phase = 31;
                }
                else if (branch == 3)
                {
                    pointless_number ^= (ulong)fkgozg.fmodpn(3897);
                    break;
                }
                else
                    phase = fkgozg.fmodpn(393);
            }
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(429);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(72);
            while (true)
            {
                // The state loop XORs with fmodpn(709), and its labels run from -170 to -165.
                state ^= fkgozg.fmodpn(709);
                switch (state)
                {
                    case -170:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = -15;
                        break;
                    case -169:
                        message = string.Format(fkgozf.fmodpk(516369), (object)pointless_number);
                        state = -4;
                        break;
                    case -168:
                        // A count of at least fmodpn(6) forwards to fkgkux; otherwise state moves
                        // on.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + fkgozf.fmodpk(516384))) >= fkgozg.fmodpn(6))
                            return fkgkux.Loop(pointless_number, key, product, out message);
                        state = -3;
                        break;
                    case -167:
                        hash = remainder.ToString(fkgozf.fmodpk(516393)).GetHashCode();
                        state = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(109);
                        break;
                    case -166:
                        state = -16;
                        break;
                    case -165:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(72);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Seventh link, forwarding to fkgkuy. Here branch 1 is the remainder test and branch 2 is the
    /// size test.
    /// </summary>
    internal static class fkgkux
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)fkgozg.fmodpn(3898);
            int phase = IronXL.Xml.Dml.CT_Camera.ifogww(70);
            while (true)
            {
                // With +172, only XOR results from -172 to -169 reach branches 0 to 3.
                int branch = (phase ^ fkgozg.fmodpn(690)) + 172;
                if (branch == 0)
                    phase = -8;
                else if (branch == 1)
                {
                    if (pointless_number % (ulong)(long)fkgozg.fmodpn(3900) >= (ulong)(long)fkgozg.fmodpn(5))
                        break;
                    phase = fkgoyw.gvfngo(89);
                }
                else if (branch == 2)
                {
                    if (pointless_number >= (ulong)(long)fkgozg.fmodpn(3899))
                        return fkgkuy.Loop(pointless_number, key, product, out message);
                    phase = -7;
                }
                else if (branch == 3)
                {
                    pointless_number ^= (ulong)fkgozg.fmodpn(3901);
                    break;
                }
                else
                    phase = IronXL.Xml.Dml.CT_Camera.ifogww(70);
            }
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(3902);
            // The state starts from fmodpn(0) and is XORed with fmodpn(680) before each match
            // against labels 172 to 177.
            int state = fkgozg.fmodpn(0);
            while (true)
            {
                state ^= fkgozg.fmodpn(680);
                switch (state)
                {
                    case 172:
                        hash = remainder.ToString(fkgozf.fmodpk(516395)).GetHashCode();
                        state = 29;
                        break;
                    case 173:
                        message = string.Format(fkgozf.fmodpk(516397), (object)pointless_number);
                        state = fkgozg.fmodpn(5);
                        break;
                    case 174:
                        state = 3;
                        break;
                    case 175:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = 28;
                        break;
                    case 176:
                        // Same rule as fkgkur's length test: a short text continues, and a long
                        // enough one forwards to fkgkuy.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + fkgozf.fmodpk(516412))) < fkgozg.fmodpn(6))
                        {
                            state = 0;
                            break;
                        }
                        return fkgkuy.Loop(pointless_number, key, product, out message);
                    case 177:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = fkgozg.fmodpn(0);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Eighth link, forwarding to fkgkuz. Its branch 1 only moves phase.
    /// </summary>
    internal static class fkgkuy
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)fkgozg.fmodpn(3903);
            int phase = fkgozg.fmodpn(20);
            while (true)
            {
                // With -180, only XOR results from 180 to 183 reach branches 0 to 3.
                int branch = (phase ^ fkgozg.fmodpn(668)) - 180;
                if (branch == 0)
                {
                    if (pointless_number % (ulong)(long)fkgozg.fmodpn(3905) >= (ulong)(long)fkgozg.fmodpn(20))
                        break;
                    phase = fkgozg.fmodpn(8);
                }
                else if (branch == 1)
                    phase = 4;
                else if (branch == 2)
                {
                    if (pointless_number >= (ulong)(long)fkgozg.fmodpn(3904))
                        return fkgkuz.Loop(pointless_number, key, product, out message);
                    phase = 5;
                }
                else if (branch == 3)
                {
                    pointless_number ^= (ulong)fkgozg.fmodpn(3906);
                    break;
                }
                else
                    phase = fkgozg.fmodpn(20);
            }
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(3907);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(70);
            while (true)
            {
                state ^= fkgozg.fmodpn(501);
                switch (state)
                {
                    case -176:
                        // A count of at least fmodpn(6) forwards to fkgkuz.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + fkgozf.fmodpk(516421))) >= fkgozg.fmodpn(6))
                            return fkgkuz.Loop(pointless_number, key, product, out message);
                        state = -8;
                        break;
                    case -175:
                        message = string.Format(fkgozf.fmodpk(516426), (object)pointless_number);
                        state = -5;
                        break;
                    case -174:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = fkgoyw.gvfngo(86);
                        break;
                    case -173:
                        hash = remainder.ToString(fkgozf.fmodpk(516445)).GetHashCode();
                        state = -7;
                        break;
                    case -172:
                        state = -3;
                        break;
                    case -171:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(70);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Last link of this shape. It forwards to fkgkva.Exit rather than to another Loop.
    /// </summary>
    internal static class fkgkuz
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)(long)fkgozg.fmodpn(3908);
            int phase = IronXL.Xml.Dml.CT_Camera.ifogww(73);
            while (true)
            {
                // With +169, only XOR results from -169 to -166 reach branches 0 to 3.
                int branch = (phase ^ fkgozg.fmodpn(691)) + 169;
                if (branch == 0)
                {
                    if (pointless_number >= (ulong)(long)fkgozg.fmodpn(3909))
                        return fkgkva.Exit(pointless_number, key, product, out message);
                    phase = fkgoyw.gvfngo(84);
                }
                else if (branch == 1)
                    phase = -9;
                else if (branch == 2)
                {
                    if (pointless_number % (ulong)(long)fkgozg.fmodpn(3910) >= (ulong)(long)fkgozg.fmodpn(8))
                        break;
                    phase = -11;
                }
                else if (branch == 3)
                {
                    pointless_number ^= (ulong)fkgozg.fmodpn(3911);
                    break;
                }
                else
                    phase = IronXL.Xml.Dml.CT_Camera.ifogww(73);
            }
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(3912);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(68);
            while (true)
            {
                // The state is XORed with fmodpn(758), and the labels run from -177 to -172.
                state ^= fkgozg.fmodpn(758);
                switch (state)
                {
                    case -177:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = -31;
                        break;
                    case -176:
                        hash = remainder.ToString(fkgozf.fmodpk(516447)).GetHashCode();
                        state = -28;
                        break;
                    case -175:
                        // A long enough text hands the number, key and product to fkgkva.Exit.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + fkgozf.fmodpk(516449))) >= fkgozg.fmodpn(6))
                            return fkgkva.Exit(pointless_number, key, product, out message);
                        state = -26;
                        break;
                    case -174:
                        state = -25;
                        break;
                    case -173:
                        message = string.Format(fkgozf.fmodpk(516455), (object)pointless_number);
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(70);
                        break;
                    case -172:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(68);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// End of the ulong chain. Exit either defers to fkgkys.ValidateA or, once the static flag is
    /// true, runs its own two-variable loop.
    /// </summary>
    internal static class fkgkva
    {
        /// <summary>
        /// Static, so one value is shared by every Exit call in the process. Exit only moves it
        /// from false to true and never clears it.
        /// </summary>
        internal static bool _also_pointless;

        /// <summary>
        /// The result comes from fkgkys.ValidateA while the flag is false, and from the loop below
        /// once it is true. key and product are read in the text built below and in the ValidateA
        /// call.
        /// </summary>
        internal static bool Exit(ulong pointless_number, string key, fkgkrl product, out string message)
        {
            message = null;
            ulong original = pointless_number;
            // DateTime.Now ties the number to the wall clock, but only its Millisecond part, from
            // 0 to 999, is used.
            DateTime now = DateTime.Now;
            // Adds the millisecond to the number; for example, 5000 at millisecond 250 gives 5250.
            // In an unchecked context the signed cast and back makes this plain ulong addition
            // that wraps modulo 2^64.
            long shifted = (long)original + now.Millisecond;
            pointless_number = (ulong)shifted;
            // text is the shifted number followed by key and product formatted through a fetched
            // pattern. Its content matters only for the equality test below.
            string text = pointless_number.ToString() + string.Format(fkgozf.fmodpk(516470), key, product);
            // The flag is recomputed only while false. It becomes true when text equals the number
            // formatted with another fetched format, and then stays true for later calls.
            if (!_also_pointless)
                _also_pointless = text == pointless_number.ToString(fkgozf.fmodpk(516232));
            // While the flag is false, ValidateA decides both the bool and the message, so the
            // loop below runs only after the flag has latched.
            if (!_also_pointless)
                return fkgkys.ValidateA(key, product, out message);
            int state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
            int selector = 30;
            while (true)
            {
                // The selector is XORed each pass, so stored values like 30 or 25 only select
                // labels 178 to 181 after this XOR with fmodpn(667).
                selector ^= fkgozg.fmodpn(667);
                switch (selector)
                {
                    case 178:
                        selector = 25;
                        continue;
                    case 179:
                        // Inside case 179 the separate state variable picks the action. State -172
                        // is the only return in this loop, giving whether fkgozg.fmodpn(0) is
                        // nonzero.
                        if (state == -175)
                        {
                            // This is the only place in the file where message is built from the
                            // product rather than the number.
                            message = string.Format(fkgozf.fmodpk(516234), (object)product);
                            state = -31;
                        }
                        else if (state == -174)
                        {
                            message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                            state = -25;
                        }
                        else if (state == -173)
                            state = -32;
                        else if (state == -172)
                            return fkgozg.fmodpn(0) != 0;
                        else
                        {
                            // An unhandled state leaves state as it is and only moves the selector
                            // to a fetched value.
                            selector = fkgozg.fmodpn(855);
                            continue;
                        }
                        // After a handled state, the XOR with fmodpn(700) gives the state the next
                        // visit to case 179 will see.
                        state ^= fkgozg.fmodpn(700);
                        selector = fkgozg.fmodpn(391);
                        continue;
                    case 180:
                        // Case 180 restarts both variables from their initial values.
                        state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                        selector = 30;
                        continue;
                    case 181:
                        // Case 181 advances the state exactly as case 179 does after a handled
                        // state, without acting on it first.
                        state ^= fkgozg.fmodpn(700);
                        selector = fkgozg.fmodpn(391);
                        continue;
                    default:
                        selector = fkgozg.fmodpn(391);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Entry point of the second chain, built on fkgkvc and its successors.
    /// </summary>
    internal static class fkgkvb
    {
        /// <summary>
        /// Returns whatever fkgkvc.Loop yields for the fetched seed, the key lji and ljj's
        /// BuildTime. Apart from BuildTime, ljj is used only when building the exception.
        /// </summary>
        public static bool bsxbtf(string lji, fkgkrl ljj)
        {
            try
            {
                // Casting a negative int straight to ulong sign-extends in an unchecked context,
                // so the seed can be very large before fkgkvc reduces it.
                ulong seed = (ulong)fkgozg.fmodpn(3913);
                // A null ljj throws NullReferenceException when BuildTime is read, and the catch
                // below converts it like any other exception.
                return fkgkvc.Loop(seed, lji, ljj.BuildTime);
            }
            catch (Exception ex)
            {
                var product = ljj;
                // The ?? keeps Trim from ever running on a null reason.
                var reason = ex.Message ?? "";
                // Every exception from the chain leaves as a LicensingException built from ljj and
                // the trimmed message. That includes DivideByZeroException from a zero fetched
                // divisor.
                throw new IronSoftware.Exceptions.LicensingException(product, reason.Trim());
            }
        }
    }

    /// <summary>
    /// A link of the second chain. key and buildTime are never read here, only passed unchanged to
    /// fkgkvd.
    /// </summary>
    internal static class fkgkvc
    {
        /// <summary>
        /// Returns either fkgkvd's result or whether fkgozg.fmodpn(1) is nonzero. It has no message
        /// parameter, so only the bool leaves.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string text = null;
            ulong reduced = pointless_number % (ulong)(long)fkgozg.fmodpn(3914);
            pointless_number = reduced;
            // The ulong converts exactly to decimal for this comparison. A reduced number at or
            // above the fetched bound skips everything below and goes to fkgkvd.
            bool below = pointless_number < new decimal(fkgozg.fmodpn(300));
            if (!below)
                return fkgkvd.Loop(pointless_number, key, buildTime);
            // The XOR is applied only when the remainder modulo one fetched value is below a
            // second. Either way the number continues to the remainder step.
            if (pointless_number % (ulong)(long)fkgozg.fmodpn(3915) < (ulong)(long)fkgozg.fmodpn(342))
                pointless_number ^= (ulong)fkgozg.fmodpn(3916);
            // remainder is used only once, when it is formatted into text in state -175.
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(3917);
            int state = fkgoyw.gvfngo(89);
            int selector = -31;
            while (true)
            {
                // Two-level dispatch: the selector, XORed each pass with fmodpn(675), picks the
                // case, and inside case -176 the state picks the action.
                selector ^= fkgozg.fmodpn(675);
                switch (selector)
                {
                    case -176:
                        if (state == -176)
                        {
                            // If text is still null, concatenation treats it as empty, so the
                            // count is just the suffix length. After state -175 it also includes
                            // the formatted remainder.
                            if (Enumerable.Count(Enumerable.ToArray(text + fkgozf.fmodpk(516244))) >= fkgozg.fmodpn(6))
                                return fkgkvd.Loop(pointless_number, key, buildTime);
                            state = -7;
                        }
                        else if (state == -175)
                        {
                            text = remainder.ToString(fkgozf.fmodpk(516265));
                            state = -6;
                        }
                        else if (state == -174)
                            state = IronXL.Xml.Dml.CT_Camera.ifogww(73);
                        else if (state == -173)
                            return fkgozg.fmodpn(1) != 0;
                        else
                        {
                            selector = -32;
                            continue;
                        }
                        // After a handled state, the state is XORed with fmodpn(709) and the
                        // selector jumps to a helper-fetched value, so the next action comes from
                        // the XORed state.
                        state ^= fkgozg.fmodpn(709);
                        selector = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                        continue;
                    case -175:
                        selector = -29;
                        continue;
                    case -174:
                        // Case -174 restarts both variables from their initial values.
                        state = fkgoyw.gvfngo(89);
                        selector = -31;
                        continue;
                    case -173:
                        // Advances the state the same way as after a handled state, without acting
                        // on it.
                        state ^= fkgozg.fmodpn(709);
                        selector = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                        continue;
                    default:
                        selector = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Next link of the second chain, with the same shape as fkgkvc and its own fetched constants.
    /// It forwards key and buildTime untouched to fkgkve.
    /// </summary>
    internal static class fkgkvd
    {
        internal static bool Loop(ulong pointless_number, string key, DateTime buildTime)
        {
            string text = null;
            ulong reduced = pointless_number % (ulong)(long)fkgozg.fmodpn(3918);
            pointless_number = reduced;
            // Numbers at or above this decimal bound skip the loop and go straight to fkgkve.
            bool below = pointless_number < new decimal(fkgozg.fmodpn(1993));
            if (!below)
                return fkgkve.Loop(pointless_number, key, buildTime);
            // As in fkgkvc, the XOR applies only when the first remainder is below the second
            // fetched value.
            if (pointless_number % (ulong)(long)fkgozg.fmodpn(417) < (ulong)(long)fkgozg.fmodpn(877))
                pointless_number ^= (ulong)fkgozg.fmodpn(3919);
            ulong remainder = pointless_number % (ulong)(long)fkgozg.fmodpn(3920);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(74);
            int selector = 24;
            while (true)
            {
                // The selector is XORed with fmodpn(686) each pass; labels 179 to 182 are the only
                // matches.
                selector ^= fkgozg.fmodpn(686);
                switch (selector)
                {
                    case 179:
                        selector = 29;
                        continue;
                    case 180:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(74);
                        selector = 24;
                        continue;
                    case 181:
                        // In case 181 the state picks the action. -177 is the only return besides
                        // the forward, giving whether fkgozg.fmodpn(1) is nonzero.
                        if (state == -180)
                            state = -4;
                        else if (state == -179)
                        {
                            // A null text counts as empty here, so before state -178 runs only the
                            // suffix length is compared with fmodpn(6).
                            if (Enumerable.Count(Enumerable.ToArray(text + fkgozf.fmodpk(516267))) >= fkgozg.fmodpn(6))
                                return fkgkve.Loop(pointless_number, key, buildTime);
                            state = -1;
                        }
                        else if (state == -178)
                        {
                            text = remainder.ToString(fkgozf.fmodpk(516284));
                            state = IronXL.Xml.Dml.CT_Camera.ifogww(77);
                        }
                        else if (state == -177)
                            return fkgozg.fmodpn(1) != 0;
                        else
                        {
                            selector = fkgozg.fmodpn(47);
                            continue;
                        }
                        // A handled state is XORed with fmodpn(666) before the selector moves to a
                        // fetched value, so repeated visits step through the states.
                        state ^= fkgozg.fmodpn(666);
                        selector = fkgozg.fmodpn(427);
                        continue;
                    case 182:
                        state ^= fkgozg.fmodpn(666);
                        selector = fkgozg.fmodpn(427);
                        continue;
                    default:
                        selector = fkgozg.fmodpn(427);
                        continue;
                }
            }
        }
    }
}
