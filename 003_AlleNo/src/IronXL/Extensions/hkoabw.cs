/*
 * Runs chains of static generic steps over a numeric seed and a key string; each step reduces the
 * seed by a modulus, may mix it with an XOR, tests the length of a formatted hash, and then either
 * returns a fixed result or hands the seed to the next class. The first chain runs from hkoabw to
 * hkoaca and takes only a seed and a key. hkoaca adds the current millisecond, keeps a static flag
 * for each type argument, and otherwise delegates to hkoaeu.fanytv. The public hkoacb.ffcwiy
 * starts a second kind of chain at hkoacc.xjptfy, which also carries a name, an assembly and an
 * out message, and each step of it picks an outcome through loop-driven state machines. Exceptions
 * from that chain are rethrown through LicensingException with the message text gathered so far.
 */
using System;
using System.Linq;

namespace IronXL.Extensions
{
    /// <summary>
    /// Used to authenticate valid and invalid IronXL Excel licenses.
    /// </summary>
    internal static class hkoabw<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Authenticate against valid and invalid IronXL license keys.
        /// </summary>
        internal static bool wceoiy(ulong seed, string key)
        {
            // The seed is reduced first, so the comparisons, the XOR and the value handed to the
            // next step all work on the remainder rather than on the caller's value.
            seed %= (ulong)hkocwy.eudxrm(2866);

            // The cast to decimal gives the unsigned seed and the signed integer a common type
            // that holds both exactly, since C# has no built-in comparison between ulong and int;
            // when the test fails, the whole block is skipped and the seed goes on without an XOR.
            if ((decimal)seed < hkocwy.eudxrm(173))
            {
                // The seed is mixed only when this second remainder is below its bound; otherwise
                // it moves on exactly as reduced.
                if (seed % (ulong)hkocwy.eudxrm(175) < (ulong)hkocwy.eudxrm(2867))
                {
                    seed ^= (ulong)hkocwy.eudxrm(2868);
                }

                // hash is used only to build the string whose length is tested, and it never
                // changes seed.
                var hash = seed % (ulong)hkocwy.eudxrm(2869);

                // Counting the characters of the array built from the string equals the string's
                // length, so this tests whether the formatted hash plus its suffix is shorter than
                // a fixed count; a short string ends the chain at this step.
                if (Enumerable.Count(Enumerable.ToArray(hash.ToString(hkocxb.eudxrw("", 58359)) + hkocxb.eudxrw("", 62062))) < hkocwy.eudxrm(4))
                {
                    // The result is a nonzero test on a fixed value, so it depends on neither the
                    // seed nor the key.
                    return hkocwy.eudxrm(1) != 0;
                }
            }

            // A seed that fails either test goes to the next step with its current value, XORed or
            // not, and with the key unchanged.
            return hkoabx<a>.tmnwyu(seed, key);
        }
    }

    internal static class hkoabx<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Follows the same sequence as hkoabw.wceoiy with its own modulus, thresholds, XOR value
        /// and format strings, so a seed that ends one step can end or pass another step
        /// differently.
        /// </summary>
        internal static bool tmnwyu(ulong seed, string key)
        {
            // This modulus applies to the value already reduced and possibly XORed by the previous
            // step, so a change to any earlier constant shifts every later one.
            seed %= (ulong)hkocwy.eudxrm(2870);

            if ((decimal)seed < hkocwy.eudxrm(85))
            {
                if (seed % (ulong)hkocwy.eudxrm(2871) < (ulong)hkocwy.eudxrm(1740))
                {
                    seed ^= (ulong)hkocwy.eudxrm(2872);
                }

                var hash = seed % (ulong)hkocwy.eudxrm(2873);

                // As in the previous step, a short formatted hash returns here, and any longer one
                // lets the seed continue.
                if (Enumerable.Count(Enumerable.ToArray(hash.ToString(hkocxb.eudxrw("", 58205)) + hkocxb.eudxrw("", 61606))) < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }

            // Forwards the seed as it stands after this step's optional XOR.
            return hkoaby<a>.qkpkec(seed, key);
        }
    }

    internal static class hkoaby<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Third step of the first chain, built the same way; only the fixed values it looks up
        /// differ.
        /// </summary>
        internal static bool qkpkec(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(2874);

            if ((decimal)seed < hkocwy.eudxrm(58))
            {
                if (seed % (ulong)hkocwy.eudxrm(2875) < (ulong)hkocwy.eudxrm(2876))
                {
                    seed ^= (ulong)hkocwy.eudxrm(2877);
                }

                var hash = seed % (ulong)hkocwy.eudxrm(2878);

                if (Enumerable.Count(Enumerable.ToArray(hash.ToString(hkocxb.eudxrw("", 61084)) + hkocxb.eudxrw("", 62841))) < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }

            // Passes on to hkoabz, the last step before hkoaca, where the seed is no longer
            // reduced by a modulus.
            return hkoabz<a>.xbeptm(seed, key);
        }
    }

    internal static class hkoabz<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Fourth step with the same shape; its result either ends the chain or hands the seed to
        /// hkoaca.ssuhux.
        /// </summary>
        internal static bool xbeptm(ulong seed, string key)
        {
            seed %= (ulong)hkocwy.eudxrm(875);

            if ((decimal)seed < hkocwy.eudxrm(105))
            {
                if (seed % (ulong)hkocwy.eudxrm(2879) < (ulong)hkocwy.eudxrm(2880))
                {
                    seed ^= (ulong)hkocwy.eudxrm(2881);
                }

                var hash = seed % (ulong)hkocwy.eudxrm(2882);

                if (Enumerable.Count(Enumerable.ToArray(hash.ToString(hkocxb.eudxrw("", 60703)) + hkocxb.eudxrw("", 62907))) < hkocwy.eudxrm(4))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }

            // Unlike the earlier steps, the next call adds clock-dependent input, so identical
            // arguments can take different paths from here on.
            return hkoaca<a>.ssuhux(seed, key);
        }
    }

    internal static class hkoaca<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Static, so the flag lasts across calls. Because the class is generic, each distinct type
        /// argument has its own copy. Nothing shown resets it after it becomes true.
        /// </summary>
        internal static bool iebfuf;

        internal static bool ssuhux(ulong seed, string key)
        {
            // Adds the millisecond part of the local clock, 0 to 999, so the value changes from
            // call to call; for example, a seed of 5 read at 250 ms becomes 255.
            seed = (ulong)((long)seed + DateTime.Now.Millisecond);
            // The string starts with the decimal form of the adjusted seed and goes on with a
            // formatted part that takes the key and the seed's hash code, so it depends on both
            // inputs.
            string hash = seed.ToString() + string.Format(hkocxb.eudxrw("", 62828), key, seed.GetHashCode());

            // The comparison runs only while the flag is false; after one success, later calls for
            // the same type argument skip it and take the true-flag path.
            if (!hkoaca<a>.iebfuf)
            {
                hkoaca<a>.iebfuf = hash == seed.ToString(hkocxb.eudxrw("", 62191));
            }

            if (!hkoaca<a>.iebfuf)
            {
                // While the flag is false, the result comes from hkoaeu.fanytv, which receives
                // only the key; the seed goes no further.
                return hkoaeu<a>.fanytv(key);
            }

            // The formatted string is discarded, so this line affects nothing except through an
            // exception that string.Format may throw.
            string.Format(hkocxb.eudxrw("", 63168), seed.GetHashCode());
            // Reached only when the flag is true; the result is a fixed test that ignores the seed
            // and the key.
            return hkocwy.eudxrm(0) != 0;
        }
    }

    internal static class hkoacb<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Provide IronXL Excel license key to authenticate against, using a C# assembly
        /// </summary>
        /// <returns>bool - is the license authenticated?</returns>
        public static bool ffcwiy(string name, string key, System.Reflection.Assembly assembly, out string message)
        {
            // It is set before the try so that the catch can read it. Because message is an out
            // parameter passed straight on as out, the callee writes into this same variable, and
            // the catch sees whatever text was stored before the failure.
            message = "";

            try
            {
                // The seed comes from a fixed index rather than from the caller, so the route
                // through the chain depends only on that value and on what the later steps do with
                // name, key and assembly.
                return hkoacc<a>.xjptfy((ulong)hkocwy.eudxrm(2883), name, key, assembly, out message);
            }
            catch (Exception exception)
            {
                // Joins the collected message, a separator and the exception text, then trims
                // whitespace from the ends, so an empty message does not leave leading padding.
                TorteNo.Exceptions.LicensingException.Throw((message + hkocxb.eudxrw("", 62889) + exception.Message).Trim());
                // Reached only if the previous call returns normally; it keeps the method from
                // ending without a value, which C# forbids for a non-void method.
                throw new Exception(hkocxb.eudxrw("", 61772));
            }
        }
    }

    internal static class hkoacc<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Works in two phases. A loop first sets outcome to 1, 2 or 3. Outcome 3 forwards at once,
        /// outcome 2 XORs the seed, and outcome 1 leaves the seed as it is. A second loop then
        /// formats a hash and either returns a fixed result or forwards to hkoacd.vwibyd.
        /// </summary>
        internal static bool xjptfy(ulong seed, string name, string key, System.Reflection.Assembly assembly, out string message)
        {
            // An out parameter must be set on every path; starting empty means a caller gets empty
            // text unless a later state or the callee writes some.
            message = "";
            // Stays 0 until the state that formats the hash runs.
            int hashCode = 0;
            seed %= (ulong)hkocwy.eudxrm(2884);

            // branch selects the decision inside the dispatcher, route selects which dispatcher
            // case runs, and an outcome of 0 keeps the first loop going.
            int branch = hkocwy.eudxrm(5);
            int route = -1;
            int outcome = 0;

            while (outcome == 0)
            {
                // Each pass XORs route with the same value, so a route assigned by a case is
                // transformed again at the top of the next pass; the switch always sees the XOR
                // result, not the value just stored.
                route ^= hkocwy.eudxrm(154);
                var advance = false;

                // The offset maps the transformed route onto cases 0 to 3; any other value falls
                // to default, which restarts dispatching.
                switch (route + 89)
                {
                    // Restores the starting branch and route, so the sequence replays from the
                    // beginning.
                    case 0:
                        branch = hkocwy.eudxrm(5);
                        route = -1;
                        continue;
                    case 1:
                        // The decision point: each inner case either fixes an outcome or picks a
                        // new branch and asks for the advance step.
                        switch (branch)
                        {
                            case 93:
                                branch = 6;
                                advance = true;
                                break;
                            case 94:
                                // At or above the bound, the remainder gives outcome 1; below it,
                                // a new branch value is chosen.
                                if (seed % (ulong)hkocwy.eudxrm(2886) >= (ulong)hkocwy.eudxrm(8))
                                {
                                    outcome = 1;
                                }
                                else
                                {
                                    branch = hkocwy.eudxrm(125);
                                    advance = true;
                                }
                                break;
                            case 95:
                                // A seed at or above this bound gives outcome 3, which forwards
                                // the reduced seed with no XOR and no hash test.
                                if (seed >= (ulong)hkocwy.eudxrm(2885))
                                {
                                    outcome = 3;
                                }
                                else
                                {
                                    branch = 5;
                                    advance = true;
                                }
                                break;
                            case 96:
                                // Outcome 2 is the only one that XORs the seed after the loop.
                                outcome = 2;
                                break;
                            // Here continue moves to the next loop pass and skips the advance
                            // block, because continue inside a switch within a loop applies to the
                            // loop.
                            default:
                                route = -14;
                                continue;
                        }
                        // break inside the inner switch leaves only that switch; this break leaves
                        // the outer switch so control reaches the advance block.
                        break;
                    case 2:
                        route = -4;
                        continue;
                    case 3:
                        advance = true;
                        break;
                    default:
                        // Sets route from a fixed lookup, and continue again bypasses the advance
                        // block.
                        route = IronXL.Xml.Vml.Presentation.CT_Empty.wwepab(21);
                        continue;
                }

                // Advancing XORs branch with a fixed value and resets route, so the next pass,
                // after its own XOR of route, lands on the case that this value selects.
                if (advance)
                {
                    branch ^= hkocwy.eudxrm(169);
                    route = IronXL.Xml.Vml.Presentation.CT_Empty.wwepab(21);
                }
            }

            if (outcome == 3)
            {
                // The callee's message replaces the empty one, since it writes through the same
                // out variable.
                return hkoacd<a>.vwibyd(seed, name, key, assembly, out message);
            }

            if (outcome == 2)
            {
                seed ^= (ulong)hkocwy.eudxrm(2887);
            }

            // The hash is taken from the final seed, after the XOR when outcome was 2.
            ulong hash = seed % (ulong)hkocwy.eudxrm(2888);
            // This loop has no exit condition. A break only leaves the switch, so the method
            // returns only through a return case, and the fixed XOR values decide whether one is
            // reached.
            int stage = hkocwy.eudxrm(1);

            while (true)
            {
                stage ^= hkocwy.eudxrm(145);
                switch (stage)
                {
                    case 83:
                        // The hash code of a string is not guaranteed to be the same across
                        // processes, so this value suits only the length test that follows.
                        hashCode = hash.ToString(hkocxb.eudxrw("", 62842)).GetHashCode();
                        stage = 7;
                        break;
                    case 84:
                        // The decimal form of an int has 1 to 11 characters; for example,
                        // -2147483648 has 11, and 7 has 1, before the suffix is added. A short
                        // result goes on to the state that sets message, and a long one forwards.
                        if (Enumerable.Count(Enumerable.ToArray(hashCode.ToString() + hkocxb.eudxrw("", 58686))) < hkocwy.eudxrm(4))
                        {
                            stage = 5;
                            break;
                        }
                        // Forwards the final seed, the same value the hash came from.
                        return hkoacd<a>.vwibyd(seed, name, key, assembly, out message);
                    case 85:
                        stage = hkocwy.eudxrm(8);
                        break;
                    case 86:
                        // Puts the final seed into the message text; the next state reached in
                        // order is expected to be the return.
                        message = string.Format(hkocxb.eudxrw("", 62870), seed);
                        stage = 4;
                        break;
                    case 87:
                        // Fixed result, so the message text is the only output here that depends
                        // on the seed.
                        return hkocwy.eudxrm(1) != 0;
                    default:
                        // Any unknown stage goes back to the starting value.
                        stage = hkocwy.eudxrm(1);
                        break;
                }
            }
        }
    }

    internal static class hkoach<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Same two-phase design as hkoacc.xjptfy with different fixed values; outcome 3 and a long
        /// hash both forward to hkoaci.quhaly.
        /// </summary>
        internal static bool qwbtpi(ulong seed, string name, string key, System.Reflection.Assembly assembly, out string message)
        {
            message = "";
            int hashCode = 0;
            seed %= (ulong)hkocwy.eudxrm(2903);

            int branch = hkocdm.ktomho(24);
            int route = 51;
            int outcome = 0;

            while (outcome == 0)
            {
                // route starts at a literal and is XORed before every dispatch, so the case first
                // taken depends on that literal and on this fixed value together.
                route ^= hkocwy.eudxrm(145);
                var advance = false;

                switch (route - 93)
                {
                    case 0:
                        // Here the offset is applied to branch, so the inner cases 0 to 3 stand
                        // for branch values -92 to -89.
                        switch (branch + 92)
                        {
                            case 0:
                                branch = -7;
                                advance = true;
                                break;
                            case 1:
                                if (seed % (ulong)hkocwy.eudxrm(2905) >= (ulong)hkocwy.eudxrm(28))
                                {
                                    outcome = 1;
                                }
                                else
                                {
                                    branch = -6;
                                    advance = true;
                                }
                                break;
                            case 2:
                                if (seed >= (ulong)hkocwy.eudxrm(2904))
                                {
                                    outcome = 3;
                                }
                                else
                                {
                                    branch = -8;
                                    advance = true;
                                }
                                break;
                            case 3:
                                outcome = 2;
                                break;
                            default:
                                // An unmatched branch sets route and starts a new pass without
                                // advancing.
                                route = 13;
                                continue;
                        }
                        break;
                    case 1:
                        branch = hkocdm.ktomho(24);
                        route = 51;
                        continue;
                    case 2:
                        route = hkocwy.eudxrm(12);
                        continue;
                    case 3:
                        advance = true;
                        break;
                    default:
                        route = hkocwy.eudxrm(34);
                        continue;
                }

                if (advance)
                {
                    branch ^= hkocwy.eudxrm(173);
                    route = hkocwy.eudxrm(34);
                }
            }

            // Forwards before any hash is formatted, so message is left to the callee.
            if (outcome == 3)
            {
                return hkoaci<a>.quhaly(seed, name, key, assembly, out message);
            }

            if (outcome == 2)
            {
                seed ^= (ulong)hkocwy.eudxrm(2906);
            }

            // The modulus here uses a lower index than in the other steps, but the hash only feeds
            // the length test.
            ulong hash = seed % (ulong)hkocwy.eudxrm(143);
            int stage = hkocwy.eudxrm(5);

            while (true)
            {
                stage ^= hkocwy.eudxrm(191);
                switch (stage)
                {
                    case 87:
                        // Reads hashCode as it stands when this state is reached. If the
                        // formatting state has not yet run, it is still 0, whose digit string has
                        // one character. The comparison is written the other way around from
                        // hkoacc, so a long string forwards here.
                        if (Enumerable.Count(Enumerable.ToArray(hashCode.ToString() + hkocxb.eudxrw("", 58888))) >= hkocwy.eudxrm(4))
                        {
                            return hkoaci<a>.quhaly(seed, name, key, assembly, out message);
                        }
                        stage = hkocwy.eudxrm(8);
                        break;
                    case 88:
                        // Stores the seed-bearing text before the state sequence reaches the fixed
                        // return.
                        message = string.Format(hkocxb.eudxrw("", 61479), seed);
                        stage = 5;
                        break;
                    case 89:
                        stage = 7;
                        break;
                    case 90:
                        hashCode = hash.ToString(hkocxb.eudxrw("", 62904)).GetHashCode();
                        stage = 9;
                        break;
                    case 91:
                        // Fixed result, reached only after message has been formatted if the
                        // states run in their listed order.
                        return hkocwy.eudxrm(1) != 0;
                    default:
                        stage = hkocwy.eudxrm(5);
                        break;
                }
            }
        }
    }

    internal static class hkoaci<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Two-phase step like the others; branch and stage start from lookups on other classes,
        /// and the step forwards to hkoacj.bmdoud.
        /// </summary>
        internal static bool quhaly(ulong seed, string name, string key, System.Reflection.Assembly assembly, out string message)
        {
            message = "";
            int hashCode = 0;
            seed %= (ulong)hkocwy.eudxrm(2907);

            int branch = IronXL.Xml.Wordprocessing.CT_Object.baxtjz(62);
            int route = -12;
            int outcome = 0;

            while (outcome == 0)
            {
                route ^= hkocwy.eudxrm(159);
                var advance = false;

                // This offset turns a transformed route of -93 to -90 into cases 0 to 3.
                switch (route + 93)
                {
                    case 0:
                        // Inner cases stand for branch values -85 to -82; among them, only a seed
                        // at or above the bound in case 1 forwards without a hash.
                        switch (branch + 85)
                        {
                            case 0:
                                if (seed % (ulong)hkocwy.eudxrm(2908) >= (ulong)hkocwy.eudxrm(3))
                                {
                                    outcome = 1;
                                }
                                else
                                {
                                    branch = hkocdm.ktomho(25);
                                    advance = true;
                                }
                                break;
                            case 1:
                                if (seed >= (ulong)hkocwy.eudxrm(2764))
                                {
                                    outcome = 3;
                                }
                                else
                                {
                                    branch = -14;
                                    advance = true;
                                }
                                break;
                            case 2:
                                branch = -12;
                                advance = true;
                                break;
                            case 3:
                                outcome = 2;
                                break;
                            default:
                                route = -9;
                                continue;
                        }
                        break;
                    case 1:
                        route = hkoagw.tmgkuv(32);
                        continue;
                    case 2:
                        branch = IronXL.Xml.Wordprocessing.CT_Object.baxtjz(62);
                        route = -12;
                        continue;
                    case 3:
                        advance = true;
                        break;
                    default:
                        // Resetting route through a lookup keeps every restart on the same value,
                        // so the loop's path for a given seed is repeatable.
                        route = hkochf.slgehi(35);
                        continue;
                }

                if (advance)
                {
                    branch ^= hkocwy.eudxrm(157);
                    route = hkochf.slgehi(35);
                }
            }

            if (outcome == 3)
            {
                return hkoacj<a>.bmdoud(seed, name, key, assembly, out message);
            }

            if (outcome == 2)
            {
                // Only outcome 2 reaches this XOR, as in the earlier steps.
                seed ^= (ulong)hkocwy.eudxrm(2909);
            }

            ulong hash = seed % (ulong)hkocwy.eudxrm(2910);
            // stage starts from the same lookup used by hkoacc's dispatcher, then is XORed with
            // this step's own value, so the two steps reach different states.
            int stage = IronXL.Xml.Vml.Presentation.CT_Empty.wwepab(21);

            while (true)
            {
                // XOR with a negative value can give negative results, which is why these stage
                // cases are negative.
                stage ^= hkocwy.eudxrm(155);
                switch (stage)
                {
                    case -87:
                        stage = -2;
                        break;
                    case -86:
                        hashCode = hash.ToString(hkocxb.eudxrw("", 58256)).GetHashCode();
                        stage = -5;
                        break;
                    case -85:
                        message = string.Format(hkocxb.eudxrw("", 58887), seed);
                        stage = hkochf.slgehi(54);
                        break;
                    case -84:
                        // A short digit string moves to the message state; a long one forwards
                        // with the final seed.
                        if (Enumerable.Count(Enumerable.ToArray(hashCode.ToString() + hkocxb.eudxrw("", 63635))) < hkocwy.eudxrm(4))
                        {
                            stage = -4;
                            break;
                        }
                        return hkoacj<a>.bmdoud(seed, name, key, assembly, out message);
                    case -83:
                        return hkocwy.eudxrm(1) != 0;
                    default:
                        stage = IronXL.Xml.Vml.Presentation.CT_Empty.wwepab(21);
                        break;
                }
            }
        }
    }

    internal static class hkoaco<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Same two-phase step, forwarding to hkoacp.umokgb; the inner switch is offset by
        /// subtraction, so its cases stand for branch values 82 to 85.
        /// </summary>
        internal static bool txkvwg(ulong seed, string name, string key, System.Reflection.Assembly assembly, out string message)
        {
            message = "";
            int hashCode = 0;
            seed %= (ulong)hkocwy.eudxrm(2933);

            int branch = hkocwy.eudxrm(8);
            int route = 0;
            int outcome = 0;

            while (outcome == 0)
            {
                // As with the other routes, the dispatcher sees route XORed with this value, never
                // the number a case assigns.
                route ^= hkocwy.eudxrm(174);
                var advance = false;

                switch (route - 85)
                {
                    case 0:
                        switch (branch - 82)
                        {
                            case 0:
                                if (seed % (ulong)hkocwy.eudxrm(2935) >= (ulong)hkocwy.eudxrm(12))
                                {
                                    outcome = 1;
                                }
                                else
                                {
                                    branch = hkocwy.eudxrm(1);
                                    advance = true;
                                }
                                break;
                            case 1:
                                if (seed >= (ulong)hkocwy.eudxrm(2934))
                                {
                                    outcome = 3;
                                }
                                else
                                {
                                    branch = 7;
                                    advance = true;
                                }
                                break;
                            case 2:
                                // Sets branch directly and asks to advance, so the next branch is
                                // this literal XORed with the fixed value.
                                branch = 1;
                                advance = true;
                                break;
                            case 3:
                                outcome = 2;
                                break;
                            default:
                                route = 15;
                                continue;
                        }
                        break;
                    case 1:
                        route = 14;
                        continue;
                    case 2:
                        branch = hkocwy.eudxrm(8);
                        route = 0;
                        continue;
                    case 3:
                        advance = true;
                        break;
                    default:
                        route = hkocwy.eudxrm(25);
                        continue;
                }

                if (advance)
                {
                    branch ^= hkocwy.eudxrm(154);
                    route = hkocwy.eudxrm(25);
                }
            }

            if (outcome == 3)
            {
                return hkoacp<a>.umokgb(seed, name, key, assembly, out message);
            }

            if (outcome == 2)
            {
                // Changes the seed that is both hashed and forwarded, so outcome 2 and outcome 1
                // send different seeds on.
                seed ^= (ulong)hkocwy.eudxrm(2936);
            }

            ulong hash = seed % (ulong)hkocwy.eudxrm(2937);
            // The second loop begins from a lookup and is XORed on each pass, so stage is never
            // used as first assigned.
            int stage = hkocwy.eudxrm(0);

            while (true)
            {
                stage ^= hkocwy.eudxrm(151);
                switch (stage)
                {
                    case 83:
                        message = string.Format(hkocxb.eudxrw("", 58959), seed);
                        stage = 3;
                        break;
                    case 84:
                        stage = 0;
                        break;
                    case 85:
                        hashCode = hash.ToString(hkocxb.eudxrw("", 59960)).GetHashCode();
                        stage = 2;
                        break;
                    case 86:
                        // A short formatted hash code leads toward message and return, and a long
                        // one forwards.
                        if (Enumerable.Count(Enumerable.ToArray(hashCode.ToString() + hkocxb.eudxrw("", 58857))) < hkocwy.eudxrm(4))
                        {
                            stage = hkocwy.eudxrm(22);
                            break;
                        }
                        return hkoacp<a>.umokgb(seed, name, key, assembly, out message);
                    case 87:
                        // The fixed result; the forwarded branches return whatever umokgb gives.
                        return hkocwy.eudxrm(1) != 0;
                    default:
                        stage = hkocwy.eudxrm(0);
                        break;
                }
            }
        }
    }

    internal static class hkoacq<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Two-phase step that forwards to hkoacr.xmiesy; in this dispatcher the decision switch
        /// sits at case 2 rather than case 0 or 1.
        /// </summary>
        internal static bool pxltjk(ulong seed, string name, string key, System.Reflection.Assembly assembly, out string message)
        {
            message = "";
            int hashCode = 0;
            seed %= (ulong)hkocwy.eudxrm(2942);

            int branch = hkochf.slgehi(54);
            int route = hkocwy.eudxrm(11);
            int outcome = 0;

            while (outcome == 0)
            {
                route ^= hkocwy.eudxrm(156);
                var advance = false;

                // Cases 0 to 3 here stand for a transformed route of 91 to 94.
                switch (route - 91)
                {
                    case 0:
                        branch = hkochf.slgehi(54);
                        route = hkocwy.eudxrm(11);
                        continue;
                    case 1:
                        route = 10;
                        continue;
                    case 2:
                        // Matches raw branch values -89 to -86 without an offset.
                        switch (branch)
                        {
                            case -89:
                                if (seed % (ulong)hkocwy.eudxrm(2944) >= (ulong)hkocwy.eudxrm(12))
                                {
                                    outcome = 1;
                                }
                                else
                                {
                                    branch = hkochf.slgehi(44);
                                    advance = true;
                                }
                                break;
                            case -88:
                                branch = -5;
                                advance = true;
                                break;
                            case -87:
                                if (seed >= (ulong)hkocwy.eudxrm(2943))
                                {
                                    outcome = 3;
                                }
                                else
                                {
                                    branch = -12;
                                    advance = true;
                                }
                                break;
                            case -86:
                                outcome = 2;
                                break;
                            default:
                                route = 13;
                                continue;
                        }
                        break;
                    case 3:
                        advance = true;
                        break;
                    default:
                        route = hkocwy.eudxrm(28);
                        continue;
                }

                if (advance)
                {
                    branch ^= hkocwy.eudxrm(145);
                    route = hkocwy.eudxrm(28);
                }
            }

            if (outcome == 3)
            {
                // Outcome 3 hands the reduced seed straight to xmiesy, which reduces it again by
                // its own modulus.
                return hkoacr<a>.xmiesy(seed, name, key, assembly, out message);
            }

            if (outcome == 2)
            {
                seed ^= (ulong)hkocwy.eudxrm(2945);
            }

            ulong hash = seed % (ulong)hkocwy.eudxrm(2946);
            // Stage starts from a lookup that hkoacr also uses for branch, but each XORs it with a
            // different value.
            int stage = hkoagw.tmgkuv(42);

            while (true)
            {
                stage ^= hkocwy.eudxrm(156);
                switch (stage)
                {
                    case -92:
                        hashCode = hash.ToString(hkocxb.eudxrw("", 61603)).GetHashCode();
                        stage = -16;
                        break;
                    case -91:
                        message = string.Format(hkocxb.eudxrw("", 63284), seed);
                        stage = -2;
                        break;
                    case -90:
                        // The digit string of hashCode plus the suffix decides between the message
                        // path and forwarding.
                        if (Enumerable.Count(Enumerable.ToArray(hashCode.ToString() + hkocxb.eudxrw("", 59358))) < hkocwy.eudxrm(4))
                        {
                            stage = hkochf.slgehi(37);
                            break;
                        }
                        return hkoacr<a>.xmiesy(seed, name, key, assembly, out message);
                    case -89:
                        stage = -15;
                        break;
                    case -88:
                        // Returns the fixed result after the message path.
                        return hkocwy.eudxrm(1) != 0;
                    default:
                        stage = hkoagw.tmgkuv(42);
                        break;
                }
            }
        }
    }

    internal static class hkoacr<a> where a : hknzzi, new()
    {
        /// <summary>
        /// Last two-phase step shown; it forwards to hkoacs.jkpyjl, and its second loop tests the
        /// hash the same way as hkoach.
        /// </summary>
        internal static bool xmiesy(ulong seed, string name, string key, System.Reflection.Assembly assembly, out string message)
        {
            message = "";
            int hashCode = 0;
            seed %= (ulong)hkocwy.eudxrm(2947);

            int branch = hkoagw.tmgkuv(42);
            int route = 7;
            int outcome = 0;

            while (outcome == 0)
            {
                route ^= hkocwy.eudxrm(191);
                var advance = false;

                switch (route - 86)
                {
                    case 0:
                        // The offset makes the inner cases stand for branch values -88 to -85;
                        // case 2 holds the bound that gives outcome 3.
                        switch (branch + 88)
                        {
                            case 0:
                                if (seed % (ulong)hkocwy.eudxrm(2949) >= (ulong)hkocwy.eudxrm(5))
                                {
                                    outcome = 1;
                                }
                                else
                                {
                                    branch = -13;
                                    advance = true;
                                }
                                break;
                            case 1:
                                branch = -15;
                                advance = true;
                                break;
                            case 2:
                                if (seed >= (ulong)hkocwy.eudxrm(2948))
                                {
                                    outcome = 3;
                                }
                                else
                                {
                                    // The new branch comes from a lookup before the advance XOR,
                                    // so this path depends on two fixed values.
                                    branch = hkoagw.tmgkuv(36);
                                    advance = true;
                                }
                                break;
                            case 3:
                                outcome = 2;
                                break;
                            default:
                                route = 9;
                                continue;
                        }
                        break;
                    case 1:
                        branch = hkoagw.tmgkuv(42);
                        route = 7;
                        continue;
                    case 2:
                        route = 6;
                        continue;
                    case 3:
                        advance = true;
                        break;
                    default:
                        route = hkocwy.eudxrm(11);
                        continue;
                }

                if (advance)
                {
                    branch ^= hkocwy.eudxrm(174);
                    route = hkocwy.eudxrm(11);
                }
            }

            if (outcome == 3)
            {
                return hkoacs<a>.jkpyjl(seed, name, key, assembly, out message);
            }

            if (outcome == 2)
            {
                // Outcome 2 mixes the seed before both the hash and the forwarded value are
                // derived from it.
                seed ^= (ulong)hkocwy.eudxrm(2950);
            }

            ulong hash = seed % (ulong)hkocwy.eudxrm(2951);
            int stage = hkoagw.tmgkuv(32);

            while (true)
            {
                stage ^= hkocwy.eudxrm(173);
                switch (stage)
                {
                    case -87:
                        // As in hkoach, hashCode is whatever value it has when this state is
                        // reached, 0 if the formatting state has not yet run; a long string
                        // forwards to jkpyjl.
                        if (Enumerable.Count(Enumerable.ToArray(hashCode.ToString() + hkocxb.eudxrw("", 63100))) >= hkocwy.eudxrm(4))
                        {
                            return hkoacs<a>.jkpyjl(seed, name, key, assembly, out message);
                        }
                        stage = -15;
                        break;
                    case -86:
                        stage = -9;
                        break;
                    case -85:
                        hashCode = hash.ToString(hkocxb.eudxrw("", 59632)).GetHashCode();
                        stage = -12;
                        break;
                    case -84:
                        // Formats the final seed into the message before the sequence moves on
                        // toward the fixed return.
                        message = string.Format(hkocxb.eudxrw("", 58307), seed);
                        stage = hkoagw.tmgkuv(36);
                        break;
                    case -83:
                        // Fixed result; only the forwarding paths can give a seed- or
                        // key-dependent answer from this step.
                        return hkocwy.eudxrm(1) != 0;
                    default:
                        stage = hkoagw.tmgkuv(32);
                        break;
                }
            }
        }
    }
}
