using TorteNo.Exceptions;
using System;
using System.Linq;
using System.Reflection;

namespace IronXL.Extensions
{
    /// <summary>
    /// First link of a chain of seed-scrambling checks. Each link either returns early or passes
    /// the current seed and key to the next link, so every link's output depends on the seed it was
    /// handed.
    /// </summary>
    internal static class yexnvw
    {
        /// <summary>
        /// The key is never read here; it is only passed along the chain until a later link uses
        /// it.
        /// </summary>
        internal static bool wylidu(ulong seed, string key)
        {
            // Reducing the seed modulo a fixed divisor first bounds it below that divisor, so
            // every later comparison and remainder in this link works on that range.
            seed %= (ulong)yexryu.qobowp(3200);
            // The seed is widened to decimal because the right-hand value is compared as decimal;
            // a ulong converts to decimal exactly, so no precision is lost.
            if ((decimal)seed < yexryu.qobowp(1148))
            {
                // This XOR runs only for seeds whose remainder falls below the threshold. The seed
                // handed to the next link therefore differs by path, even for the same starting
                // value.
                if (seed % (ulong)yexryu.qobowp(3201) < (ulong)yexryu.qobowp(467))
                {
                    // XOR can raise the seed above the bound set by the earlier modulo, so later
                    // links must not assume it is still reduced.
                    seed ^= (ulong)yexryu.qobowp(3202);
                }
                // This remainder is used only for the length test below and never feeds back into
                // the seed.
                ulong remainder = seed % (ulong)yexryu.qobowp(3203);
                // ToArray().Count() is the character count of the formatted remainder plus the
                // suffix. The early return depends only on that length, not on the digits
                // themselves.
                if ((remainder.ToString(yexryt.qobowp(212311)) + yexryt.qobowp(212305)).ToArray().Count() < yexryu.qobowp(4))
                {
                    // The early result comes from a lookup, not a literal, so changing the lookup
                    // table changes what every link returns here.
                    return yexryu.qobowp(1) != 0;
                }
            }
            // The seed passed on is the reduced value, possibly XORed, not the caller's original
            // seed.
            return yexnvx.fkjvdb(seed, key);
        }
    }
    internal static class yexnvx
    {
        /// <summary>
        /// Same shape as the previous link, with its own divisors, thresholds, XOR mask and format
        /// strings. Keep each link's constants paired with its own indexes when editing.
        /// </summary>
        internal static bool fkjvdb(ulong seed, string key)
        {
            seed %= (ulong)yexryu.qobowp(3204);
            if ((decimal)seed < yexryu.qobowp(290))
            {
                if (seed % (ulong)yexryu.qobowp(301) < (ulong)yexryu.qobowp(3205))
                {
                    seed ^= (ulong)yexryu.qobowp(3206);
                }
                ulong remainder = seed % (ulong)yexryu.qobowp(3207);
                if ((remainder.ToString(yexryt.qobowp(212323)) + yexryt.qobowp(212349)).ToArray().Count() < yexryu.qobowp(4))
                {
                    return yexryu.qobowp(1) != 0;
                }
            }
            return yexnvy.vfsyjq(seed, key);
        }
    }
    internal static class yexnvy
    {
        /// <summary>
        /// Same pattern again. The order of links matters because each one reduces the seed by a
        /// different divisor before handing it on.
        /// </summary>
        internal static bool vfsyjq(ulong seed, string key)
        {
            seed %= (ulong)yexryu.qobowp(3208);
            if ((decimal)seed < yexryu.qobowp(40))
            {
                if (seed % (ulong)yexryu.qobowp(731) < (ulong)yexryu.qobowp(469))
                {
                    seed ^= (ulong)yexryu.qobowp(3209);
                }
                ulong remainder = seed % (ulong)yexryu.qobowp(3210);
                if ((remainder.ToString(yexryt.qobowp(212238)) + yexryt.qobowp(212232)).ToArray().Count() < yexryu.qobowp(4))
                {
                    return yexryu.qobowp(1) != 0;
                }
            }
            return yexnvz.gsnssl(seed, key);
        }
    }
    internal static class yexnvz
    {
        internal static bool gsnssl(ulong seed, string key)
        {
            seed %= (ulong)yexryu.qobowp(3211);
            if ((decimal)seed < yexryu.qobowp(298))
            {
                if (seed % (ulong)yexryu.qobowp(743) < (ulong)yexryu.qobowp(1470))
                {
                    seed ^= (ulong)yexryu.qobowp(3212);
                }
                ulong remainder = seed % (ulong)yexryu.qobowp(3213);
                if ((remainder.ToString(yexryt.qobowp(212245)) + yexryt.qobowp(212247)).ToArray().Count() < yexryu.qobowp(4))
                {
                    return yexryu.qobowp(1) != 0;
                }
            }
            return yexnwa.vaeymg(seed, key);
        }
    }
    internal static class yexnwa
    {
        internal static bool vaeymg(ulong seed, string key)
        {
            seed %= (ulong)yexryu.qobowp(3214);
            if ((decimal)seed < yexryu.qobowp(462))
            {
                if (seed % (ulong)yexryu.qobowp(1190) < (ulong)yexryu.qobowp(337))
                {
                    seed ^= (ulong)yexryu.qobowp(3215);
                }
                ulong remainder = seed % (ulong)yexryu.qobowp(3216);
                if ((remainder.ToString(yexryt.qobowp(212256)) + yexryt.qobowp(212258)).ToArray().Count() < yexryu.qobowp(4))
                {
                    return yexryu.qobowp(1) != 0;
                }
            }
            return yexnwb.dqqipe(seed, key);
        }
    }
    internal static class yexnwb
    {
        internal static bool dqqipe(ulong seed, string key)
        {
            seed %= (ulong)yexryu.qobowp(3217);
            if ((decimal)seed < yexryu.qobowp(11))
            {
                if (seed % (ulong)yexryu.qobowp(733) < (ulong)yexryu.qobowp(3218))
                {
                    seed ^= (ulong)yexryu.qobowp(3219);
                }
                ulong remainder = seed % (ulong)yexryu.qobowp(3220);
                if ((remainder.ToString(yexryt.qobowp(212173)) + yexryt.qobowp(212175)).ToArray().Count() < yexryu.qobowp(4))
                {
                    return yexryu.qobowp(1) != 0;
                }
            }
            return yexnwc.dmmcfs(seed, key);
        }
    }
    internal static class yexnwc
    {
        /// <summary>
        /// Static flag shared by every call in the process. Once it is set true, it is never reset
        /// in this class, so later calls always take the early branch below.
        /// </summary>
        internal static bool jlacnk;

