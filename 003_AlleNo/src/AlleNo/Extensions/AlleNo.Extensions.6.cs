/*
 * Two chains of stage methods pass a ulong seed, a license key string and an ldygwm value from one
 * static class to the next. The bool chain starts at ldygto.mjawoz, which seeds from a
 * ldygyl.efufku lookup and runs ldygtp, ldygtq and ldygtr in turn, rethrowing any exception as a
 * LicensingException. The void chain runs ldygtc through ldygtm, each stage reducing the seed,
 * running two XOR-driven switch loops and then, unless a loop returns first, calling the next. It
 * ends at ldygtn.jtavxo, which either stops on its static flag or hands the key and product to
 * ldygun.cvlqzp. Every branch value, modulus and format string is fetched by index from lookup
 * methods, so the route taken depends on what those lookups return.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Head of the void chain; it holds no state and has a single method.
    /// </summary>
    internal static class ldygtc
    {
        /// <summary>
        /// Reduces the seed, may flip it with an XOR mask, runs a hash loop, then either returns or
        /// passes the seed on to ldygtd.muepmp. The key and product are not read here, only
        /// forwarded.
        /// </summary>
        internal static void xrvyyd(ulong seed, string licenseKey, ldygwm product)
        {
            // hash stays 0 until the second loop's format case runs; if the length test runs
            // before that, it measures the one-character string "0" plus the suffix.
            int hash = 0;
            // The modulus is cast through long, so a negative int becomes a very large ulong:
            // (ulong)(long)-1 is 18446744073709551615, which leaves every smaller seed unchanged.
            // A lookup result of zero would throw DivideByZeroException.
            seed %= (ulong)(long)ldygyl.efufku(909);
            bool scramble = false;
            // The start value is the same one that the default case restores.
            int state = ldygyl.efufku(8);
            // Each pass XORs state with a fixed looked-up key and the switch picks the case from
            // the result; a case either writes a new state and continues, or breaks to leave the
            // loop.
            while (true)
            {
                // XOR with the same key twice gives back the original value, so after the default
                // case resets state, the next pass lands on the same case as the first pass did.
                state ^= ldygyl.efufku(778);
                switch (state)
                {
                    case 142:
                        state = 4;
                        continue;
                    case 143:
                        // A seed at or above the looked-up threshold skips the scramble and hash
                        // steps and goes straight to the next stage. The return keeps the tail
                        // call at the end of the method from running a second time.
                        if (seed >= (ulong)(long)ldygyl.efufku(338))
                        {
                            ldygtd.muepmp(seed, licenseKey, product);
                            return;
                        }
                        state = ldygyl.efufku(66);
                        continue;
                    // A remainder at or above the bound breaks out of the loop with scramble still
                    // false; a smaller one sets state for another pass.
                    case 144:
                        if (seed % (ulong)(long)ldygyl.efufku(910) >= (ulong)(long)ldygyl.efufku(5))
                            break;
                        state = 27;
                        continue;
                    // This is the only case that sets scramble, so the XOR after the loop happens
                    // only when the loop exits through here.
                    case 145:
                        scramble = true;
                        break;
                    default:
                        state = ldygyl.efufku(8);
                        continue;
                }
                // Reached only after a case breaks out of the switch; cases that continue go round
                // the loop again.
                break;
            }
            // The mask is cast straight from int to ulong, which in the default unchecked context
            // also sign-extends a negative value.
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(911);
            // remainder is fixed before the second loop and is used only to build the string that
            // is hashed.
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(180);
            // A second, separate state machine with its own start value and XOR key. It either
            // returns, which ends the whole chain at this stage, or breaks out to the call below.
            int step = ldygyl.efufku(14);
            while (true)
            {
                step ^= ldygyl.efufku(98);
                switch (step)
                {
                    case 133:
                        // Formats remainder with a looked-up format string and keeps the string's
                        // hash code. string.GetHashCode is not guaranteed to be the same from one
                        // run to the next, so tests on hash need not come out the same in every
                        // process.
                        hash = remainder.ToString(ldygyk.efufkr(82)).GetHashCode();
                        step = 8;
                        continue;
                    case 134:
                        // hash.ToString() is 1 to 11 characters long, from "0" up to
                        // "-2147483648", so this compares that length plus the suffix length with
                        // the bound; breaking here leads to the call of the next stage.
                        if ((hash.ToString() + ldygyk.efufkr(80)).Length >= ldygyl.efufku(6))
                            break;
                        step = ldygyl.efufku(4);
                        continue;
                    case 135:
                        step = 9;
                        continue;
                    // Returning here ends the void chain without reaching ldygtd or any later
                    // stage.
                    case 136:
                        return;
                    default:
                        step = ldygyl.efufku(14);
                        continue;
                }
                break;
            }
            // Runs when the second loop breaks; the seed passed on is the reduced and possibly
            // XORed value, not the one the caller gave.
            ldygtd.muepmp(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Second stage, built like ldygtc but taking its start values from IronXL.WorkSheet.dpdddx and
    /// IronXL.Formatting.ConditionalFormatting.kvogft as well as ldygyl.efufku, and using negative
    /// case labels.
    /// </summary>
    internal static class ldygtd
    {
        /// <summary>
        /// Same shape as xrvyyd: reduce, optional XOR, hash loop, then ldygte.eocbgf unless a loop
        /// returns first.
        /// </summary>
        internal static void muepmp(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(912);
            bool scramble = false;
            // The start state and its default reset both call dpdddx(76), so after a reset the XOR
            // pass repeats the first pass's case.
            int state = IronXL.WorkSheet.dpdddx(76);
            while (true)
            {
                state ^= ldygyl.efufku(1104);
                switch (state)
                {
                    // A remainder at or above the bound breaks out with scramble false; a smaller
                    // one sets state to -7 before the next XOR.
                    case -146:
                        if (seed % (ulong)(long)ldygyl.efufku(914) >= (ulong)(long)ldygyl.efufku(5))
                            break;
                        state = -7;
                        continue;
                    case -145:
                        state = -25;
                        continue;
                    // Early hand-off: seeds at or above the efufku(913) threshold call eocbgf and
                    // return, so the tail call below is skipped.
                    case -144:
                        if (seed >= (ulong)(long)ldygyl.efufku(913))
                        {
                            ldygte.eocbgf(seed, licenseKey, product);
                            return;
                        }
                        state = IronXL.Formatting.ConditionalFormatting.kvogft(74);
                        continue;
                    case -143:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = IronXL.WorkSheet.dpdddx(76);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(915);
            // The divisor comes from efufku(9); the remainder is then formatted and hashed by the
            // next loop.
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(9);
            int step = IronXL.Formatting.ConditionalFormatting.kvogft(87);
            while (true)
            {
                step ^= ldygyl.efufku(1003);
                switch (step)
                {
                    case -135:
                        // If this case runs before case -133, hash is still 0 and the string
                        // measured is "0" plus the suffix.
                        if ((hash.ToString() + ldygyk.efufkr(74)).Length >= ldygyl.efufku(6))
                            break;
                        step = -8;
                        continue;
                    case -134:
                        step = -2;
                        continue;
                    case -133:
                        hash = remainder.ToString(ldygyk.efufkr(67)).GetHashCode();
                        step = -3;
                        continue;
                    // Returning here stops the chain at ldygtd.
                    case -132:
                        return;
                    default:
                        step = IronXL.Formatting.ConditionalFormatting.kvogft(87);
                        continue;
                }
                break;
            }
            // Tail call made only after the hash loop breaks.
            ldygte.eocbgf(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Third stage, following the same pattern and ending in ldygtf.rfhfto.
    /// </summary>
    internal static class ldygte
    {
        internal static void eocbgf(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(916);
            bool scramble = false;
            // Start value and default reset both come from efufku(486).
            int state = ldygyl.efufku(486);
            while (true)
            {
                state ^= ldygyl.efufku(1108);
                switch (state)
                {
                    // Seeds at or above the efufku(917) threshold go straight on to rfhfto and
                    // return.
                    case 143:
                        if (seed >= (ulong)(long)ldygyl.efufku(917))
                        {
                            ldygtf.rfhfto(seed, licenseKey, product);
                            return;
                        }
                        state = 1;
                        continue;
                    // In this stage the remainder bound is fetched from index 6, where the first
                    // two stages use index 5.
                    case 144:
                        if (seed % (ulong)(long)ldygyl.efufku(918) >= (ulong)(long)ldygyl.efufku(6))
                            break;
                        state = 3;
                        continue;
                    case 145:
                        state = ldygyl.efufku(0);
                        continue;
                    case 146:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = ldygyl.efufku(486);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(919);
            // The remainder divisor efufku(920) is a different lookup from the seed modulus
            // efufku(916) above.
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(920);
            int step = IronXL.Formatting.ConditionalFormatting.kvogft(83);
            while (true)
            {
                step ^= ldygyl.efufku(448);
                switch (step)
                {
                    case -142:
                        // Only place in this loop where hash changes from 0.
                        hash = remainder.ToString(ldygyk.efufkr(65)).GetHashCode();
                        step = -3;
                        continue;
                    case -141:
                        step = -6;
                        continue;
                    case -140:
                        if ((hash.ToString() + ldygyk.efufkr(71)).Length >= ldygyl.efufku(6))
                            break;
                        step = -4;
                        continue;
                    // Returning here ends the chain at ldygte.
                    case -139:
                        return;
                    default:
                        step = IronXL.Formatting.ConditionalFormatting.kvogft(83);
                        continue;
                }
                break;
            }
            ldygtf.rfhfto(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Fourth stage, passing its seed on to ldygtg.xstvqg.
    /// </summary>
    internal static class ldygtf
    {
        internal static void rfhfto(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(921);
            bool scramble = false;
            // Both loops in this method start from efufku(16), but they XOR with keys fetched by
            // different indices, 1106 and 1105, so each walks its own case sequence.
            int state = ldygyl.efufku(16);
            while (true)
            {
                state ^= ldygyl.efufku(1106);
                switch (state)
                {
                    case 138:
                        if (seed % (ulong)(long)ldygyl.efufku(923) >= (ulong)(long)ldygyl.efufku(20))
                            break;
                        state = 8;
                        continue;
                    case 139:
                        // Seeds at or above the efufku(922) threshold hand off to xstvqg and
                        // return.
                        if (seed >= (ulong)(long)ldygyl.efufku(922))
                        {
                            ldygtg.xstvqg(seed, licenseKey, product);
                            return;
                        }
                        state = 15;
                        continue;
                    case 140:
                        state = ldygyl.efufku(46);
                        continue;
                    case 141:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = ldygyl.efufku(16);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(924);
            // remainder uses divisor efufku(539).
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(539);
            int step = ldygyl.efufku(16);
            while (true)
            {
                step ^= ldygyl.efufku(1105);
                switch (step)
                {
                    case 135:
                        if ((hash.ToString() + ldygyk.efufkr(120)).Length >= ldygyl.efufku(6))
                            break;
                        step = 13;
                        continue;
                    case 136:
                        step = 15;
                        continue;
                    case 137:
                        // Formats remainder with its own looked-up format string before hashing.
                        hash = remainder.ToString(ldygyk.efufkr(113)).GetHashCode();
                        step = ldygyl.efufku(0);
                        continue;
                    // Returning here ends the chain at ldygtf.
                    case 138:
                        return;
                    default:
                        step = ldygyl.efufku(16);
                        continue;
                }
                break;
            }
            ldygtg.xstvqg(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Fifth stage, passing its seed on to ldygth.wtgsrk.
    /// </summary>
    internal static class ldygtg
    {
        internal static void xstvqg(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(925);
            bool scramble = false;
            // Start value and default reset both come from efufku(1033).
            int state = ldygyl.efufku(1033);
            while (true)
            {
                state ^= ldygyl.efufku(1112);
                switch (state)
                {
                    case 136:
                        state = 27;
                        continue;
                    case 137:
                        // The remainder test here fetches both divisor and bound from indices used
                        // by no earlier stage, 288 and 41.
                        if (seed % (ulong)(long)ldygyl.efufku(288) >= (ulong)(long)ldygyl.efufku(41))
                            break;
                        state = 24;
                        continue;
                    case 138:
                        // Seeds at or above the efufku(926) threshold hand off to wtgsrk and
                        // return.
                        if (seed >= (ulong)(long)ldygyl.efufku(926))
                        {
                            ldygth.wtgsrk(seed, licenseKey, product);
                            return;
                        }
                        state = 26;
                        continue;
                    case 139:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = ldygyl.efufku(1033);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(927);
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(928);
            int step = ldygyl.efufku(486);
            while (true)
            {
                step ^= ldygyl.efufku(93);
                switch (step)
                {
                    case 145:
                        // Only place in this loop where hash is set.
                        hash = remainder.ToString(ldygyk.efufkr(119)).GetHashCode();
                        step = 28;
                        continue;
                    case 146:
                        step = 29;
                        continue;
                    case 147:
                        if ((hash.ToString() + ldygyk.efufkr(117)).Length >= ldygyl.efufku(6))
                            break;
                        step = ldygyl.efufku(498);
                        continue;
                    // Returning here ends the chain at ldygtg.
                    case 148:
                        return;
                    default:
                        step = ldygyl.efufku(486);
                        continue;
                }
                break;
            }
            ldygth.wtgsrk(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Sixth stage, passing its seed on to ldygti.yhvnqg.
    /// </summary>
    internal static class ldygth
    {
        internal static void wtgsrk(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(929);
            bool scramble = false;
            // The start state comes from ldygwc.bamufm(103), and the default case resets to that
            // same call.
            int state = ldygwc.bamufm(103);
            while (true)
            {
                state ^= ldygyl.efufku(448);
                switch (state)
                {
                    case -133:
                        // Seeds at or above the efufku(930) threshold hand off to yhvnqg and
                        // return.
                        if (seed >= (ulong)(long)ldygyl.efufku(930))
                        {
                            ldygti.yhvnqg(seed, licenseKey, product);
                            return;
                        }
                        state = -11;
                        continue;
                    case -132:
                        if (seed % (ulong)(long)ldygyl.efufku(931) >= (ulong)(long)ldygyl.efufku(46))
                            break;
                        state = -9;
                        continue;
                    case -131:
                        state = -12;
                        continue;
                    case -130:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = ldygwc.bamufm(103);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(932);
            // remainder uses divisor efufku(933) and feeds only the hash below.
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(933);
            int step = ldygyl.efufku(58);
            while (true)
            {
                step ^= ldygyl.efufku(1106);
                switch (step)
                {
                    case 142:
                        if ((hash.ToString() + ldygyk.efufkr(109)).Length >= ldygyl.efufku(6))
                            break;
                        step = 20;
                        continue;
                    case 143:
                        step = 10;
                        continue;
                    case 144:
                        // Only place in this loop where hash is set.
                        hash = remainder.ToString(ldygyk.efufkr(102)).GetHashCode();
                        step = ldygyl.efufku(14);
                        continue;
                    // Returning here ends the chain at ldygth.
                    case 145:
                        return;
                    default:
                        step = ldygyl.efufku(58);
                        continue;
                }
                break;
            }
            ldygti.yhvnqg(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Seventh stage, passing its seed on to ldygtj.ppnady.
    /// </summary>
    internal static class ldygti
    {
        internal static void yhvnqg(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(934);
            bool scramble = false;
            // Start value and default reset both come from kvogft(95).
            int state = IronXL.Formatting.ConditionalFormatting.kvogft(95);
            while (true)
            {
                state ^= ldygyl.efufku(1104);
                switch (state)
                {
                    case -134:
                        if (seed % (ulong)(long)ldygyl.efufku(936) >= (ulong)(long)ldygyl.efufku(46))
                            break;
                        state = -11;
                        continue;
                    case -133:
                        // Seeds at or above the efufku(935) threshold hand off to ppnady and
                        // return; smaller ones take their next state from ldygwc.bamufm(103).
                        if (seed >= (ulong)(long)ldygyl.efufku(935))
                        {
                            ldygtj.ppnady(seed, licenseKey, product);
                            return;
                        }
                        state = ldygwc.bamufm(103);
                        continue;
                    case -132:
                        state = -12;
                        continue;
                    case -131:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = IronXL.Formatting.ConditionalFormatting.kvogft(95);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(937);
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(663);
            int step = IronXL.Formatting.ConditionalFormatting.kvogft(96);
            while (true)
            {
                step ^= ldygyl.efufku(1110);
                switch (step)
                {
                    case -133:
                        if ((hash.ToString() + ldygyk.efufkr(100)).Length >= ldygyl.efufku(6))
                            break;
                        step = -14;
                        continue;
                    case -132:
                        // The next step here is fetched from IronXL.RangeColumn.qibusk(123) rather
                        // than written as a literal.
                        step = IronXL.RangeColumn.qibusk(123);
                        continue;
                    case -131:
                        hash = remainder.ToString(ldygyk.efufkr(157)).GetHashCode();
                        step = -9;
                        continue;
                    // Returning here ends the chain at ldygti.
                    case -130:
                        return;
                    default:
                        step = IronXL.Formatting.ConditionalFormatting.kvogft(96);
                        continue;
                }
                break;
            }
            ldygtj.ppnady(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Eighth stage, passing its seed on to ldygtk.qpkerw.
    /// </summary>
    internal static class ldygtj
    {
        internal static void ppnady(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(938);
            bool scramble = false;
            // Start value and default reset both come from kvogft(106).
            int state = IronXL.Formatting.ConditionalFormatting.kvogft(106);
            while (true)
            {
                state ^= ldygyl.efufku(98);
                switch (state)
                {
                    case -136:
                        // Seeds at or above the efufku(939) threshold hand off to qpkerw and
                        // return.
                        if (seed >= (ulong)(long)ldygyl.efufku(939))
                        {
                            ldygtk.qpkerw(seed, licenseKey, product);
                            return;
                        }
                        state = -9;
                        continue;
                    case -135:
                        if (seed % (ulong)(long)ldygyl.efufku(940) >= (ulong)(long)ldygyl.efufku(5))
                            break;
                        state = -11;
                        continue;
                    case -134:
                        state = IronXL.Formatting.ConditionalFormatting.kvogft(84);
                        continue;
                    case -133:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = IronXL.Formatting.ConditionalFormatting.kvogft(106);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(941);
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(942);
            // The second loop starts from efufku(6) and XORs with efufku(481).
            int step = ldygyl.efufku(6);
            while (true)
            {
                step ^= ldygyl.efufku(481);
                switch (step)
                {
                    case 147:
                        hash = remainder.ToString(ldygyk.efufkr(147)).GetHashCode();
                        step = 5;
                        continue;
                    case 148:
                        step = 4;
                        continue;
                    case 149:
                        if ((hash.ToString() + ldygyk.efufkr(145)).Length >= ldygyl.efufku(6))
                            break;
                        step = ldygyl.efufku(4);
                        continue;
                    // Returning here ends the chain at ldygtj.
                    case 150:
                        return;
                    default:
                        step = ldygyl.efufku(6);
                        continue;
                }
                break;
            }
            ldygtk.qpkerw(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Ninth stage, passing its seed on to ldygtl.mocrdc.
    /// </summary>
    internal static class ldygtk
    {
        internal static void qpkerw(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(943);
            bool scramble = false;
            // Start value and default reset both come from kvogft(85); the pass key efufku(481) is
            // the same one the previous stage's hash loop uses.
            int state = IronXL.Formatting.ConditionalFormatting.kvogft(85);
            while (true)
            {
                state ^= ldygyl.efufku(481);
                switch (state)
                {
                    case -139:
                        // Seeds at or above the efufku(944) threshold hand off to mocrdc and
                        // return; smaller ones take their next state from dpdddx(86).
                        if (seed >= (ulong)(long)ldygyl.efufku(944))
                        {
                            ldygtl.mocrdc(seed, licenseKey, product);
                            return;
                        }
                        state = IronXL.WorkSheet.dpdddx(86);
                        continue;
                    case -138:
                        state = -26;
                        continue;
                    case -137:
                        if (seed % (ulong)(long)ldygyl.efufku(485) >= (ulong)(long)ldygyl.efufku(8))
                            break;
                        state = -24;
                        continue;
                    case -136:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = IronXL.Formatting.ConditionalFormatting.kvogft(85);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(945);
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(296);
            // The start value for this loop comes from
            // TorteNo.Properties.Resources.ewkamr. Its default case returns to that
            // same value.
            int step = TorteNo.Properties.Resources.ewkamr(108);
            while (true)
            {
                step ^= ldygyl.efufku(1111);
                switch (step)
                {
                    case -137:
                        step = -6;
                        continue;
                    case -136:
                        // Only place in this loop where hash is set.
                        hash = remainder.ToString(ldygyk.efufkr(138)).GetHashCode();
                        step = -12;
                        continue;
                    case -135:
                        if ((hash.ToString() + ldygyk.efufkr(136)).Length >= ldygyl.efufku(6))
                            break;
                        step = IronXL.Formatting.ConditionalFormatting.kvogft(88);
                        continue;
                    // Returning here ends the chain at ldygtk.
                    case -134:
                        return;
                    default:
                        step = TorteNo.Properties.Resources.ewkamr(108);
                        continue;
                }
                break;
            }
            ldygtl.mocrdc(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Tenth stage, passing its seed on to ldygtm.kyulud.
    /// </summary>
    internal static class ldygtl
    {
        internal static void mocrdc(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(946);
            bool scramble = false;
            // Start value and default reset both come from dpdddx(72).
            int state = IronXL.WorkSheet.dpdddx(72);
            while (true)
            {
                state ^= ldygyl.efufku(993);
                switch (state)
                {
                    // A smaller remainder takes its next state from
                    // TorteNo.Properties.Resources.ewkamr(109).
                    case -138:
                        if (seed % (ulong)(long)ldygyl.efufku(593) >= (ulong)(long)ldygyl.efufku(20))
                            break;
                        state = TorteNo.Properties.Resources.ewkamr(109);
                        continue;
                    case -137:
                        // Seeds at or above the efufku(947) threshold hand off to kyulud and
                        // return.
                        if (seed >= (ulong)(long)ldygyl.efufku(947))
                        {
                            ldygtm.kyulud(seed, licenseKey, product);
                            return;
                        }
                        state = -30;
                        continue;
                    case -136:
                        state = -20;
                        continue;
                    case -135:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = IronXL.WorkSheet.dpdddx(72);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(948);
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(949);
            // The hash loop starts from ldygwc.bamufm(94), and its default case resets to that
            // same call.
            int step = ldygwc.bamufm(94);
            while (true)
            {
                step ^= ldygyl.efufku(1003);
                switch (step)
                {
                    case -136:
                        if ((hash.ToString() + ldygyk.efufkr(129)).Length >= ldygyl.efufku(6))
                            break;
                        step = -1;
                        continue;
                    case -135:
                        // After hashing, the next step comes from ewkamr(111).
                        hash = remainder.ToString(ldygyk.efufkr(186)).GetHashCode();
                        step = TorteNo.Properties.Resources.ewkamr(111);
                        continue;
                    case -134:
                        step = -2;
                        continue;
                    // Returning here ends the chain at ldygtl.
                    case -133:
                        return;
                    default:
                        step = ldygwc.bamufm(94);
                        continue;
                }
                break;
            }
            ldygtm.kyulud(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Last XOR stage, passing its seed on to ldygtn.jtavxo.
    /// </summary>
    internal static class ldygtm
    {
        internal static void kyulud(ulong seed, string licenseKey, ldygwm product)
        {
            int hash = 0;
            seed %= (ulong)(long)ldygyl.efufku(950);
            bool scramble = false;
            // Start value and default reset both come from efufku(6).
            int state = ldygyl.efufku(6);
            while (true)
            {
                state ^= ldygyl.efufku(93);
                switch (state)
                {
                    case 140:
                        // Seeds at or above the efufku(951) threshold hand off to jtavxo and
                        // return.
                        if (seed >= (ulong)(long)ldygyl.efufku(951))
                        {
                            ldygtn.jtavxo(seed, licenseKey, product);
                            return;
                        }
                        state = 1;
                        continue;
                    case 141:
                        state = ldygyl.efufku(5);
                        continue;
                    case 142:
                        if (seed % (ulong)(long)ldygyl.efufku(622) >= (ulong)(long)ldygyl.efufku(20))
                            break;
                        state = 0;
                        continue;
                    case 143:
                        // Only setter of scramble in this stage.
                        scramble = true;
                        break;
                    default:
                        state = ldygyl.efufku(6);
                        continue;
                }
                break;
            }
            if (scramble)
                seed ^= (ulong)ldygyl.efufku(952);
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(953);
            int step = ldygyl.efufku(46);
            while (true)
            {
                step ^= ldygyl.efufku(568);
                switch (step)
                {
                    case 141:
                        if ((hash.ToString() + ldygyk.efufkr(184)).Length >= ldygyl.efufku(6))
                            break;
                        step = 22;
                        continue;
                    case 142:
                        step = ldygyl.efufku(28);
                        continue;
                    case 143:
                        hash = remainder.ToString(ldygyk.efufkr(177)).GetHashCode();
                        step = 11;
                        continue;
                    // Returning here ends the chain before jtavxo runs.
                    case 144:
                        return;
                    default:
                        step = ldygyl.efufku(46);
                        continue;
                }
                break;
            }
            // After this call, jtavxo is the first method in the void chain that reads licenseKey;
            // every stage before it only forwards the key.
            ldygtn.jtavxo(seed, licenseKey, product);
        }
    }
    /// <summary>
    /// Final stage of the void chain; it holds the only static field in the document.
    /// </summary>
    internal static class ldygtn
    {
        /// <summary>
        /// Shared by every call in the process. Nothing in this document clears it, so once it is
        /// true every later call to jtavxo returns early.
        /// </summary>
        internal static bool fxnscg;
        /// <summary>
        /// Adds the current millisecond to the seed, builds a string from the seed, the key and two
        /// looked-up pieces, and compares that string with the seed formatted on its own.
        /// </summary>
        internal static void jtavxo(ulong seed, string licenseKey, ldygwm product)
        {
            // Millisecond is 0 to 999. In the default unchecked context the ulong sum can wrap:
            // 18446744073709551615 plus 5 gives 4.
            seed += (ulong)DateTime.Now.Millisecond;
            // A null licenseKey is concatenated as an empty string, so no exception is raised here
            // for null.
            string composite = seed.ToString() + ldygyk.efufkr(183) + licenseKey + ldygyk.efufkr(181);
            // The comparison runs only while the flag is false, so a true result is kept and never
            // evaluated again.
            if (!fxnscg)
                fxnscg = composite == seed.ToString(ldygyk.efufkr(172));
            // When the flag is set, the key and product never reach ldygun.cvlqzp.
            if (fxnscg)
                return;
            ldygun.cvlqzp(licenseKey, product);
        }
    }
    /// <summary>
    /// Entry point of the bool chain and the only public method in the document.
    /// </summary>
    internal static class ldygto
    {
        /// <summary>
        /// Starts the chain with a seed from efufku(954) and returns whatever ubpsxs and the later
        /// stages return.
        /// </summary>
        public static bool mjawoz(string licenseKey, ldygwm product)
        {
            try
            {
                var seed = (ulong)ldygyl.efufku(954);
                return ldygtp.ubpsxs(seed, licenseKey, product);
            }
            catch (Exception ex)
            {
                // Any exception from the chain, including a DivideByZeroException from a zero
                // modulus, is rethrown as a LicensingException with the product and the trimmed
                // message; a null message becomes an empty string. ex itself is not passed to the
                // constructor.
                throw new IronSoftware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
    /// <summary>
    /// First bool stage; it either returns a value from its loop or hands off to ldygtq.uhwlxr.
    /// </summary>
    internal static class ldygtp
    {
        /// <summary>
        /// Returns whether efufku(0) is non-zero when the step 146 case is reached; otherwise it
        /// returns the result of uhwlxr.
        /// </summary>
        internal static bool ubpsxs(ulong seed, string licenseKey, ldygwm product)
        {
            // text stays null until the step 143 branch formats the remainder.
            string text = null;
            seed %= (ulong)(long)ldygyl.efufku(955);
            // decimal holds every ulong and int value exactly, so this comparison has no overflow
            // or rounding; seeds at or above the bound go straight to uhwlxr.
            if ((decimal)seed >= new decimal(ldygyl.efufku(525)))
                return ldygtq.uhwlxr(seed, licenseKey, product);
            // When the remainder is below the bound, the seed is XORed with efufku(956) before the
            // remainder below is taken.
            if (seed % (ulong)(long)ldygyl.efufku(500) < (ulong)(long)ldygyl.efufku(568))
                seed ^= (ulong)ldygyl.efufku(956);
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(957);
            // Two variables drive this loop: state picks the switch case after XOR with
            // efufku(993), and step picks the action inside case 143.
            int step = ldygyl.efufku(1);
            int state = ldygyl.efufku(8);
            while (true)
            {
                state ^= ldygyl.efufku(993);
                switch (state)
                {
                    case 142:
                        state = 26;
                        continue;
                    // Each handled step ends by XORing step with efufku(98) and setting state to
                    // efufku(498); an unhandled step only sets state to 4 and goes round again.
                    case 143:
                        if (step == 143)
                        {
                            text = remainder.ToString(ldygyk.efufkr(162));
                            step = 30;
                        }
                        else if (step == 144)
                        {
                            // If text is still null it concatenates as empty, so only the suffix
                            // length is measured.
                            if ((text + ldygyk.efufkr(160)).Length >= ldygyl.efufku(6))
                                return ldygtq.uhwlxr(seed, licenseKey, product);
                            step = 28;
                        }
                        else if (step == 145)
                        {
                            step = ldygyl.efufku(655);
                        }
                        else if (step == 146)
                        {
                            // Ends the chain here without reaching uhwlxr.
                            return ldygyl.efufku(0) != 0;
                        }
                        else
                        {
                            state = 4;
                            continue;
                        }
                        step ^= ldygyl.efufku(98);
                        state = ldygyl.efufku(498);
                        continue;
                    // Puts both variables back to their start values.
                    case 144:
                        step = ldygyl.efufku(1);
                        state = ldygyl.efufku(8);
                        continue;
                    // Advances step without running any step action, then sets state for the next
                    // pass.
                    case 145:
                        step ^= ldygyl.efufku(98);
                        state = ldygyl.efufku(498);
                        continue;
                    default:
                        state = ldygyl.efufku(498);
                        continue;
                }
            }
        }
    }
    /// <summary>
    /// Second bool stage, built like ldygtp and handing off to ldygtr.piavul.
    /// </summary>
    internal static class ldygtq
    {
        internal static bool uhwlxr(ulong seed, string licenseKey, ldygwm product)
        {
            string text = null;
            // The seed is reduced again with a new modulus, efufku(958).
            seed %= (ulong)(long)ldygyl.efufku(958);
            // Exact decimal comparison; seeds at or above efufku(959) go straight to piavul.
            if ((decimal)seed >= new decimal(ldygyl.efufku(959)))
                return ldygtr.piavul(seed, licenseKey, product);
            // Small remainders XOR the seed with efufku(960).
            if (seed % (ulong)(long)ldygyl.efufku(32) < (ulong)(long)ldygyl.efufku(122))
                seed ^= (ulong)ldygyl.efufku(960);
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(961);
            int step = ldygyl.efufku(66);
            // state starts at the literal 11, and case 138 resets it to the same literal.
            int state = 11;
            while (true)
            {
                state ^= ldygyl.efufku(1105);
                switch (state)
                {
                    case 137:
                        state = 14;
                        continue;
                    case 138:
                        step = ldygyl.efufku(66);
                        state = 11;
                        continue;
                    // Step actions: 144 tests the text length, 145 formats the remainder into
                    // text, 146 moves step on, 147 returns; any other step sets state from
                    // efufku(40).
                    case 139:
                        if (step == 144)
                        {
                            // A null text counts as empty here, as in ldygtp.
                            if ((text + ldygyk.efufkr(213)).Length >= ldygyl.efufku(6))
                                return ldygtr.piavul(seed, licenseKey, product);
                            step = 24;
                        }
                        else if (step == 145)
                        {
                            text = remainder.ToString(ldygyk.efufkr(250));
                            step = 27;
                        }
                        else if (step == 146)
                        {
                            step = 25;
                        }
                        else if (step == 147)
                        {
                            // Ends the chain here without reaching piavul.
                            return ldygyl.efufku(0) != 0;
                        }
                        else
                        {
                            state = ldygyl.efufku(40);
                            continue;
                        }
                        step ^= ldygyl.efufku(1109);
                        state = ldygyl.efufku(20);
                        continue;
                    // Advances step with the same key the step actions use, without running an
                    // action.
                    case 140:
                        step ^= ldygyl.efufku(1109);
                        state = ldygyl.efufku(20);
                        continue;
                    default:
                        state = ldygyl.efufku(20);
                        continue;
                }
            }
        }
    }
    /// <summary>
    /// Third bool stage, handing off to ldygts.xvcmjs.
    /// </summary>
    internal static class ldygtr
    {
        /// <summary>
        /// Returns whether efufku(0) is non-zero when step 140 is reached; otherwise it returns the
        /// result of xvcmjs.
        /// </summary>
        internal static bool piavul(ulong seed, string licenseKey, ldygwm product)
        {
            string text = null;
            seed %= (ulong)(long)ldygyl.efufku(962);
            // Exact decimal comparison; seeds at or above efufku(963) go straight to xvcmjs.
            if ((decimal)seed >= new decimal(ldygyl.efufku(963)))
                return ldygts.xvcmjs(seed, licenseKey, product);
            // Small remainders XOR the seed with efufku(964).
            if (seed % (ulong)(long)ldygyl.efufku(821) < (ulong)(long)ldygyl.efufku(760))
                seed ^= (ulong)ldygyl.efufku(964);
            ulong remainder = seed % (ulong)(long)ldygyl.efufku(965);
            int step = ldygyl.efufku(20);
            // state starts at the literal 21, and case 145 resets it to the same literal.
            int state = 21;
            while (true)
            {
                state ^= ldygyl.efufku(568);
                switch (state)
                {
                    // Takes its next state from efufku(11).
                    case 144:
                        state = ldygyl.efufku(11);
                        continue;
                    case 145:
                        step = ldygyl.efufku(20);
                        state = 21;
                        continue;
                    case 146:
                        // Step actions: 137 tests the text length, 138 moves step on, 139 formats
                        // the remainder into text, 140 returns; any other step sets state to 23.
                        if (step == 137)
                        {
                            // If text is still null, only the suffix length is measured.
                            if ((text + ldygyk.efufkr(248)).Length >= ldygyl.efufku(6))
                                return ldygts.xvcmjs(seed, licenseKey, product);
                            step = 11;
                        }
                        else if (step == 138)
                        {
                            step = 13;
                        }
                        else if (step == 139)
                        {
                            text = remainder.ToString(ldygyk.efufkr(237));
                            step = 14;
                        }
                        else if (step == 140)
                        {
                            // Ends the chain here without reaching xvcmjs.
                            return ldygyl.efufku(0) != 0;
                        }
                        else
                        {
                            state = 23;
                            continue;
                        }
                        step ^= ldygyl.efufku(1105);
                        state = ldygyl.efufku(43);
                        continue;
                    // Advances step without running an action, then sets state from efufku(43).
                    case 147:
                        step ^= ldygyl.efufku(1105);
                        state = ldygyl.efufku(43);
                        continue;
                    default:
                        state = ldygyl.efufku(43);
                        continue;
                }
            }
        }
    }
}
