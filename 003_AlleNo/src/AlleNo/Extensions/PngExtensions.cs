/*
 * Two chains of static links pass a ulong seed, a key string and a kxedzo context from one class
 * to the next. The first chain starts at kxedqx.fwswmb and returns a bool with an out message. It
 * runs through kxedqy, kxedqz, kxedra and kxedrb to kxedrc.cojliu, which checks a static flag and
 * otherwise defers to kxedyg.thvmyq. The second chain starts at kxedrd.rajjwt with a looked-up
 * seed, has no results, and ends by calling kxedrm.icpehs. In each link, an XOR-driven switch loop
 * decides whether to forward the seed, mix it or run a second loop that formats and hashes the
 * reduced seed.
 */
using System;
using System.Linq;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the bool chain. A seed it does not stop on goes to kxedqy.csvbro.
    /// </summary>
    internal static class kxedqx
    {
        /// <summary>
        /// The result comes from one of two places: whether kxeebk.xlhhvs(0) is nonzero, when the
        /// second loop returns early, or whatever the rest of the chain returns.
        /// </summary>
        internal static bool fwswmb(ulong seed, string key, kxedzo context, out string message)
        {
            // hash keeps its default 0 until the hashing case runs, so the length test can see the
            // text "0" if it is reached first.
            int hash = default;
            // The out parameter must be set before any return. The early return in the second loop
            // hands back null unless the formatting case ran before it.
            message = null;
            // Reduces seed below the looked-up modulus. A zero divisor makes % throw
            // DivideByZeroException, and a negative int turns into a very large ulong through the
            // cast.
            seed %= (ulong)kxeebk.xlhhvs(245);
            // Starting state. The loop XORs it before every switch, so this value is never
            // switched on directly.
            int state = kxeebk.xlhhvs(7);
            // forward skips this link's second loop and goes straight to the next link. mix XORs
            // the seed before reduction. scanning keeps the first loop running.
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                // Every pass XORs state with the same key. A case that assigns a literal, such as
                // 7 in case 37, is therefore switched on next time as 7 XOR key, not as 7.
                switch (state ^= kxeebk.xlhhvs(17))
                {
                    case 37:
                        // A seed at or above the looked-up bound ends scanning with forward set,
                        // so this link does nothing more to it.
                        if (seed >= (ulong)kxeebk.xlhhvs(246)) { forward = true; scanning = false; break; }
                        state = 7; break;
                    case 38:
                        // A remainder at or above its threshold ends scanning with neither flag
                        // set, so the unmixed seed enters the second loop.
                        if (seed % (ulong)kxeebk.xlhhvs(56) >= (ulong)kxeebk.xlhhvs(7)) { scanning = false; break; }
                        state = 9; break;
                    case 39: state = 6; break;
                    // Ending here marks the seed to be XORed before the second reduction.
                    case 40: mix = true; scanning = false; break;
                    // Any value without a case restarts from the initial state, so scanning
                    // continues until an ending case matches.
                    default: state = kxeebk.xlhhvs(7); break;
                }
            }

            // Reached only when scanning ended without forward.
            if (!forward)
            {
                // The XOR comes after the first modulus, so the mixed seed can be larger than that
                // modulus. Both reduced and the forwarded seed use the mixed value.
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(247);
                // reduced is used only as input to the hash.
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(248);
                int step = kxeebk.xlhhvs(44);
                while (!forward)
                {
                    // Same XOR dispatch as above. forward, set by the length test, ends this loop
                    // and falls through to the next link. Case 38 leaves the whole chain instead.
                    switch (step ^= kxeebk.xlhhvs(31))
                    {
                        case 33:
                            message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1)); step = kxeebk.xlhhvs(5); break;
                        case 34:
                            // Formats the current seed, mixed or not, with a looked-up format
                            // string.
                            message = string.Format(kxeebj.xlhhvp(25340), seed); step = 5; break;
                        case 35:
                            // Hashes the text of reduced. On .NET Core string hash codes are
                            // randomized per process, so the same seed can give a different hash
                            // in another run.
                            hash = reduced.ToString(kxeebj.xlhhvp(25325)).GetHashCode(); step = 0; break;
                        case 36:
                            // Counts the characters of the hash's decimal text plus a looked-up
                            // suffix. A negative hash adds one for the minus sign: -12345 gives
                            // six characters before the suffix.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25323)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = 6; break;
                        case 37: step = 1; break;
                        // Returns without calling the next link, so message is whatever this loop
                        // left in it.
                        case 38: return kxeebk.xlhhvs(0) != 0;
                        default: step = kxeebk.xlhhvs(44); break;
                    }
                }
            }

            // message is passed as out, so the next link overwrites anything this link's
            // formatting case stored.
            return kxedqy.csvbro(seed, key, context, out message);
        }

    }

    /// <summary>
    /// Second link of the bool chain. It has the same two-loop shape with its own moduli, keys and
    /// case numbering, and forwards to kxedqz.bmbjjz.
    /// </summary>
    internal static class kxedqy
    {
        internal static bool csvbro(ulong seed, string key, kxedzo context, out string message)
        {
            int hash = default;
            message = null;
            // The incoming seed is already reduced or mixed by the previous link, and is reduced
            // again by this link's own modulus.
            seed %= (ulong)kxeebk.xlhhvs(249);
            // The start value comes from xlhhvy, not xlhhvs. The case labels are negative, so they
            // match only when the XOR result has its sign bit set.
            int state = kxeebk.xlhhvy(13);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(536))
                {
                    case -38:
                        // Bound check. Passing it skips straight to the next link with the seed
                        // reduced but not mixed.
                        if (seed >= (ulong)kxeebk.xlhhvs(250)) { forward = true; scanning = false; break; }
                        state = -11; break;
                    case -37: state = -14; break;
                    case -36:
                        // The remainder exit leaves both flags false, so the unmixed seed is
                        // hashed.
                        if (seed % (ulong)kxeebk.xlhhvs(251) >= (ulong)kxeebk.xlhhvs(45)) { scanning = false; break; }
                        state = -12; break;
                    // The mixing exit. The XOR below then uses xlhhvs(252).
                    case -35: mix = true; scanning = false; break;
                    default: state = kxeebk.xlhhvy(13); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(252);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(253);
                int step = kxeebk.xlhhvs(45);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(58))
                    {
                        case 35:
                            // Hashes the reduced text. The length test below reads this value only
                            // if this case ran earlier in the step order.
                            hash = reduced.ToString(kxeebj.xlhhvp(25288)).GetHashCode(); step = 9; break;
                        case 36: step = 11; break;
                        case 37:
                            message = string.Format(kxeebj.xlhhvp(25286), seed); step = 8; break;
                        case 38:
                            // Passing the length test sets forward, which ends the loop and
                            // continues to the next link.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25271)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = 10; break;
                        case 39:
                            message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1)); step = 7; break;
                        // Early exit from the whole chain. The caller gets whether xlhhvs(0) is
                        // nonzero.
                        case 40: return kxeebk.xlhhvs(0) != 0;
                        default: step = kxeebk.xlhhvs(45); break;
                    }
                }
            }

            // Forwards the seed and lets the next link set message.
            return kxedqz.bmbjjz(seed, key, context, out message);
        }

    }

    /// <summary>
    /// Third link of the bool chain. It forwards to kxedra.ksxmez.
    /// </summary>
    internal static class kxedqz
    {
        internal static bool bmbjjz(ulong seed, string key, kxedzo context, out string message)
        {
            int hash = default;
            message = null;
            // Reduced by this link's own modulus, xlhhvs(254).
            seed %= (ulong)kxeebk.xlhhvs(254);
            int state = kxeebk.xlhhvy(6);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(31))
                {
                    case -35:
                        if (seed >= (ulong)kxeebk.xlhhvs(255)) { forward = true; scanning = false; break; }
                        // Takes its next state from a method on an IronXL type rather than from
                        // kxeebk, so the following switch value depends on that call.
                        state = IronXL.DataValidations.DataValidation.tafrfk(15); break;
                    case -34: state = -6; break;
                    case -33:
                        // Remainder exit without mixing. Case -35 above handles the bound exit.
                        if (seed % (ulong)kxeebk.xlhhvs(256) >= (ulong)kxeebk.xlhhvs(44)) { scanning = false; break; }
                        state = -60; break;
                    case -32: mix = true; scanning = false; break;
                    default: state = kxeebk.xlhhvy(6); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(257);
                // reduced is taken modulo xlhhvs(8), a smaller index than the other links use.
                // What it returns is not visible here.
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(8);
                int step = kxeebk.xlhhvs(6);
                while (!forward)
                {
                    // The dispatch key is xlhhvs(519), the same key kxedrc's outer loop and
                    // kxedrl's second loop use.
                    switch (step ^= kxeebk.xlhhvs(519))
                    {
                        case 43:
                            message = string.Format(kxeebj.xlhhvp(25255), seed); step = 2; break;
                        case 44:
                            // Length test on hash, which is still 0 if case 47 has not run yet.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25236)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = 7; break;
                        case 45: step = 1; break;
                        case 46:
                            message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1)); step = 28; break;
                        case 47:
                            hash = reduced.ToString(kxeebj.xlhhvp(25231)).GetHashCode(); step = 0; break;
                        // Early return. message holds the formatted seed or is still null.
                        case 48: return kxeebk.xlhhvs(0) != 0;
                        default: step = kxeebk.xlhhvs(6); break;
                    }
                }
            }

            // Forwards to the fourth link.
            return kxedra.ksxmez(seed, key, context, out message);
        }

    }

    /// <summary>
    /// Fourth link of the bool chain. It forwards to kxedrb.wixiwh.
    /// </summary>
    internal static class kxedra
    {
        internal static bool ksxmez(ulong seed, string key, kxedzo context, out string message)
        {
            int hash = default;
            message = null;
            // Reduced by xlhhvs(258), then checked against bound xlhhvs(259).
            seed %= (ulong)kxeebk.xlhhvs(258);
            int state = kxeebk.xlhhvs(37);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(31))
                {
                    case 47:
                        // A large seed skips to forwarding without hashing.
                        if (seed >= (ulong)kxeebk.xlhhvs(259)) { forward = true; scanning = false; break; }
                        state = 21; break;
                    case 48: state = 20; break;
                    case 49:
                        if (seed % (ulong)kxeebk.xlhhvs(260) >= (ulong)kxeebk.xlhhvs(38)) { scanning = false; break; }
                        state = 22; break;
                    // Mixing exit. The XOR below uses xlhhvs(261).
                    case 50: mix = true; scanning = false; break;
                    default: state = kxeebk.xlhhvs(37); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(261);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(262);
                // The second loop starts from xlhhvy(13), the same start value that kxedqy's first
                // loop uses.
                int step = kxeebk.xlhhvy(13);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(31))
                    {
                        case -42:
                            message = string.Format(kxeebj.xlhhvp(25218), seed); step = -3; break;
                        case -41:
                            hash = reduced.ToString(kxeebj.xlhhvp(25459)).GetHashCode(); step = -4; break;
                        case -40:
                            // The length test sets forward, ending the loop. Otherwise the next
                            // step comes from xlhhvy(11).
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25448)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = kxeebk.xlhhvy(11); break;
                        case -39:
                            message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1)); step = -1; break;
                        case -38: step = -2; break;
                        // Early exit from the chain.
                        case -37: return kxeebk.xlhhvs(0) != 0;
                        default: step = kxeebk.xlhhvy(13); break;
                    }
                }
            }

            // Forwards to the fifth link.
            return kxedrb.wixiwh(seed, key, context, out message);
        }

    }

    /// <summary>
    /// Fifth link of the bool chain. It forwards to kxedrc.cojliu, the last link.
    /// </summary>
    internal static class kxedrb
    {
        internal static bool wixiwh(ulong seed, string key, kxedzo context, out string message)
        {
            int hash = default;
            message = null;
            seed %= (ulong)kxeebk.xlhhvs(263);
            // The starting state comes from a method on LicensingException, and the default case
            // restarts from the same call.
            int state = IronSoftware.Exceptions.LicensingException.ZVCfkRhkGPUe(36);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(979))
                {
                    case -46:
                        // The remainder test has a lower label than the bound test here. The order
                        // of evaluation follows the state sequence, not the order of the cases.
                        if (seed % (ulong)kxeebk.xlhhvs(265) >= (ulong)kxeebk.xlhhvs(37)) { scanning = false; break; }
                        state = -10; break;
                    case -45: state = -16; break;
                    case -44:
                        if (seed >= (ulong)kxeebk.xlhhvs(264)) { forward = true; scanning = false; break; }
                        // The next state comes from an IronXL method, as in kxedqz.
                        state = IronXL.DataValidations.DataValidation.tafrfk(9); break;
                    case -43: mix = true; scanning = false; break;
                    default: state = IronSoftware.Exceptions.LicensingException.ZVCfkRhkGPUe(36); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(266);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(267);
                // The second loop's start and restart values also come from that IronXL method.
                int step = IronXL.DataValidations.DataValidation.tafrfk(4);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(55))
                    {
                        case -39:
                            message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1)); step = -10; break;
                        case -38:
                            // Passing the length test forwards to cojliu.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25440)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = kxeebk.xlhhvy(13); break;
                        case -37:
                            message = string.Format(kxeebj.xlhhvp(25433), seed); step = -15; break;
                        case -36: step = -12; break;
                        case -35:
                            hash = reduced.ToString(kxeebj.xlhhvp(25414)).GetHashCode(); step = -14; break;
                        // Early exit before cojliu, so its static flag is not consulted on this
                        // path.
                        case -34: return kxeebk.xlhhvs(0) != 0;
                        default: step = IronXL.DataValidations.DataValidation.tafrfk(4); break;
                    }
                }
            }

            // Forwards to the final bool link.
            return kxedrc.cojliu(seed, key, context, out message);
        }

    }

    /// <summary>
    /// Last link of the bool chain. It adds the clock, may set a static flag, and otherwise hands
    /// off to kxedyg.thvmyq.
    /// </summary>
    internal static class kxedrc
    {
        /// <summary>
        /// hgnqnc is a static flag shared by every call. cojliu assigns it only while it is false,
        /// so once true it stays true for later calls.
        /// </summary>
        internal static bool hgnqnc; internal static bool cojliu(ulong seed, string key, kxedzo context, out string message)
        {
            // Reset so the out parameter is set before either of the method's returns.
            message = null;
            // Adds the current millisecond, 0 to 999. For example, a seed of 1000 at 250 ms
            // becomes 1250. The sum wraps silently on overflow in an unchecked context.
            seed += ((ulong)System.DateTime.Now.Millisecond);
            // stamp is the seed's default decimal text followed by key and context formatted with
            // a looked-up pattern.
            string stamp = string.Concat(seed.ToString(), string.Format(kxeebj.xlhhvp(25396), (object)key, (object)context));
            // The comparison is simply !hgnqnc. It skips the recomputation once the flag is set.
            if ((!hgnqnc ? 0 : 1) == 0)
            {
                // The flag becomes true only when stamp equals the seed formatted with another
                // looked-up format string.
                hgnqnc = stamp == seed.ToString(kxeebj.xlhhvp(25378));
            }

            // With the flag set, a nested state machine runs. Its only exit is the return in inner
            // case 42, which yields whether xlhhvs(1) is nonzero.
            if (hgnqnc)
            {
                int inner = kxeebk.xlhhvs(4);
                int outer = -5;
                for (; ; )
                {
                    bool advance = false;
                    // outer is XORed with xlhhvs(519) each pass. inner is not XORed here, only in
                    // the advance step below.
                    switch (outer ^= kxeebk.xlhhvs(519))
                    {
                        case -44:
                            // Reached only when the XORed outer state is -44.
                            switch (inner)
                            {
                                case 39: inner = 9; advance = true; break;
                                // This message uses only context, unlike the seed-based messages
                                // in earlier links.
                                case 40: message = string.Format(kxeebj.xlhhvp(25376), (object)context); inner = kxeebk.xlhhvs(44); advance = true; break;
                                case 41: message.Substring(kxeebk.xlhhvs(0), message.Length - kxeebk.xlhhvs(1)); inner = 4; advance = true; break;
                                case 42: return kxeebk.xlhhvs(1) != 0;
                                // An unmatched inner sends outer to -7, which becomes a different
                                // outer case after the next XOR.
                                default: outer = -7; break;
                            }

                            break;
                        case -43:
                            // Resets both states to their starting values.
                            inner = kxeebk.xlhhvs(4); outer = -5; break;
                        case -42: outer = -6; break;
                        case -41: advance = true; break;
                        default: outer = IronXL.Layout.NamespaceDoc.suuvst(27); break;
                    }

                    // Advancing XORs inner with xlhhvs(57) and resets outer, so the next pass goes
                    // back through the outer dispatch.
                    if (advance)
                    {
                        inner ^= kxeebk.xlhhvs(57);
                        outer = IronXL.Layout.NamespaceDoc.suuvst(27);
                    }
                }
            }

            // Reached when the flag is false. The seed is dropped, and message comes from thvmyq.
            return kxedyg.thvmyq(key, context, out message);
        }

    }

    /// <summary>
    /// Entry point of the void chain.
    /// </summary>
    internal static class kxedrd
    {
        /// <summary>
        /// Callers supply only key and context. The seed comes from xlhhvs(268).
        /// </summary>
        public static void rajjwt(string key, kxedzo context)
        {
            // The chain returns nothing, so any effect must happen in the later links.
            var seed = (ulong)kxeebk.xlhhvs(268); kxedre.faylxo(seed, key, context);
        }

    }

    /// <summary>
    /// First void link. It works like the bool links but has no message and no result, and forwards
    /// to kxedrf.kxgoym.
    /// </summary>
    internal static class kxedre
    {
        internal static void faylxo(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            // Reduces the seed by xlhhvs(269). The same divide-by-zero and negative-cast rules
            // apply as in the bool chain.
            seed %= (ulong)kxeebk.xlhhvs(269);
            int state = IronXL.DataValidations.DataValidation.tafrfk(5);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(55))
                {
                    case -44:
                        // Remainder exit without mixing. Its next state comes from an IronXL
                        // method.
                        if (seed % (ulong)kxeebk.xlhhvs(117) >= (ulong)kxeebk.xlhhvs(8)) { scanning = false; break; }
                        state = IronXL.DataValidations.DataValidation.tafrfk(3); break;
                    case -43:
                        // Bound exit. The seed skips straight to kxedrf.
                        if (seed >= (ulong)kxeebk.xlhhvs(270)) { forward = true; scanning = false; break; }
                        state = -4; break;
                    case -42: state = -2; break;
                    case -41: mix = true; scanning = false; break;
                    default: state = IronXL.DataValidations.DataValidation.tafrfk(5); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(271);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(272);
                int step = kxeebk.xlhhvs(18);
                while (!forward)
                {
                    // The dispatch key here is xlhhvs(1067).
                    switch (step ^= kxeebk.xlhhvs(1067))
                    {
                        case 41:
                            // Passing the length test forwards the seed to the next void link.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25356)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = 14; break;
                        case 42:
                            hash = reduced.ToString(kxeebj.xlhhvp(25351)).GetHashCode(); step = 11; break;
                        case 43: step = 9; break;
                        // Returns silently, ending the chain without calling kxedrf.
                        case 44: return;
                        default: step = kxeebk.xlhhvs(18); break;
                    }
                }
            }

            // Forwards the seed, reduced and possibly mixed.
            kxedrf.kxgoym(seed, key, context);
        }

    }

    /// <summary>
    /// Second void link. It forwards to kxedrg.vajpsu.
    /// </summary>
    internal static class kxedrf
    {
        internal static void kxgoym(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            // Reduced by xlhhvs(273). The bound checked below is xlhhvs(274).
            seed %= (ulong)kxeebk.xlhhvs(273);
            int state = kxeebk.xlhhvs(7);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(53))
                {
                    case 33:
                        // Remainder exit.
                        if (seed % (ulong)kxeebk.xlhhvs(275) >= (ulong)kxeebk.xlhhvs(34)) { scanning = false; break; }
                        state = 2; break;
                    case 34:
                        // Bound exit. Otherwise the next state comes from xlhhvs(44).
                        if (seed >= (ulong)kxeebk.xlhhvs(274)) { forward = true; scanning = false; break; }
                        state = kxeebk.xlhhvs(44); break;
                    case 35: state = 5; break;
                    case 36: mix = true; scanning = false; break;
                    default: state = kxeebk.xlhhvs(7); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(276);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(277);
                int step = kxeebk.xlhhvs(1);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(56))
                    {
                        case 44:
                            hash = reduced.ToString(kxeebj.xlhhvp(25262)).GetHashCode(); step = 0; break;
                        case 45:
                            // The length test on the hash text decides whether to forward.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25260)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = 2; break;
                        case 46: step = 3; break;
                        // Ends the void chain here.
                        case 47: return;
                        default: step = kxeebk.xlhhvs(1); break;
                    }
                }
            }

            // Forwards to the third void link.
            kxedrg.vajpsu(seed, key, context);
        }

    }

    /// <summary>
    /// Third void link. It forwards to kxedrh.kpvioc.
    /// </summary>
    internal static class kxedrg
    {
        internal static void vajpsu(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            // Reduced by xlhhvs(278).
            seed %= (ulong)kxeebk.xlhhvs(278);
            int state = kxeebk.xlhhvs(5);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(31))
                {
                    case 38:
                        if (seed >= (ulong)kxeebk.xlhhvs(279)) { forward = true; scanning = false; break; }
                        state = 3; break;
                    case 39:
                        if (seed % (ulong)kxeebk.xlhhvs(280) >= (ulong)kxeebk.xlhhvs(44)) { scanning = false; break; }
                        // Failing the remainder test moves to the state from xlhhvs(33).
                        state = kxeebk.xlhhvs(33); break;
                    case 40: state = 12; break;
                    case 41: mix = true; scanning = false; break;
                    default: state = kxeebk.xlhhvs(5); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(281);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(282);
                int step = kxeebk.xlhhvs(38);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(52))
                    {
                        case 44:
                            // After hashing, the next step comes from xlhhvs(18) instead of a
                            // literal.
                            hash = reduced.ToString(kxeebj.xlhhvp(25229)).GetHashCode(); step = kxeebk.xlhhvs(18); break;
                        case 45:
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25227)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = 10; break;
                        case 46: step = 11; break;
                        // Early return ends the chain.
                        case 47: return;
                        default: step = kxeebk.xlhhvs(38); break;
                    }
                }
            }

            // Forwards to the fourth void link.
            kxedrh.kpvioc(seed, key, context);
        }

    }

    /// <summary>
    /// Fourth void link. It forwards to kxedri.mhbmkn.
    /// </summary>
    internal static class kxedrh
    {
        internal static void kpvioc(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            // Reduced by xlhhvs(283) and checked against xlhhvs(284).
            seed %= (ulong)kxeebk.xlhhvs(283);
            int state = kxeebk.xlhhvs(46);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(53))
                {
                    case 40:
                        if (seed >= (ulong)kxeebk.xlhhvs(284)) { forward = true; scanning = false; break; }
                        state = 15; break;
                    case 41:
                        if (seed % (ulong)kxeebk.xlhhvs(285) >= (ulong)kxeebk.xlhhvs(37)) { scanning = false; break; }
                        state = 13; break;
                    case 42: state = kxeebk.xlhhvs(45); break;
                    case 43: mix = true; scanning = false; break;
                    default: state = kxeebk.xlhhvs(46); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(286);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(287);
                // The second loop's start and restart values come from an IronXL method.
                int step = IronXL.DataValidations.DataValidation.tafrfk(5);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(55))
                    {
                        // Also takes its next step from that IronXL method.
                        case -45: step = IronXL.DataValidations.DataValidation.tafrfk(15); break;
                        case -44:
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25457)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = -2; break;
                        case -43:
                            hash = reduced.ToString(kxeebj.xlhhvp(25442)).GetHashCode(); step = -4; break;
                        // Ends the chain.
                        case -42: return;
                        default: step = IronXL.DataValidations.DataValidation.tafrfk(5); break;
                    }
                }
            }

            // Forwards to the fifth void link.
            kxedri.mhbmkn(seed, key, context);
        }

    }

    /// <summary>
    /// Fifth void link. It forwards to kxedrj.tqsmjp.
    /// </summary>
    internal static class kxedri
    {
        internal static void mhbmkn(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            // Reduced by xlhhvs(288).
            seed %= (ulong)kxeebk.xlhhvs(288);
            int state = kxeebk.xlhhvs(37);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(1067))
                {
                    case 41:
                        if (seed >= (ulong)kxeebk.xlhhvs(289)) { forward = true; scanning = false; break; }
                        state = 8; break;
                    case 42:
                        if (seed % (ulong)kxeebk.xlhhvs(290) >= (ulong)kxeebk.xlhhvs(34)) { scanning = false; break; }
                        state = 14; break;
                    case 43: state = kxeebk.xlhhvs(38); break;
                    case 44: mix = true; scanning = false; break;
                    default: state = kxeebk.xlhhvs(37); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(291);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(292);
                // The second loop starts from xlhhvy(6), so the negative case labels need a
                // negative XOR result.
                int step = kxeebk.xlhhvy(6);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(57))
                    {
                        case -42: step = -8; break;
                        case -41:
                            hash = reduced.ToString(kxeebj.xlhhvp(25435)).GetHashCode(); step = kxeebk.xlhhvy(2); break;
                        case -40:
                            // Length test on the hash text.
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25412)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = -9; break;
                        // Ends the chain.
                        case -39: return;
                        default: step = kxeebk.xlhhvy(6); break;
                    }
                }
            }

            // Forwards to the sixth void link.
            kxedrj.tqsmjp(seed, key, context);
        }

    }

    /// <summary>
    /// Sixth void link. It forwards to kxedrk.pyqswc.
    /// </summary>
    internal static class kxedrj
    {
        internal static void tqsmjp(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(293);
            // The starting state comes from an IronXL method.
            int state = IronXL.DataValidations.DataValidation.tafrfk(9);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(56))
                {
                    case -38:
                        if (seed % (ulong)kxeebk.xlhhvs(295) >= (ulong)kxeebk.xlhhvs(5)) { scanning = false; break; }
                        state = -16; break;
                    case -37: state = -10; break;
                    case -36:
                        if (seed >= (ulong)kxeebk.xlhhvs(294)) { forward = true; scanning = false; break; }
                        // Failing the bound check takes its next state from the LicensingException
                        // helper.
                        state = IronSoftware.Exceptions.LicensingException.ZVCfkRhkGPUe(36); break;
                    case -35: mix = true; scanning = false; break;
                    default: state = IronXL.DataValidations.DataValidation.tafrfk(9); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(296);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(297);
                int step = IronSoftware.Exceptions.LicensingException.ZVCfkRhkGPUe(36);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(31))
                    {
                        case -45:
                            hash = reduced.ToString(kxeebj.xlhhvp(25407)).GetHashCode(); step = -15; break;
                        // The next step comes from xlhhvy(8).
                        case -44: step = kxeebk.xlhhvy(8); break;
                        case -43:
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25405)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = -14; break;
                        // Ends the chain.
                        case -42: return;
                        default: step = IronSoftware.Exceptions.LicensingException.ZVCfkRhkGPUe(36); break;
                    }
                }
            }

            // Forwards to the seventh void link.
            kxedrk.pyqswc(seed, key, context);
        }

    }

    /// <summary>
    /// Seventh void link. It forwards to kxedrl.ckfqsi.
    /// </summary>
    internal static class kxedrk
    {
        internal static void pyqswc(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            seed %= (ulong)kxeebk.xlhhvs(298);
            int state = kxeebk.xlhhvs(1);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                switch (state ^= kxeebk.xlhhvs(52))
                {
                    case 36:
                        if (seed >= (ulong)kxeebk.xlhhvs(299)) { forward = true; scanning = false; break; }
                        state = 0; break;
                    case 37:
                        // The remainder uses the modulus xlhhvs(50) and the threshold xlhhvs(18).
                        if (seed % (ulong)kxeebk.xlhhvs(50) >= (ulong)kxeebk.xlhhvs(18)) { scanning = false; break; }
                        state = 2; break;
                    case 38: state = kxeebk.xlhhvs(6); break;
                    case 39: mix = true; scanning = false; break;
                    default: state = kxeebk.xlhhvs(1); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(300);
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(301);
                // The second loop starts from an IronXL layout method, and its default case
                // restarts from it.
                int step = IronXL.Layout.NamespaceDoc.suuvst(27);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(16))
                    {
                        case -42: step = -10; break;
                        case -41:
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25367)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = -7; break;
                        case -40:
                            // After hashing, the next step comes from the LicensingException
                            // helper.
                            hash = reduced.ToString(kxeebj.xlhhvp(25358)).GetHashCode(); step = IronSoftware.Exceptions.LicensingException.ZVCfkRhkGPUe(36); break;
                        // Ends the chain.
                        case -39: return;
                        default: step = IronXL.Layout.NamespaceDoc.suuvst(27); break;
                    }
                }
            }

            // Forwards to the eighth void link.
            kxedrl.ckfqsi(seed, key, context);
        }

    }

    /// <summary>
    /// Eighth void link. It forwards to kxedrm.icpehs.
    /// </summary>
    internal static class kxedrl
    {
        internal static void ckfqsi(ulong seed, string key, kxedzo context)
        {
            int hash = default;
            // Reduced by xlhhvs(302) and checked against xlhhvs(303).
            seed %= (ulong)kxeebk.xlhhvs(302);
            int state = kxeebk.xlhhvs(6);
            bool forward = false, mix = false, scanning = true;
            while (scanning)
            {
                // Uses the same dispatch key, xlhhvs(1067), as kxedre's second loop.
                switch (state ^= kxeebk.xlhhvs(1067))
                {
                    case 32: state = kxeebk.xlhhvs(5); break;
                    case 33:
                        if (seed >= (ulong)kxeebk.xlhhvs(303)) { forward = true; scanning = false; break; }
                        state = 0; break;
                    case 34:
                        if (seed % (ulong)kxeebk.xlhhvs(304) >= (ulong)kxeebk.xlhhvs(8)) { scanning = false; break; }
                        state = 1; break;
                    case 35: mix = true; scanning = false; break;
                    default: state = kxeebk.xlhhvs(6); break;
                }
            }

            if (!forward)
            {
                if (mix)
                    seed ^= (ulong)kxeebk.xlhhvs(305);
                // The mixed or unmixed seed is reduced by xlhhvs(306) for hashing only.
                ulong reduced = seed % (ulong)kxeebk.xlhhvs(306);
                int step = kxeebk.xlhhvs(45);
                while (!forward)
                {
                    switch (step ^= kxeebk.xlhhvs(519))
                    {
                        case 32:
                            hash = reduced.ToString(kxeebj.xlhhvp(25349)).GetHashCode(); step = 13; break;
                        case 33:
                            // Passing the length test forwards. Otherwise the next step comes from
                            // xlhhvs(43).
                            if (Enumerable.Count(Enumerable.ToArray(string.Concat((hash).ToString(), kxeebj.xlhhvp(25347)))) >= kxeebk.xlhhvs(6)) { forward = true; break; }
                            step = kxeebk.xlhhvs(43); break;
                        case 34: step = 14; break;
                        // Ends the chain before icpehs.
                        case 35: return;
                        default: step = kxeebk.xlhhvs(45); break;
                    }
                }
            }

            // Hands the seed on to kxedrm.icpehs.
            kxedrm.icpehs(seed, key, context);
        }

    }

}