        /// <summary>
        /// Last link of the seed-only chain. From here control passes to a check that takes only
        /// the key.
        /// </summary>
        internal static bool dmmcfs(ulong seed, string key)
        {
            // This adds the current millisecond, 0 to 999. The long cast and back wraps around
            // instead of throwing, so a seed near ulong.MaxValue wraps to a small value, for
            // example MaxValue + 5 becomes 4. This makes the rest of the call vary between runs.
            seed = (ulong)((long)seed + DateTime.Now.Millisecond);
            // The text starts with the plain decimal form of the seed and is followed by formatted
            // key and hash content, so it is longer than the seed's own formatting unless that
            // format adds the same content.
            string text = seed.ToString() + string.Format(yexryt.qobowp(212184), (object)key, (object)seed.GetHashCode());
            // The comparison runs only while the flag is false, so an earlier true result is kept
            // across calls and threads.
            if (!jlacnk)
            {
                // The static field is written without locking. Concurrent callers can both compute
                // it, but they only ever move it from false to true.
                jlacnk = text == seed.ToString(yexryt.qobowp(212202));
            }
            if (jlacnk)
            {
                // The formatted string is not stored or returned. Its only effect is the hashing
                // and formatting work done inside the call.
                string.Format(yexryt.qobowp(212196), (object)seed.GetHashCode());
                // While the flag is set, this path returns the lookup result and skips the key
                // check entirely.
                return yexryu.qobowp(0) != 0;
            }
            // The key check receives only the key. The seed, including the millisecond offset,
            // stops here.
            return yexnyw.znw(key);
        }
    }
    /// <summary>
    /// Entry wrapper for the assembly-aware chain. Any exception from the chain becomes a licensing
    /// error carrying the message text gathered so far.
    /// </summary>
    internal static class yexnwd
    {
        /// <summary>
        /// The message is an out parameter, so it is always assigned before the method returns
        /// normally.
        /// </summary>
        public static bool xvhgdu(string key, string name, System.Reflection.Assembly assembly, out string message)
        {
            // Assigning an empty string first keeps the catch block's concatenation from starting
            // from an unassigned value.
            message = "";
            try
            {
                // The chain starts from a fixed lookup seed rather than a caller value, so the
                // same inputs always enter the chain the same way.
                return yexnwe.iqltxz((ulong)yexryu.qobowp(3221), key, name, assembly, out message);
            }
            catch (Exception e)
            {
                // Because the message is passed by reference as out, any text the chain wrote
                // before throwing is already visible here and is prefixed to the exception text.
                // Trim removes edge whitespace when either part is empty.
                LicensingException.Throw((message + yexryt.qobowp(212195) + e.Message).Trim());
                // This throw follows a call that is expected to raise the licensing error itself.
                // It also satisfies the compiler's requirement that every path returns or throws.
                throw new Exception(yexryt.qobowp(212220));
            }
        }
    }
    /// <summary>
    /// Each assembly-aware link runs two state machines. The first sets the outcome: 1 runs the
    /// length check, 2 goes straight to the next link. The second loop may return early.
    /// </summary>
    internal static class yexnwf
    {
        internal static bool ualsdo(ulong seed, string key, string name, System.Reflection.Assembly assembly, out string message)
        {
            // The check variable is read only after the step that hashes the remainder has set it.
            // The default is just there to satisfy definite assignment.
            int check = default(int);
            message = null;
            // Reducing the seed first bounds the comparisons in the selector cases, except after
            // the XOR case, which can leave the range.
            seed %= (ulong)yexryu.qobowp(3227);
            int outcome = 0;
            int selector = yexryu.qobowp(29);
            int state = yexryu.qobowp(33);
            // The loop ends only when a case sets the outcome to a non-zero value. Every other
            // branch rewrites the state and selector, so changing one XOR mask or case label
            // without the others can make it spin forever.
            while (outcome == 0)
            {
                // The state is XORed on every pass before the switch. Values assigned to the state
                // are therefore pre-masked, not the case numbers themselves.
                state ^= yexryu.qobowp(323);
                switch (state - 91)
                {
                    case 0:
                        selector = yexryu.qobowp(29);
                        state = yexryu.qobowp(33);
                        break;
                    case 1:
                        // The inner switch on the selector is what actually decides the outcome.
                        // The outer cases only reset or re-mask the selector and route back here.
                        switch (selector)
                        {
                            case 82:
                                // When the remainder is at or above the threshold, the seed is
                                // left unchanged and the length check runs. Otherwise the selector
                                // moves on to another case.
                                if (seed % (ulong)yexryu.qobowp(3229) >= (ulong)yexryu.qobowp(29))
                                {
                                    outcome = 1;
                                    break;
                                }
                                selector = 8 ^ yexryu.qobowp(350);
                                state = yexryu.qobowp(13);
                                break;
                            case 83:
                                selector = 14 ^ yexryu.qobowp(350);
                                state = yexryu.qobowp(13);
                                break;
                            case 84:
                                // Seeds at or above this bound skip the length check and go
                                // straight to the next link with outcome 2.
                                if (seed >= (ulong)yexryu.qobowp(3228))
                                {
                                    outcome = 2;
                                    break;
                                }
                                selector = 15 ^ yexryu.qobowp(350);
                                state = yexryu.qobowp(13);
                                break;
                            case 85:
                                // This is the only selector case that changes the seed. The next
                                // link therefore sees the XORed value on this path.
                                seed ^= (ulong)yexryu.qobowp(3230);
                                outcome = 1;
                                break;
                            default:
                                state = 11;
                                break;
                        }
                        break;
                    case 2:
                        state = 13;
                        break;
                    case 3:
                        selector ^= yexryu.qobowp(350);
                        state = yexryu.qobowp(13);
                        break;
                    default:
                        state = yexryu.qobowp(13);
                        break;
                }
            }
            // Only outcome 1 enters the second loop. Outcome 2 falls through unchanged to the
            // hand-off below.
            if (outcome == 1)
            {
                ulong remainder = seed % (ulong)yexryu.qobowp(2924);
                // The starting step comes from a helper and is XORed each pass like the state
                // above, so the order of visits is fixed by those values, not by the case order in
                // the code.
                int step = yexnen.naiakq(26);
                while (outcome == 1)
                {
                    step ^= yexryu.qobowp(323);
                    switch (step)
                    {
                        case -93:
                            step = -13;
                            break;
                        case -92:
                            // The message records the current seed. Later links overwrite it,
                            // because each one sets it to null on entry.
                            message = string.Format(yexryt.qobowp(212114), (object)seed);
                            step = -9;
                            break;
                        case -91:
                            // Hashing the formatted remainder gives a value whose text length,
                            // including any minus sign, drives the test below.
                            check = remainder.ToString(yexryt.qobowp(212157)).GetHashCode();
                            step = yexqlg.jxxmbz(52);
                            break;
                        case -90:
                            // A short hash text sends the steps on toward the early return. A
                            // longer one ends this link with outcome 2 and moves on.
                            if ((check.ToString() + yexryt.qobowp(212159)).ToArray().Count() < yexryu.qobowp(4))
                            {
                                step = -12;
                                break;
                            }
                            outcome = 2;
                            break;
                        case -89:
                            // The early return leaves the message as last formatted in this link.
                            return yexryu.qobowp(1) != 0;
                        default:
                            step = yexnen.naiakq(26);
                            break;
                    }
                }
            }
            // The next link receives the possibly XORed seed. Its own opening modulo reduces it
            // again.
            return yexnwg.fuvuom(seed, key, name, assembly, out message);
        }
    }
    internal static class yexnwg
    {
        /// <summary>
        /// Same two-phase structure with its own masks. Here the outer switch handles the selector
        /// when the state minus the offset is zero, not one, so case positions do not line up
        /// between links.
        /// </summary>
        internal static bool fuvuom(ulong seed, string key, string name, System.Reflection.Assembly assembly, out string message)
        {
            int check = default(int);
            message = null;
            seed %= (ulong)yexryu.qobowp(3231);
            int outcome = 0;
            int selector = yexryu.qobowp(9);
            // A literal start state is XORed on the first pass like the rest, so it must stay
            // paired with this link's mask.
            int state = 18;
            while (outcome == 0)
            {
                state ^= yexryu.qobowp(316);
                switch (state - 89)
                {
                    case 0:
                        switch (selector - 92)
                        {
                            case 0:
                                if (seed % (ulong)yexryu.qobowp(3233) >= (ulong)yexryu.qobowp(8))
                                {
                                    outcome = 1;
                                    break;
                                }
                                selector = yexryu.qobowp(8) ^ yexryu.qobowp(324);
                                state = yexryu.qobowp(633);
                                break;
                            case 1:
                                selector = 5 ^ yexryu.qobowp(324);
                                state = yexryu.qobowp(633);
                                break;
                            case 2:
                                if (seed >= (ulong)yexryu.qobowp(3232))
                                {
                                    outcome = 2;
                                    break;
                                }
                                selector = 4 ^ yexryu.qobowp(324);
                                state = yexryu.qobowp(633);
                                break;
                            case 3:
                                seed ^= (ulong)yexryu.qobowp(3234);
                                outcome = 1;
                                break;
                            default:
                                state = 20;
                                break;
                        }
                        break;
                    case 1:
                        selector = yexryu.qobowp(9);
                        state = 18;
                        break;
                    case 2:
                        state = yexryu.qobowp(39);
                        break;
                    case 3:
                        selector ^= yexryu.qobowp(324);
                        state = yexryu.qobowp(633);
                        break;
                    default:
                        state = yexryu.qobowp(633);
                        break;
                }
            }
            if (outcome == 1)
            {
                ulong remainder = seed % (ulong)yexryu.qobowp(3235);
                int step = yexqlg.jxxmbz(51);
                while (outcome == 1)
                {
                    step ^= yexryu.qobowp(453);
                    switch (step)
                    {
                        case -87:
                            message = string.Format(yexryt.qobowp(212148), (object)seed);
                            step = -10;
                            break;
                        case -86:
                            check = remainder.ToString(yexryt.qobowp(212036)).GetHashCode();
                            step = yexqlg.jxxmbz(62);
                            break;
                        case -85:
                            step = -16;
                            break;
                        case -84:
                            if ((check.ToString() + yexryt.qobowp(212038)).ToArray().Count() < yexryu.qobowp(4))
                            {
                                step = -14;
                                break;
                            }
                            outcome = 2;
                            break;
                        case -83:
                            return yexryu.qobowp(1) != 0;
                        default:
                            step = yexqlg.jxxmbz(51);
                            break;
                    }
                }
            }
            return yexnwh.ambvjw(seed, key, name, assembly, out message);
        }
    }
    internal static class yexnwi
    {
        /// <summary>
        /// Same structure. The selector cases are in a different order, but the rule still holds:
        /// the XOR case alone changes the seed, and the bound case alone yields outcome 2.
        /// </summary>
        internal static bool hugoeg(ulong seed, string key, string name, System.Reflection.Assembly assembly, out string message)
        {
            int check = default(int);
            message = null;
            seed %= (ulong)yexryu.qobowp(3241);
            int outcome = 0;
            int selector = yexryu.qobowp(28);
            int state = yexryu.qobowp(4);
            while (outcome == 0)
            {
                state ^= yexryu.qobowp(324);
                switch (state - 88)
                {
                    case 0:
                        selector = yexryu.qobowp(28);
                        state = yexryu.qobowp(4);
                        break;
                    case 1:
                        switch (selector)
                        {
                            case 79:
                                if (seed % (ulong)yexryu.qobowp(3238) >= (ulong)yexryu.qobowp(9))
                                {
                                    outcome = 1;
                                    break;
                                }
                                selector = 9 ^ yexryu.qobowp(453);
                                state = yexryu.qobowp(0);
                                break;
                            case 80:
                                if (seed >= (ulong)yexryu.qobowp(3242))
                                {
                                    outcome = 2;
                                    break;
                                }
                                selector = 20 ^ yexryu.qobowp(453);
                                state = yexryu.qobowp(0);
                                break;
                            case 81:
                                selector = 10 ^ yexryu.qobowp(453);
                                state = yexryu.qobowp(0);
                                break;
                            case 82:
                                seed ^= (ulong)yexryu.qobowp(3243);
                                outcome = 1;
                                break;
                            default:
                                state = 0;
                                break;
                        }
                        break;
                    case 2:
                        state = 2;
                        break;
                    case 3:
                        selector ^= yexryu.qobowp(453);
                        state = yexryu.qobowp(0);
                        break;
                    default:
                        state = yexryu.qobowp(0);
                        break;
                }
            }
            if (outcome == 1)
            {
                ulong remainder = seed % (ulong)yexryu.qobowp(3244);
                int step = yexppd.lohlqu(79);
                while (outcome == 1)
                {
                    step ^= yexryu.qobowp(337);
                    switch (step)
                    {
                        case -93:
                            check = remainder.ToString(yexryt.qobowp(212070)).GetHashCode();
                            step = -23;
                            break;
                        case -92:
                            step = -21;
                            break;
                        case -91:
                            message = string.Format(yexryt.qobowp(212064), (object)seed);
                            // The next step comes from a helper in another namespace. Its value
                            // must XOR with this loop's mask to reach one of the listed cases, or
                            // the default restarts the sequence.
                            step = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(40);
                            break;
                        case -90:
                            if ((check.ToString() + yexryt.qobowp(212083)).ToArray().Count() < yexryu.qobowp(4))
                            {
                                step = -22;
                                break;
                            }
                            outcome = 2;
                            break;
                        case -89:
                            return yexryu.qobowp(1) != 0;
                        default:
                            step = yexppd.lohlqu(79);
                            break;
                    }
                }
            }
            return yexnwj.frxijr(seed, key, name, assembly, out message);
        }
    }
    internal static class yexnwk
    {
        /// <summary>
        /// This link uses negative case labels and adds the offset instead of subtracting it, so
        /// the state values are negative when XORed.
        /// </summary>
        internal static bool hrpsar(ulong seed, string key, string name, System.Reflection.Assembly assembly, out string message)
        {
            int check = default(int);
            message = null;
            seed %= (ulong)yexryu.qobowp(3250);
            int outcome = 0;
            int selector = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(53);
            int state = -10;
            while (outcome == 0)
            {
                state ^= yexryu.qobowp(450);
                switch (state + 89)
                {
                    case 0:
                        selector = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(53);
                        state = -10;
                        break;
                    case 1:
                        switch (selector)
                        {
                            case -89:
                                if (seed >= (ulong)yexryu.qobowp(3251))
                                {
                                    outcome = 2;
                                    break;
                                }
                                // A negative literal XORed with a mask still has to map back onto
                                // one of the negative selector labels above.
                                selector = -4 ^ yexryu.qobowp(1726);
                                state = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(39);
                                break;
                            case -88:
                                if (seed % (ulong)yexryu.qobowp(3252) >= (ulong)yexryu.qobowp(2))
                                {
                                    outcome = 1;
                                    break;
                                }
                                selector = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(41) ^ yexryu.qobowp(1726);
                                state = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(39);
                                break;
                            case -87:
                                selector = -3 ^ yexryu.qobowp(1726);
                                state = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(39);
                                break;
                            case -86:
                                seed ^= (ulong)yexryu.qobowp(3253);
                                outcome = 1;
                                break;
                            default:
                                state = -5;
                                break;
                        }
                        break;
                    case 2:
                        state = yexnen.naiakq(26);
                        break;
                    case 3:
                        selector ^= yexryu.qobowp(1726);
                        state = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(39);
                        break;
                    default:
                        state = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(39);
                        break;
                }
            }
            if (outcome == 1)
            {
                ulong remainder = seed % (ulong)yexryu.qobowp(3254);
                int step = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(40);
                while (outcome == 1)
                {
                    step ^= yexryu.qobowp(453);
                    switch (step)
                    {
                        case -78:
                            message = string.Format(yexryt.qobowp(211986), (object)seed);
                            step = -19;
                            break;
                        case -77:
                            check = remainder.ToString(yexryt.qobowp(212029)).GetHashCode();
                            step = -18;
                            break;
                        case -76:
                            step = -17;
                            break;
                        case -75:
                            if ((check.ToString() + yexryt.qobowp(212031)).ToArray().Count() < yexryu.qobowp(4))
                            {
                                step = -23;
                                break;
                            }
                            outcome = 2;
                            break;
                        case -74:
                            return yexryu.qobowp(1) != 0;
                        default:
                            step = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(40);
                            break;
                    }
                }
            }
            return yexnwl.gqglqh(seed, key, name, assembly, out message);
        }
    }
    internal static class yexnwm
    {
        /// <summary>
        /// Here the inner selector switch sits under the outer case 2. Case 1 only re-routes, which
        /// adds one more pass before the selector is examined.
        /// </summary>
        internal static bool ciajqj(ulong seed, string key, string name, System.Reflection.Assembly assembly, out string message)
        {
            int check = default(int);
            message = null;
            seed %= (ulong)yexryu.qobowp(2182);
            int outcome = 0;
            int selector = yexryu.qobowp(33);
            int state = -6;
            while (outcome == 0)
            {
                state ^= yexryu.qobowp(326);
                switch (state + 90)
                {
                    case 0:
                        selector = yexryu.qobowp(33);
                        state = -6;
                        break;
                    case 1:
                        state = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(39);
                        break;
                    case 2:
                        switch (selector)
                        {
                            case 90:
                                if (seed % (ulong)yexryu.qobowp(1131) >= (ulong)yexryu.qobowp(29))
                                {
                                    outcome = 1;
                                    break;
                                }
                                selector = 8 ^ yexryu.qobowp(328);
                                state = yexnen.naiakq(19);
                                break;
                            case 91:
                                if (seed >= (ulong)yexryu.qobowp(3259))
                                {
                                    outcome = 2;
                                    break;
                                }
                                selector = yexryu.qobowp(34) ^ yexryu.qobowp(328);
                                state = yexnen.naiakq(19);
                                break;
                            case 92:
                                selector = 9 ^ yexryu.qobowp(328);
                                state = yexnen.naiakq(19);
                                break;
                            case 93:
                                seed ^= (ulong)yexryu.qobowp(3260);
                                outcome = 1;
                                break;
                            default:
                                state = -11;
                                break;
                        }
                        break;
                    case 3:
                        selector ^= yexryu.qobowp(328);
                        state = yexnen.naiakq(19);
                        break;
                    default:
                        state = yexnen.naiakq(19);
                        break;
                }
            }
            if (outcome == 1)
            {
                ulong remainder = seed % (ulong)yexryu.qobowp(3261);
                int step = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(60);
                while (outcome == 1)
                {
                    step ^= yexryu.qobowp(450);
                    switch (step)
                    {
                        case -78:
                            step = -18;
                            break;
                        case -77:
                            message = string.Format(yexryt.qobowp(209886), (object)seed);
                            step = yexnen.naiakq(29);
                            break;
                        case -76:
                            // This case can be reached before the one that sets the check,
                            // depending on the step order. In that case it tests the text length
                            // of the default zero.
                            if ((check.ToString() + yexryt.qobowp(209902)).ToArray().Count() < yexryu.qobowp(4))
                            {
                                step = -17;
                                break;
                            }
                            outcome = 2;
                            break;
                        case -75:
                            check = remainder.ToString(yexryt.qobowp(209895)).GetHashCode();
                            step = -24;
                            break;
                        case -74:
                            return yexryu.qobowp(1) != 0;
                        default:
                            step = IronXL.Xml.Dml.Chart.CT_AxisUnit.mhcvyj(60);
                            break;
                    }
                }
            }
            return yexnwn.bjpfxd(seed, key, name, assembly, out message);
        }
    }
    internal static class yexnwn
    {
        /// <summary>
        /// Same structure, with a positive step range in the second loop. The literal 58 assigned
        /// as a step must XOR with this link's mask to reach a listed case or fall to the default.
        /// </summary>
        internal static bool bjpfxd(ulong seed, string key, string name, System.Reflection.Assembly assembly, out string message)
        {
            int check = default(int);
            message = null;
            seed %= (ulong)yexryu.qobowp(3262);
            int outcome = 0;
            int selector = yexryu.qobowp(26);
            int state = 13;
            while (outcome == 0)
            {
                state ^= yexryu.qobowp(453);
                switch (state - 83)
                {
                    case 0:
                        switch (selector - 78)
                        {
                            case 0:
                                if (seed % (ulong)yexryu.qobowp(3047) >= (ulong)yexryu.qobowp(4))
                                {
                                    outcome = 1;
                                    break;
                                }
                                selector = 11 ^ yexryu.qobowp(2944);
                                state = yexryu.qobowp(12);
                                break;
                            case 1:
                                selector = yexryu.qobowp(39) ^ yexryu.qobowp(2944);
                                state = yexryu.qobowp(12);
                                break;
                            case 2:
                                if (seed >= (ulong)yexryu.qobowp(3263))
                                {
                                    outcome = 2;
                                    break;
                                }
                                selector = 20 ^ yexryu.qobowp(2944);
                                state = yexryu.qobowp(12);
                                break;
                            case 3:
                                seed ^= (ulong)yexryu.qobowp(3264);
                                outcome = 1;
                                break;
                            default:
                                state = 14;
                                break;
                        }
                        break;
                    case 1:
                        state = 15;
                        break;
                    case 2:
                        selector = yexryu.qobowp(26);
                        state = 13;
                        break;
                    case 3:
                        selector ^= yexryu.qobowp(2944);
                        state = yexryu.qobowp(12);
                        break;
                    default:
                        state = yexryu.qobowp(12);
                        break;
                }
            }
            if (outcome == 1)
            {
                ulong remainder = seed % (ulong)yexryu.qobowp(3265);
                int step = yexryu.qobowp(5);
                while (outcome == 1)
                {
                    step ^= yexryu.qobowp(2944);
                    switch (step)
                    {
                        case 92:
                            step = 6;
                            break;
                        case 93:
                            if ((check.ToString() + yexryt.qobowp(209889)).ToArray().Count() < yexryu.qobowp(4))
                            {
                                step = 5;
                                break;
                            }
                            outcome = 2;
                            break;
                        case 94:
                            check = remainder.ToString(yexryt.qobowp(209918)).GetHashCode();
                            step = yexryu.qobowp(8);
                            break;
                        case 95:
                            message = string.Format(yexryt.qobowp(209912), (object)seed);
                            step = 58;
                            break;
                        case 96:
                            return yexryu.qobowp(1) != 0;
                        default:
                            step = yexryu.qobowp(5);
                            break;
                    }
                }
            }
            return yexnwo.fommls(seed, key, name, assembly, out message);
        }
    }
    internal static class yexnwq
    {
        /// <summary>
        /// Last link shown. It follows the same rules: reduce the seed, pick outcome 1 or 2 through
        /// the selector, then either return early from the length test or pass on.
        /// </summary>
        internal static bool aqxgaz(ulong seed, string key, string name, System.Reflection.Assembly assembly, out string message)
        {
            int check = default(int);
            message = null;
            seed %= (ulong)yexryu.qobowp(3275);
            int outcome = 0;
            int selector = yexryu.qobowp(34);
            int state = 3;
            while (outcome == 0)
            {
                state ^= yexryu.qobowp(325);
                switch (state - 78)
                {
                    case 0:
                        selector = yexryu.qobowp(34);
                        state = 3;
                        break;
                    case 1:
                        state = yexryu.qobowp(731);
                        break;
                    case 2:
                        switch (selector)
                        {
                            case 85:
                                selector = 13 ^ yexryu.qobowp(324);
                                state = yexryu.qobowp(3);
                                break;
                            case 86:
                                if (seed % (ulong)yexryu.qobowp(13) >= (ulong)yexryu.qobowp(28))
                                {
                                    outcome = 1;
                                    break;
                                }
                                selector = 0 ^ yexryu.qobowp(324);
                                state = yexryu.qobowp(3);
                                break;
                            case 87:
                                if (seed >= (ulong)yexryu.qobowp(3276))
                                {
                                    outcome = 2;
                                    break;
                                }
                                selector = yexryu.qobowp(33) ^ yexryu.qobowp(324);
                                state = yexryu.qobowp(3);
                                break;
                            case 88:
                                seed ^= (ulong)yexryu.qobowp(3277);
                                outcome = 1;
                                break;
                            default:
                                state = 28;
                                break;
                        }
                        break;
                    case 3:
                        selector ^= yexryu.qobowp(324);
                        state = yexryu.qobowp(3);
                        break;
                    default:
                        state = yexryu.qobowp(3);
                        break;
                }
            }
            if (outcome == 1)
            {
                ulong remainder = seed % (ulong)yexryu.qobowp(3126);
                int step = yexnen.naiakq(32);
                while (outcome == 1)
                {
                    step ^= yexryu.qobowp(350);
                    switch (step)
                    {
                        case -89:
                            check = remainder.ToString(yexryt.qobowp(209846)).GetHashCode();
                            step = -12;
                            break;
                        case -88:
                            message = string.Format(yexryt.qobowp(209840), (object)seed);
                            step = -10;
                            break;
                        case -87:
                            if ((check.ToString() + yexryt.qobowp(209731)).ToArray().Count() < yexryu.qobowp(4))
                            {
                                step = -11;
                                break;
                            }
                            outcome = 2;
                            break;
                        case -86:
                            step = yexqlg.jxxmbz(62);
                            break;
                        case -85:
                            return yexryu.qobowp(1) != 0;
                        default:
                            step = yexnen.naiakq(32);
                            break;
                    }
                }
            }
            return yexnwr.jwpkhi(seed, key, name, assembly, out message);
        }
    }
}
