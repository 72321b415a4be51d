/*
 * Checks a license key for a product by running a fixed chain of thirteen static stages, from
 * tmsjnj.lbyvjw through tmsjnv.gnegmr, which passes on to tmsjnw.wpssmy. tmsjni.obndsr is the
 * entry point: it builds a starting seed from tmskac.vsvfki, starts the chain, and turns any
 * exception raised along it into a LicensingException. Each stage receives the seed, the key, the
 * product and the shared out message. It reduces the seed by a modulus and walks two small state
 * machines driven by XOR on a state value. A stage exits only by forwarding all four arguments to
 * the next stage, by returning tmskac.vsvfki(0) != 0, or by throwing. The message string, passed
 * by reference down the chain, and the seed each stage passes on are the only state the stages
 * share.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Entry point of the chain; holds only obndsr.
    /// </summary>
    internal static class tmsjni
    {
        /// <summary>
        /// Returns the verdict of the stage chain for licenseKey and product, with message holding
        /// whatever text the stages last wrote. Any exception thrown inside the chain is rethrown
        /// as LicensingException, so callers see one exception type. That includes a
        /// DivideByZeroException from a zero modulus or a FormatException from a message format.
        /// </summary>
        public static bool obndsr(string licenseKey, tmsjyd product, out string message)
        {
            // The out parameter is assigned before the try so the catch block can read it. If the
            // chain throws after a stage has written text, that text is kept and placed ahead of
            // the exception detail.
            message = "";

            try
            {
                // The lookup returns an int, and the cast to ulong is unchecked by default. A
                // negative value therefore wraps to a large unsigned number instead of throwing;
                // for example -1 becomes 18446744073709551615.
                var seed = (ulong) tmskac.vsvfki(69);
                // message is passed straight through as out, so every stage down the chain writes
                // to the same variable this method returns to its caller.
                return tmsjnj.lbyvjw(seed, licenseKey, product, out message);
            }

            catch (Exception ex)
            {
                // Joins the message collected so far, a separator text from tmskab.vsvfkf and the
                // inner exception text, then trims the result. With an empty message the result
                // begins with the separator, and Trim drops it only if it is whitespace.
                throw new LicensingException(product, (message + tmskab.vsvfkf(31072) + ex.Message).Trim());
            }
        }
    }
    /// <summary>
    /// First stage after the entry point; its only member either forwards to tmsjnk.jkbcyb or ends
    /// the check.
    /// </summary>
    internal static class tmsjnj
    {
        /// <summary>
        /// Reduces the seed and uses a state loop to decide whether to forward at once or to XOR
        /// the seed with a mask. A step loop then decides whether to forward after a hash length
        /// test or to return a boolean. Every forward passes the current seed, so a mask applied
        /// here is what the next stage receives.
        /// </summary>
        internal static bool lbyvjw(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            // hash stays 0 until the step loop's hash case runs. If the length test is reached
            // first, it measures "0" plus the suffix, which is one character plus the suffix
            // length.
            var hash = default(int);
            // Bounds the seed below the modulus from tmskac.vsvfki(70). A zero modulus throws
            // DivideByZeroException, which the entry point converts into LicensingException.
            seed %= (ulong) tmskac.vsvfki(70);

            // Set only by the state case that ends the loop with a mask; the other loop exit
            // leaves the seed unmasked.
            var applyMask = false;
            var searching = true;
            // The state starts from tmsjmx.rahxet(77) and is XORed with tmskac.vsvfki(1015) at the
            // top of each pass. The case reached is therefore the XOR of the stored value and that
            // key, not the stored value itself.
            var state = tmsjmx.rahxet(77);
            while (searching)
            {
                state ^= tmskac.vsvfki(1015);
                // Case label order carries no meaning here; only the XOR result selects a case.
                // Default restores the start value, so an unmatched result restarts the walk from
                // its first state.
                switch (state)
                {
                    case -113:
                        // The comparison is unsigned. The seed already lies below the modulus, so
                        // this forward can fire only when the threshold is at most that modulus
                        // minus one.
                        if (seed >= (ulong) tmskac.vsvfki(71))
                        {
                            // Early forward: the seed goes on reduced but never masked, and the
                            // step loop below is skipped.
                            return tmsjnk.jkbcyb(seed, licenseKey, product, out message);
                        }
                        state = -17;
                        break;
                    case -112:
                        // Leaves the loop with the mask off when the seed's residue under one
                        // lookup reaches a second lookup. For example, seed 17 with modulus 5
                        // gives residue 2, which passes only if the bound is 2 or less.
                        if (seed % (ulong) tmskac.vsvfki(72) >= (ulong) tmskac.vsvfki(7))
                        {
                            searching = false;
                            break;
                        }
                        state = -19;
                        break;
                    case -111:
                        state = -18;
                        break;
                    case -110:
                        // Leaves the loop with the mask on; this is the one path on which the XOR
                        // below runs.
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmsjmx.rahxet(77);
                        break;
                }
            }

            if (applyMask)
            {
                // XOR with the mask can lift the seed above the earlier modulus, so the next stage
                // reduces it again with its own modulus.
                seed ^= (ulong) tmskac.vsvfki(73);
            }

            // remainder is taken after masking, so it reflects the masked seed when the mask was
            // applied.
            var remainder = seed % (ulong) tmskac.vsvfki(64);
            // Second state machine: step is XORed with tmskac.vsvfki(516) on each pass, and its
            // default returns step to tmskac.vsvfki(14).
            var step = tmskac.vsvfki(14);
            while (true)
            {
                step ^= tmskac.vsvfki(516);
                switch (step)
                {
                    case 117:
                        // Formats remainder with a format string from tmskab.vsvfkf and keeps only
                        // that string's hash code. The formatting follows the current culture
                        // because no format provider is passed.
                        hash = remainder.ToString(tmskab.vsvfkf(31079)).GetHashCode();
                        step = 8;
                        break;
                    case 118:
                        // Counts the characters of the hash text plus a suffix. An int prints as 1
                        // to 11 characters; for example -12345 prints as six. So with an empty
                        // suffix, that hash passes any bound of 6 or less.
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(31077)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            // This forward passes the seed after any mask, unlike the early
                            // forward in the state loop.
                            return tmsjnk.jkbcyb(seed, licenseKey, product, out message);
                        }
                        step = tmskac.vsvfki(48);
                        break;
                    case 119:
                        // Writes the seed into the shared message. The next stage resets message
                        // to empty on entry, so only text from the stage that finally returns
                        // reaches the caller.
                        message = string.Format(tmskab.vsvfkf(31084), seed);
                        step = 6;
                        break;
                    case 120:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = 4;
                        break;
                    case 121:
                        step = 7;
                        break;
                    case 122:
                        // Ends the whole chain with true exactly when tmskac.vsvfki(0) is
                        // non-zero; message keeps whatever this stage last wrote.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmskac.vsvfki(14);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second stage; it forwards to tmsjnl.jqcsvd or ends the check.
    /// </summary>
    internal static class tmsjnk
    {
        /// <summary>
        /// Follows the same shape as tmsjnj.lbyvjw with its own lookup indexes for modulus,
        /// thresholds, mask and keys. The state walk starts from tmskac.vsvfki(16) and the step
        /// walk from tmskac.vsvfki(1).
        /// </summary>
        internal static bool jkbcyb(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // Reduces again the seed passed in, which the previous stage may have masked;
            // afterwards it lies below tmskac.vsvfki(74).
            seed %= (ulong) tmskac.vsvfki(74);

            var applyMask = false;
            var searching = true;
            var state = tmskac.vsvfki(16);
            while (searching)
            {
                // Key 558 drives this walk; default sends an unmatched result back to
                // tmskac.vsvfki(16).
                state ^= tmskac.vsvfki(558);
                switch (state)
                {
                    case 126:
                        state = 15;
                        break;
                    case 127:
                        // Unsigned threshold test against tmskac.vsvfki(75); passing it forwards
                        // the reduced, unmasked seed.
                        if (seed >= (ulong) tmskac.vsvfki(75))
                        {
                            return tmsjnl.jqcsvd(seed, licenseKey, product, out message);
                        }
                        state = 241;
                        break;
                    case 128:
                        // Residue test with modulus tmskac.vsvfki(76) and bound tmskac.vsvfki(48);
                        // success ends the walk with the mask off.
                        if (seed % (ulong) tmskac.vsvfki(76) >= (ulong) tmskac.vsvfki(48))
                        {
                            searching = false;
                            break;
                        }
                        state = 240;
                        break;
                    case 129:
                        // The only route to the mask below.
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmskac.vsvfki(16);
                        break;
                }
            }

            if (applyMask)
            {
                seed ^= (ulong) tmskac.vsvfki(77);
            }

            // Remainder modulus is tmskac.vsvfki(78); a zero value here also throws
            // DivideByZeroException up to the entry point.
            var remainder = seed % (ulong) tmskac.vsvfki(78);
            var step = tmskac.vsvfki(1);
            while (true)
            {
                // Step key is tmskac.vsvfki(35); default restarts from tmskac.vsvfki(1).
                step ^= tmskac.vsvfki(35);
                switch (step)
                {
                    case 116:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = tmskac.vsvfki(42);
                        break;
                    case 117:
                        hash = remainder.ToString(tmskab.vsvfkf(31069)).GetHashCode();
                        step = 2;
                        break;
                    case 118:
                        // The same length rule applies as in the first stage: hash text plus
                        // suffix measured against tmskac.vsvfki(6).
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(31043)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnl.jqcsvd(seed, licenseKey, product, out message);
                        }
                        step = 12;
                        break;
                    case 119:
                        step = 3;
                        break;
                    case 120:
                        // Message text written here is discarded if a later step forwards, because
                        // the next stage clears message first.
                        message = string.Format(tmskab.vsvfkf(31050), seed);
                        step = 0;
                        break;
                    case 121:
                        // Returns the chain's final boolean from this stage.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmskac.vsvfki(1);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third stage; it forwards to tmsjnm.xfyquz.
    /// </summary>
    internal static class tmsjnl
    {
        /// <summary>
        /// Starts its state walk from tmsjlv.wwxgwy(98), XORs state and step with
        /// tmskac.vsvfki(516) and tmskac.vsvfki(836), and otherwise matches the stages before it.
        /// </summary>
        internal static bool jqcsvd(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // The modulus comes from tmskac.vsvfki(79); every later comparison in this stage works
            // on the result.
            seed %= (ulong) tmskac.vsvfki(79);

            var applyMask = false;
            var searching = true;
            var state = tmsjlv.wwxgwy(98);
            while (searching)
            {
                state ^= tmskac.vsvfki(516);
                switch (state)
                {
                    case -119:
                        // An unsigned test against tmskac.vsvfki(80); the same index serves as
                        // threshold again in tmsjnp.
                        if (seed >= (ulong) tmskac.vsvfki(80))
                        {
                            return tmsjnm.xfyquz(seed, licenseKey, product, out message);
                        }
                        state = -12;
                        break;
                    case -118:
                        // Residue modulus tmskac.vsvfki(63) and bound tmskac.vsvfki(8) decide an
                        // unmasked exit.
                        if (seed % (ulong) tmskac.vsvfki(63) >= (ulong) tmskac.vsvfki(8))
                        {
                            searching = false;
                            break;
                        }
                        state = -14;
                        break;
                    case -117:
                        // Stores a value from tmsjlv.wwxgwy(88) instead of a literal; the next
                        // pass still XORs it with the key.
                        state = tmsjlv.wwxgwy(88);
                        break;
                    case -116:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmsjlv.wwxgwy(98);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask index tmskac.vsvfki(81); it takes effect only after the case that sets
                // applyMask.
                seed ^= (ulong) tmskac.vsvfki(81);
            }

            // The remainder uses tmskac.vsvfki(11) as its modulus.
            var remainder = seed % (ulong) tmskac.vsvfki(11);
            var step = tmskac.vsvfki(28);
            while (true)
            {
                step ^= tmskac.vsvfki(836);
                switch (step)
                {
                    case 124:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = 247;
                        break;
                    case 125:
                        step = 11;
                        break;
                    case 126:
                        // The format string for remainder comes from tmskab.vsvfkf(31035).
                        hash = remainder.ToString(tmskab.vsvfkf(31035)).GetHashCode();
                        step = 9;
                        break;
                    case 127:
                        // A passing length test forwards the masked or unmasked seed, whichever
                        // this stage ended with.
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(31021)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnm.xfyquz(seed, licenseKey, product, out message);
                        }
                        step = 246;
                        break;
                    case 128:
                        message = string.Format(tmskab.vsvfkf(30984), seed);
                        step = 10;
                        break;
                    case 129:
                        // Stops the chain here with the boolean derived from tmskac.vsvfki(0).
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmskac.vsvfki(28);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth stage; it forwards to tmsjnn.quayrv.
    /// </summary>
    internal static class tmsjnm
    {
        /// <summary>
        /// State begins at tmsjmx.rahxet(80) with key tmskac.vsvfki(1011); steps begin at
        /// tmskac.vsvfki(28) with key tmskac.vsvfki(964).
        /// </summary>
        internal static bool xfyquz(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // The incoming seed is reduced by tmskac.vsvfki(82).
            seed %= (ulong) tmskac.vsvfki(82);

            var applyMask = false;
            var searching = true;
            var state = tmsjmx.rahxet(80);
            while (searching)
            {
                state ^= tmskac.vsvfki(1011);
                switch (state)
                {
                    case -124:
                        // The threshold tmskac.vsvfki(83) is compared unsigned after reduction.
                        if (seed >= (ulong) tmskac.vsvfki(83))
                        {
                            return tmsjnn.quayrv(seed, licenseKey, product, out message);
                        }
                        state = -2;
                        break;
                    case -123:
                        // Residue of modulus tmskac.vsvfki(84) against bound tmskac.vsvfki(48);
                        // the bound index matches the one in tmsjnk.
                        if (seed % (ulong) tmskac.vsvfki(84) >= (ulong) tmskac.vsvfki(48))
                        {
                            searching = false;
                            break;
                        }
                        state = -4;
                        break;
                    case -122:
                        // Stores tmsjmr.jwxwjs(74), which the next pass XORs with the key.
                        state = tmsjmr.jwxwjs(74);
                        break;
                    case -121:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmsjmx.rahxet(80);
                        break;
                }
            }

            if (applyMask)
            {
                // XOR mask from tmskac.vsvfki(85).
                seed ^= (ulong) tmskac.vsvfki(85);
            }

            // The modulus tmskac.vsvfki(86) sets the range of remainder, from 0 to that modulus
            // minus one.
            var remainder = seed % (ulong) tmskac.vsvfki(86);
            var step = tmskac.vsvfki(28);
            while (true)
            {
                step ^= tmskac.vsvfki(964);
                switch (step)
                {
                    case 114:
                        // Hash of the remainder formatted with tmskab.vsvfkf(31189).
                        hash = remainder.ToString(tmskab.vsvfkf(31189)).GetHashCode();
                        step = 12;
                        break;
                    case 115:
                        step = 9;
                        break;
                    case 116:
                        // The seed is written into message through format tmskab.vsvfkf(31175); a
                        // bad placeholder throws FormatException up to the entry point.
                        message = string.Format(tmskab.vsvfkf(31175), seed);
                        step = 15;
                        break;
                    case 117:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = 13;
                        break;
                    case 118:
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(31164)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnn.quayrv(seed, licenseKey, product, out message);
                        }
                        step = 14;
                        break;
                    case 119:
                        // Ends the chain with this stage's boolean.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmskac.vsvfki(28);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth stage; it forwards to tmsjno.wagrws.
    /// </summary>
    internal static class tmsjnn
    {
        /// <summary>
        /// State starts at tmsjlv.wwxgwy(95) under key 558; the step walk starts at
        /// tmsjmr.jwxwjs(74) under key 836.
        /// </summary>
        internal static bool quayrv(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // The reduction modulus comes from tmskac.vsvfki(87).
            seed %= (ulong) tmskac.vsvfki(87);

            var applyMask = false;
            var searching = true;
            var state = tmsjlv.wwxgwy(95);
            while (searching)
            {
                state ^= tmskac.vsvfki(558);
                switch (state)
                {
                    case -123:
                        // Forwards early when the reduced seed reaches tmskac.vsvfki(88).
                        if (seed >= (ulong) tmskac.vsvfki(88))
                        {
                            return tmsjno.wagrws(seed, licenseKey, product, out message);
                        }
                        state = -9;
                        break;
                    case -122:
                        // Residue modulus tmskac.vsvfki(89) and bound tmskac.vsvfki(28).
                        if (seed % (ulong) tmskac.vsvfki(89) >= (ulong) tmskac.vsvfki(28))
                        {
                            searching = false;
                            break;
                        }
                        // The next raw state comes from tmsjmx.rahxet(85) rather than a literal.
                        state = tmsjmx.rahxet(85);
                        break;
                    case -121:
                        state = -10;
                        break;
                    case -120:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmsjlv.wwxgwy(95);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask value tmskac.vsvfki(90).
                seed ^= (ulong) tmskac.vsvfki(90);
            }

            // Remainder modulus tmskac.vsvfki(91).
            var remainder = seed % (ulong) tmskac.vsvfki(91);
            var step = tmsjmr.jwxwjs(74);
            while (true)
            {
                step ^= tmskac.vsvfki(836);
                switch (step)
                {
                    case -121:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = -6;
                        break;
                    case -120:
                        message = string.Format(tmskab.vsvfkf(26235), seed);
                        step = tmsjlv.wwxgwy(111);
                        break;
                    case -119:
                        step = -1;
                        break;
                    case -118:
                        // This test reads hash; if it runs before the hash case, hash is still 0.
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(26200)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjno.wagrws(seed, licenseKey, product, out message);
                        }
                        step = -2;
                        break;
                    case -117:
                        // Uses format tmskab.vsvfkf(26186) for the remainder before hashing.
                        hash = remainder.ToString(tmskab.vsvfkf(26186)).GetHashCode();
                        step = -4;
                        break;
                    case -116:
                        // The chain ends here with the boolean from tmskac.vsvfki(0).
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmsjmr.jwxwjs(74);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth stage; it forwards to tmsjnp.wibptn.
    /// </summary>
    internal static class tmsjno
    {
        /// <summary>
        /// Both walks use key tmskac.vsvfki(1091); the state starts at tmskac.vsvfki(1097), which
        /// default also restores.
        /// </summary>
        internal static bool wagrws(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // Reduces the seed by tmskac.vsvfki(92).
            seed %= (ulong) tmskac.vsvfki(92);

            var applyMask = false;
            var searching = true;
            var state = tmskac.vsvfki(1097);
            while (searching)
            {
                state ^= tmskac.vsvfki(1091);
                switch (state)
                {
                    case 127:
                        state = 2;
                        break;
                    case 128:
                        // Forwards when the reduced seed is at least tmskac.vsvfki(93).
                        if (seed >= (ulong) tmskac.vsvfki(93))
                        {
                            return tmsjnp.wibptn(seed, licenseKey, product, out message);
                        }
                        state = 252;
                        break;
                    case 129:
                        // Residue modulus tmskac.vsvfki(94) and bound tmskac.vsvfki(8); success
                        // exits with no mask.
                        if (seed % (ulong) tmskac.vsvfki(94) >= (ulong) tmskac.vsvfki(8))
                        {
                            searching = false;
                            break;
                        }
                        // Stores a looked-up raw state, tmskac.vsvfki(676), for the next XOR.
                        state = tmskac.vsvfki(676);
                        break;
                    case 130:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmskac.vsvfki(1097);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask from tmskac.vsvfki(95).
                seed ^= (ulong) tmskac.vsvfki(95);
            }

            // Remainder modulus tmskac.vsvfki(96); the step walk starts from tmsjlv.wwxgwy(95).
            var remainder = seed % (ulong) tmskac.vsvfki(96);
            var step = tmsjlv.wwxgwy(95);
            while (true)
            {
                step ^= tmskac.vsvfki(1091);
                switch (step)
                {
                    case -122:
                        // Message text from format tmskab.vsvfkf(26190) with the seed.
                        message = string.Format(tmskab.vsvfkf(26190), seed);
                        step = -6;
                        break;
                    case -121:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = tmsjlv.wwxgwy(97);
                        break;
                    case -120:
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(26150)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnp.wibptn(seed, licenseKey, product, out message);
                        }
                        step = -5;
                        break;
                    case -119:
                        // Hash built from the remainder with format tmskab.vsvfkf(26142).
                        hash = remainder.ToString(tmskab.vsvfkf(26142)).GetHashCode();
                        step = -11;
                        break;
                    case -118:
                        step = -9;
                        break;
                    case -117:
                        // Returns this stage's boolean as the chain result.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmsjlv.wwxgwy(95);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh stage; it forwards to tmsjnq.lbasih.
    /// </summary>
    internal static class tmsjnp
    {
        /// <summary>
        /// State starts at tmskac.vsvfki(42) under key 1090; steps start at tmsjlv.wwxgwy(93) under
        /// key 964.
        /// </summary>
        internal static bool wibptn(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // Reduction by tmskac.vsvfki(97).
            seed %= (ulong) tmskac.vsvfki(97);

            var applyMask = false;
            var searching = true;
            var state = tmskac.vsvfki(42);
            while (searching)
            {
                state ^= tmskac.vsvfki(1090);
                switch (state)
                {
                    case 121:
                        // Residue modulus tmskac.vsvfki(98) against bound tmskac.vsvfki(43).
                        if (seed % (ulong) tmskac.vsvfki(98) >= (ulong) tmskac.vsvfki(43))
                        {
                            searching = false;
                            break;
                        }
                        state = 11;
                        break;
                    case 122:
                        // Uses tmskac.vsvfki(80) as its threshold, the same lookup tmsjnl uses.
                        if (seed >= (ulong) tmskac.vsvfki(80))
                        {
                            return tmsjnq.lbasih(seed, licenseKey, product, out message);
                        }
                        state = 14;
                        break;
                    case 123:
                        state = 12;
                        break;
                    case 124:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmskac.vsvfki(42);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask from tmskac.vsvfki(99).
                seed ^= (ulong) tmskac.vsvfki(99);
            }

            // Remainder modulus tmskac.vsvfki(100).
            var remainder = seed % (ulong) tmskac.vsvfki(100);
            var step = tmsjlv.wwxgwy(93);
            while (true)
            {
                step ^= tmskac.vsvfki(964);
                switch (step)
                {
                    case -121:
                        message = string.Format(tmskab.vsvfkf(26114), seed);
                        step = -16;
                        break;
                    case -120:
                        // Stores tmsjmr.jwxwjs(68) as the next raw step.
                        step = tmsjmr.jwxwjs(68);
                        break;
                    case -119:
                        // Hashes the remainder formatted by tmskab.vsvfkf(26363).
                        hash = remainder.ToString(tmskab.vsvfkf(26363)).GetHashCode();
                        step = -15;
                        break;
                    case -118:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = -10;
                        break;
                    case -117:
                        // Suffix tmskab.vsvfkf(26345) joins the hash text before counting.
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(26345)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnq.lbasih(seed, licenseKey, product, out message);
                        }
                        step = -3;
                        break;
                    case -116:
                        // The chain result comes from this stage.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmsjlv.wwxgwy(93);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth stage; it forwards to tmsjnr.rgweuw.
    /// </summary>
    internal static class tmsjnq
    {
        /// <summary>
        /// State starts at tmsjmr.jwxwjs(71) under key 1093; steps start at tmskac.vsvfki(20) under
        /// key 836.
        /// </summary>
        internal static bool lbasih(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // Reduction by tmskac.vsvfki(101).
            seed %= (ulong) tmskac.vsvfki(101);

            var applyMask = false;
            var searching = true;
            var state = tmsjmr.jwxwjs(71);
            while (searching)
            {
                state ^= tmskac.vsvfki(1093);
                switch (state)
                {
                    case -126:
                        state = -2;
                        break;
                    case -125:
                        // Residue modulus tmskac.vsvfki(103) and bound tmskac.vsvfki(20).
                        if (seed % (ulong) tmskac.vsvfki(103) >= (ulong) tmskac.vsvfki(20))
                        {
                            searching = false;
                            break;
                        }
                        state = -7;
                        break;
                    case -124:
                        // The unsigned threshold here is tmskac.vsvfki(102).
                        if (seed >= (ulong) tmskac.vsvfki(102))
                        {
                            return tmsjnr.rgweuw(seed, licenseKey, product, out message);
                        }
                        state = -1;
                        break;
                    case -123:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmsjmr.jwxwjs(71);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask from tmskac.vsvfki(104).
                seed ^= (ulong) tmskac.vsvfki(104);
            }

            // Remainder modulus tmskac.vsvfki(105).
            var remainder = seed % (ulong) tmskac.vsvfki(105);
            var step = tmskac.vsvfki(20);
            while (true)
            {
                step ^= tmskac.vsvfki(836);
                switch (step)
                {
                    case 119:
                        // A passing test forwards; otherwise step takes tmskac.vsvfki(16) for the
                        // next XOR.
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(26326)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnr.rgweuw(seed, licenseKey, product, out message);
                        }
                        step = tmskac.vsvfki(16);
                        break;
                    case 120:
                        message = string.Format(tmskab.vsvfkf(26318), seed);
                        step = 15;
                        break;
                    case 121:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = 10;
                        break;
                    case 122:
                        // Hash of the remainder formatted with tmskab.vsvfkf(26301).
                        hash = remainder.ToString(tmskab.vsvfkf(26301)).GetHashCode();
                        step = 1;
                        break;
                    case 123:
                        step = 13;
                        break;
                    case 124:
                        // This stage's boolean becomes the chain result.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmskac.vsvfki(20);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth stage; it forwards to tmsjns.jvuxxv.
    /// </summary>
    internal static class tmsjnr
    {
        /// <summary>
        /// State starts at tmsjlv.wwxgwy(111) under key 35; steps start at tmsjmr.jwxwjs(75) under
        /// key 703.
        /// </summary>
        internal static bool rgweuw(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // Reduction by tmskac.vsvfki(106).
            seed %= (ulong) tmskac.vsvfki(106);

            var applyMask = false;
            var searching = true;
            var state = tmsjlv.wwxgwy(111);
            while (searching)
            {
                state ^= tmskac.vsvfki(35);
                switch (state)
                {
                    case -123:
                        // Threshold tmskac.vsvfki(107).
                        if (seed >= (ulong) tmskac.vsvfki(107))
                        {
                            return tmsjns.jvuxxv(seed, licenseKey, product, out message);
                        }
                        state = -14;
                        break;
                    case -122:
                        // Residue modulus tmskac.vsvfki(108) with bound tmskac.vsvfki(20), the
                        // same bound index as the stage before.
                        if (seed % (ulong) tmskac.vsvfki(108) >= (ulong) tmskac.vsvfki(20))
                        {
                            searching = false;
                            break;
                        }
                        state = -4;
                        break;
                    case -121:
                        state = tmsjlv.wwxgwy(93);
                        break;
                    case -120:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmsjlv.wwxgwy(111);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask from tmskac.vsvfki(109).
                seed ^= (ulong) tmskac.vsvfki(109);
            }

            // Remainder modulus tmskac.vsvfki(110).
            var remainder = seed % (ulong) tmskac.vsvfki(110);
            var step = tmsjmr.jwxwjs(75);
            while (true)
            {
                step ^= tmskac.vsvfki(703);
                switch (step)
                {
                    case -125:
                        message = string.Format(tmskab.vsvfkf(26282), seed);
                        step = -1;
                        break;
                    case -124:
                        // Hash of the remainder formatted by tmskab.vsvfkf(26265).
                        hash = remainder.ToString(tmskab.vsvfkf(26265)).GetHashCode();
                        step = -2;
                        break;
                    case -123:
                        step = tmsjmr.jwxwjs(74);
                        break;
                    case -122:
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(26246)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjns.jvuxxv(seed, licenseKey, product, out message);
                        }
                        step = -5;
                        break;
                    case -121:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = -16;
                        break;
                    case -120:
                        // Ends the chain with this stage's boolean.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmsjmr.jwxwjs(75);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Tenth stage; it forwards to tmsjnt.myjhkf.
    /// </summary>
    internal static class tmsjns
    {
        /// <summary>
        /// State starts at tmskac.vsvfki(48) under key 836; steps start at tmskac.vsvfki(1098)
        /// under key 583.
        /// </summary>
        internal static bool jvuxxv(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // Reduction by tmskac.vsvfki(111).
            seed %= (ulong) tmskac.vsvfki(111);

            var applyMask = false;
            var searching = true;
            var state = tmskac.vsvfki(48);
            while (searching)
            {
                state ^= tmskac.vsvfki(836);
                switch (state)
                {
                    case 125:
                        state = 11;
                        break;
                    case 126:
                        // Residue modulus tmskac.vsvfki(113) and bound tmskac.vsvfki(6), the same
                        // index as the length bound.
                        if (seed % (ulong) tmskac.vsvfki(113) >= (ulong) tmskac.vsvfki(6))
                        {
                            searching = false;
                            break;
                        }
                        state = 246;
                        break;
                    case 127:
                        // Threshold tmskac.vsvfki(112).
                        if (seed >= (ulong) tmskac.vsvfki(112))
                        {
                            return tmsjnt.myjhkf(seed, licenseKey, product, out message);
                        }
                        state = tmskac.vsvfki(28);
                        break;
                    case 128:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmskac.vsvfki(48);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask from tmskac.vsvfki(114).
                seed ^= (ulong) tmskac.vsvfki(114);
            }

            // Remainder modulus tmskac.vsvfki(115).
            var remainder = seed % (ulong) tmskac.vsvfki(115);
            var step = tmskac.vsvfki(1098);
            while (true)
            {
                step ^= tmskac.vsvfki(583);
                switch (step)
                {
                    case 124:
                        message = string.Format(tmskab.vsvfkf(26494), seed);
                        step = 13;
                        break;
                    case 125:
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(26455)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnt.myjhkf(seed, licenseKey, product, out message);
                        }
                        step = tmskac.vsvfki(16);
                        break;
                    case 126:
                        step = 12;
                        break;
                    case 127:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = 243;
                        break;
                    case 128:
                        // Hash of the remainder formatted by tmskab.vsvfkf(26460).
                        hash = remainder.ToString(tmskab.vsvfkf(26460)).GetHashCode();
                        step = 15;
                        break;
                    case 129:
                        // The chain result comes from here.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmskac.vsvfki(1098);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eleventh stage; it forwards to tmsjnu.fgjwdg.
    /// </summary>
    internal static class tmsjnt
    {
        /// <summary>
        /// State starts at tmsjmr.jwxwjs(70) under key 1020; steps start at tmsjlv.wwxgwy(93) under
        /// key 836.
        /// </summary>
        internal static bool myjhkf(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // Reduction by tmskac.vsvfki(116).
            seed %= (ulong) tmskac.vsvfki(116);

            var applyMask = false;
            var searching = true;
            var state = tmsjmr.jwxwjs(70);
            while (searching)
            {
                state ^= tmskac.vsvfki(1020);
                switch (state)
                {
                    case -115:
                        // Residue modulus tmskac.vsvfki(118) with bound tmskac.vsvfki(5).
                        if (seed % (ulong) tmskac.vsvfki(118) >= (ulong) tmskac.vsvfki(5))
                        {
                            searching = false;
                            break;
                        }
                        state = -27;
                        break;
                    case -114:
                        state = -5;
                        break;
                    case -113:
                        // Threshold tmskac.vsvfki(117).
                        if (seed >= (ulong) tmskac.vsvfki(117))
                        {
                            return tmsjnu.fgjwdg(seed, licenseKey, product, out message);
                        }
                        state = -8;
                        break;
                    case -112:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmsjmr.jwxwjs(70);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask from tmskac.vsvfki(119).
                seed ^= (ulong) tmskac.vsvfki(119);
            }

            // Remainder modulus tmskac.vsvfki(120).
            var remainder = seed % (ulong) tmskac.vsvfki(120);
            var step = tmsjlv.wwxgwy(93);
            while (true)
            {
                step ^= tmskac.vsvfki(836);
                switch (step)
                {
                    case -127:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = -16;
                        break;
                    case -126:
                        step = -12;
                        break;
                    case -125:
                        message = string.Format(tmskab.vsvfkf(26419), seed);
                        step = -9;
                        break;
                    case -124:
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(26385)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnu.fgjwdg(seed, licenseKey, product, out message);
                        }
                        step = tmsjlv.wwxgwy(88);
                        break;
                    case -123:
                        // Hash of the remainder formatted by tmskab.vsvfkf(26398).
                        hash = remainder.ToString(tmskab.vsvfkf(26398)).GetHashCode();
                        step = -14;
                        break;
                    case -122:
                        // Ends the chain with this stage's boolean.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmsjlv.wwxgwy(93);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Twelfth stage; it forwards to tmsjnv.gnegmr.
    /// </summary>
    internal static class tmsjnu
    {
        /// <summary>
        /// State starts at tmskac.vsvfki(20) under key 35; steps start at tmskac.vsvfki(327) under
        /// key 1092.
        /// </summary>
        internal static bool fgjwdg(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // Reduction by tmskac.vsvfki(121).
            seed %= (ulong) tmskac.vsvfki(121);

            var applyMask = false;
            var searching = true;
            var state = tmskac.vsvfki(20);
            while (searching)
            {
                state ^= tmskac.vsvfki(35);
                switch (state)
                {
                    case 118:
                        state = 2;
                        break;
                    case 119:
                        // Residue modulus tmskac.vsvfki(123) and bound tmskac.vsvfki(43).
                        if (seed % (ulong) tmskac.vsvfki(123) >= (ulong) tmskac.vsvfki(43))
                        {
                            searching = false;
                            break;
                        }
                        state = tmskac.vsvfki(42);
                        break;
                    case 120:
                        // Threshold tmskac.vsvfki(122).
                        if (seed >= (ulong) tmskac.vsvfki(122))
                        {
                            return tmsjnv.gnegmr(seed, licenseKey, product, out message);
                        }
                        state = 3;
                        break;
                    case 121:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmskac.vsvfki(20);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask from tmskac.vsvfki(124).
                seed ^= (ulong) tmskac.vsvfki(124);
            }

            // Remainder modulus tmskac.vsvfki(125).
            var remainder = seed % (ulong) tmskac.vsvfki(125);
            var step = tmskac.vsvfki(327);
            while (true)
            {
                step ^= tmskac.vsvfki(1092);
                switch (step)
                {
                    case 127:
                        message = string.Format(tmskab.vsvfkf(26219), seed);
                        step = 250;
                        break;
                    case 128:
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(26179)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnv.gnegmr(seed, licenseKey, product, out message);
                        }
                        step = 6;
                        break;
                    case 129:
                        // Hash of the remainder formatted by tmskab.vsvfkf(26184).
                        hash = remainder.ToString(tmskab.vsvfkf(26184)).GetHashCode();
                        step = 249;
                        break;
                    case 130:
                        step = tmskac.vsvfki(1095);
                        break;
                    case 131:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = 253;
                        break;
                    case 132:
                        // The chain result is decided here.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmskac.vsvfki(327);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Thirteenth stage in this file; it forwards to tmsjnw.wpssmy.
    /// </summary>
    internal static class tmsjnv
    {
        /// <summary>
        /// State starts at tmsjlv.wwxgwy(88) under key 1090; steps start at tmsjlv.wwxgwy(97) under
        /// key 33.
        /// </summary>
        internal static bool gnegmr(ulong seed, string licenseKey, tmsjyd product, out string message)
        {
            message = "";
            var hash = default(int);
            // Reduction by tmskac.vsvfki(126).
            seed %= (ulong) tmskac.vsvfki(126);

            var applyMask = false;
            var searching = true;
            var state = tmsjlv.wwxgwy(88);
            while (searching)
            {
                state ^= tmskac.vsvfki(1090);
                switch (state)
                {
                    case -126:
                        // Threshold tmskac.vsvfki(127); passing it hands the unmasked seed to
                        // tmsjnw.wpssmy.
                        if (seed >= (ulong) tmskac.vsvfki(127))
                        {
                            return tmsjnw.wpssmy(seed, licenseKey, product, out message);
                        }
                        state = -12;
                        break;
                    case -125:
                        // Residue modulus tmskac.vsvfki(128) and bound tmskac.vsvfki(14).
                        if (seed % (ulong) tmskac.vsvfki(128) >= (ulong) tmskac.vsvfki(14))
                        {
                            searching = false;
                            break;
                        }
                        state = tmsjmr.jwxwjs(68);
                        break;
                    case -124:
                        state = -13;
                        break;
                    case -123:
                        applyMask = true;
                        searching = false;
                        break;
                    default:
                        state = tmsjlv.wwxgwy(88);
                        break;
                }
            }

            if (applyMask)
            {
                // Mask from tmskac.vsvfki(129).
                seed ^= (ulong) tmskac.vsvfki(129);
            }

            // Remainder modulus tmskac.vsvfki(130).
            var remainder = seed % (ulong) tmskac.vsvfki(130);
            var step = tmsjlv.wwxgwy(97);
            while (true)
            {
                step ^= tmskac.vsvfki(33);
                switch (step)
                {
                    case -127:
                        // A passing length test hands the possibly masked seed to tmsjnw.wpssmy.
                        if (string.Concat(hash.ToString(), tmskab.vsvfkf(26175)).ToArray().Count() >= tmskac.vsvfki(6))
                        {
                            return tmsjnw.wpssmy(seed, licenseKey, product, out message);
                        }
                        step = -9;
                        break;
                    case -126:
                        message.Substring(tmskac.vsvfki(0), message.Length - tmskac.vsvfki(1));
                        step = -11;
                        break;
                    case -125:
                        step = -16;
                        break;
                    case -124:
                        message = string.Format(tmskab.vsvfkf(26153), seed);
                        step = tmsjlv.wwxgwy(111);
                        break;
                    case -123:
                        // Hash of the remainder formatted by tmskab.vsvfkf(26140).
                        hash = remainder.ToString(tmskab.vsvfkf(26140)).GetHashCode();
                        step = -14;
                        break;
                    case -122:
                        // If the chain stops here, this boolean is what obndsr returns.
                        return tmskac.vsvfki(0) != 0;
                    default:
                        step = tmsjlv.wwxgwy(97);
                        break;
                }
            }
        }
    }
}
