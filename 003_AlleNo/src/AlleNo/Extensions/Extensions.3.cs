/*
 * Passes a 64-bit seed down a chain of thirteen stage classes, fhawej through fhawev, and returns
 * the boolean that one of them, or fhawew.kxtfnh after them, produces. The entry method mkqvwg
 * builds the first seed and turns any exception into a LicensingException. Each stage works the
 * same way: it reduces the seed with a modulus, runs a loop whose next case comes from XOR-ing a
 * state variable with a constant from fhawrd.mftaav, may XOR the seed, and then either forwards
 * seed, productName, productType and the same errorMessage slot to the next stage or returns.
 * Because errorMessage is an out parameter, every stage writes into the caller's own variable.
 */
using AlleNo.Extensions;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// License Validation.
    /// </summary>
    internal static class fhawei
    {
        /// <summary>
        /// Gets the Validated License Error.
        /// </summary>
        /// <param name="productName">The product name.</param>
        /// <param name="productType">Type of the product.</param>
        public static bool mkqvwg(string productName, fhawpe productType, out string errorMessage)
        {
            // The out parameter must be assigned before the try, so that the catch can read
            // whatever text the stages had written when the exception was thrown.
            errorMessage = string.Empty;
            try
            {
                // The int from fhawrd.mftaav is widened to ulong in an unchecked context, so a
                // negative value becomes a number close to 2^64 rather than failing. The first
                // stage reduces it anyway.
                ulong initialPrimeNumber = (ulong)fhawrd.mftaav(68);
                // The boolean from the chain is returned unchanged. errorMessage is passed by
                // reference, so text written by any stage, however deep, lands in this method's
                // out variable.
                return fhawej.yswwjo(initialPrimeNumber, productName, productType, out errorMessage);
            }
            catch (Exception exception)
            {
                // Any failure inside the chain is wrapped here, including a zero modulus, a bad
                // format string or an exception from an unshown stage. The message is the partial
                // errorMessage, then a separator string from fhawrc.mftaas, then the inner
                // message, trimmed at both ends. If the stages wrote nothing, only the separator
                // and the inner message remain before trimming.
                throw new LicensingException(productType, (errorMessage + fhawrc.mftaas(7206) + exception.Message).Trim());
            }
        }
    }
    /// <summary>
    /// First stage of the chain. Its forward target is fhawek.dfygej, and its signature is shared
    /// by every later stage.
    /// </summary>
    internal static class fhawej
    {
        /// <summary>
        /// Returns either the result of the next stage or a value of its own. It has two loops: the
        /// first either forwards early or decides whether to scramble the seed, and the second
        /// derives a hash and then either forwards or returns. productName and productType are not
        /// read here and are only passed on.
        /// </summary>
        internal static bool yswwjo(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            // Stays 0 until a case in the second loop assigns it. The forwarding test reads
            // whatever value it holds at that moment.
            int headerHash = 0;
            // Keeps the seed below the divisor returned by fhawrd.mftaav(69). If that call
            // returned 0, this would throw DivideByZeroException, which mkqvwg wraps.
            seed %= (ulong)fhawrd.mftaav(69);
            bool scramble = false;
            // Only cases 75 and 77 clear this flag, so the first loop ends only through them or
            // through the early return in case 76.
            bool checking = true;
            // Starting state. The switch never sees this value directly, because it is XOR-ed
            // before every dispatch.
            int validator = fhawrd.mftaav(66);
            while (checking)
            {
                // Each pass XORs with the same constant. A value assigned in a case, such as 28 in
                // case 74, is therefore not itself a label; it only picks a label after this XOR.
                // Since x ^ k ^ k equals x, the default branch restoring the start value makes the
                // next pass repeat the first dispatch.
                validator ^= fhawrd.mftaav(514);
                switch (validator)
                {
                    case 74:
                        validator = 28;
                        break;
                    // Ends the first loop without scrambling when the seed's remainder for one
                    // divisor reaches a threshold. Otherwise it moves to the state chosen by
                    // fhawrd.mftaav(498).
                    case 75:
                        if (seed % (ulong)fhawrd.mftaav(71) >= (ulong)fhawrd.mftaav(7))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = fhawrd.mftaav(498);
                        }
                        break;
                    // Early exit: a seed at or above this threshold skips the rest of this stage
                    // and is handed to the next one unchanged by the scramble below.
                    case 76:
                        if (seed >= (ulong)fhawrd.mftaav(70))
                        {
                            return fhawek.dfygej(seed, productName, productType, out errorMessage);
                        }
                        validator = 29;
                        break;
                    // The only path that sets scramble, and it also ends the first loop.
                    case 77:
                        scramble = true;
                        checking = false;
                        break;
                    // Any state without a label resets to the start value, so an unexpected XOR
                    // result restarts the first loop instead of leaving it.
                    default:
                        validator = fhawrd.mftaav(66);
                        break;
                }
            }
            // The scramble is applied only when the first loop ended through case 77.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(72);
            }
            // Computed after the optional XOR, so it reflects the scrambled seed when scramble was
            // set.
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(63);
            // The second loop starts from a value supplied by fhawpw.fkqaqy and uses a different
            // XOR constant from the first loop.
            int step = fhawpw.fkqaqy(42);
            // This loop has no exit flag. It ends only through the forwarding return in case -85
            // or the return in case -82.
            while (true)
            {
                step ^= fhawrd.mftaav(51);
                switch (step)
                {
                    // Formats nextPrimeNumber with a format string from fhawrc.mftaas and hashes
                    // the resulting text. The forwarding test depends only on the length of this
                    // hash's decimal form.
                    case -87:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(7189)).GetHashCode();
                        step = -2;
                        break;
                    // Writes a formatted message that includes the current seed into the caller's
                    // errorMessage. That text is what mkqvwg adds to a LicensingException if a
                    // later step throws.
                    case -86:
                        errorMessage = string.Format(fhawrc.mftaas(7198), seed);
                        step = fhawpw.fkqaqy(46);
                        break;
                    case -85:
                        // Counts the characters of the hash's decimal form plus an appended
                        // string. For example, a headerHash of -12345 gives "-12345", six
                        // characters, plus the appended string's length, and the total is compared
                        // with fhawrd.mftaav(6). If headerHash is still 0, the decimal part
                        // contributes one character.
                        if ((headerHash.ToString() + fhawrc.mftaas(7269)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawek.dfygej(seed, productName, productType, out errorMessage);
                        }
                        step = -1;
                        break;
                    case -84:
                        step = -7;
                        break;
                    case -83:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = -5;
                        break;
                    // Returns true exactly when fhawrd.mftaav(0) is non-zero. This is the only
                    // result this stage produces without forwarding.
                    case -82:
                        return fhawrd.mftaav(0) != 0;
                    // An unknown state restarts the second loop from its start value, as the first
                    // loop's default branch does.
                    default:
                        step = fhawpw.fkqaqy(42);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Second stage, called by fhawej.yswwjo. It forwards to fhawel.ureekv.
    /// </summary>
    internal static class fhawek
    {
        /// <summary>
        /// Follows the same two-loop pattern as yswwjo, with its own moduli, thresholds, XOR
        /// constants and state labels. Only the forwarding and fallback returns leave the method.
        /// </summary>
        internal static bool dfygej(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // The seed was already reduced by the previous stage, and this further bounds it by
            // fhawrd.mftaav(73).
            seed %= (ulong)fhawrd.mftaav(73);
            bool scramble = false;
            bool checking = true;
            int validator = fhawrd.mftaav(6);
            while (checking)
            {
                // Labels 76 to 79 are reached only after this XOR. The literals 0, 1 and 2
                // assigned in the cases select the next label on the following pass.
                validator ^= fhawrd.mftaav(577);
                switch (validator)
                {
                    case 76:
                        // A high enough remainder ends the first loop without scrambling. A lower
                        // one sets validator to 1 and keeps the loop running.
                        if (seed % (ulong)fhawrd.mftaav(75) >= (ulong)fhawrd.mftaav(46))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = 1;
                        }
                        break;
                    case 77:
                        // Forwards early, with no scramble and no hash step, when the reduced seed
                        // meets this threshold.
                        if (seed >= (ulong)fhawrd.mftaav(74))
                        {
                            return fhawel.ureekv(seed, productName, productType, out errorMessage);
                        }
                        validator = 2;
                        break;
                    case 78:
                        validator = 0;
                        break;
                    case 79:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawrd.mftaav(6);
                        break;
                }
            }
            // Applied only when case 79 ended the loop.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(76);
            }
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(77);
            int step = fhawpw.fkqaqy(42);
            while (true)
            {
                // Before the first dispatch, the step value from fhawpw.fkqaqy(42) is XOR-ed with
                // fhawrd.mftaav(1026).
                step ^= fhawrd.mftaav(1026);
                switch (step)
                {
                    case -84:
                        // Replaces the caller's errorMessage with a message that includes the
                        // seed, using a format string from fhawrc.mftaas(5030).
                        errorMessage = string.Format(fhawrc.mftaas(5030), seed);
                        step = -31;
                        break;
                    case -83:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = fhawds.jbcdob(28);
                        break;
                    case -82:
                        // Passes control on when the hash text plus the appended string is long
                        // enough. Otherwise step becomes -32 and the loop continues.
                        if ((headerHash.ToString() + fhawrc.mftaas(5009)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawel.ureekv(seed, productName, productType, out errorMessage);
                        }
                        step = -32;
                        break;
                    case -81:
                        step = -29;
                        break;
                    case -80:
                        // Sets headerHash from the formatted remainder, so a forwarding test
                        // evaluated after this case sees a non-zero value whenever the hash is
                        // non-zero.
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(5022)).GetHashCode();
                        step = -30;
                        break;
                    case -79:
                        // The fallback result of this stage: true only if fhawrd.mftaav(0) is
                        // non-zero.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawpw.fkqaqy(42);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Third stage, reached from fhawek.dfygej. It forwards to fhawem.jvepqj.
    /// </summary>
    internal static class fhawel
    {
        /// <summary>
        /// The same seed-reduction, optional XOR and hash-length test as the earlier stages. Here
        /// the state labels are negative because the start values come from fhawpw.fkqaqy.
        /// </summary>
        internal static bool ureekv(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Bounds the incoming seed by fhawrd.mftaav(78). A zero divisor would throw, and
            // mkqvwg would wrap the exception.
            seed %= (ulong)fhawrd.mftaav(78);
            bool scramble = false;
            bool checking = true;
            int validator = fhawpw.fkqaqy(24);
            while (checking)
            {
                // The XOR constant for this stage's first loop. Negative assignments such as -1
                // and -2 become the next label only after this operation.
                validator ^= fhawrd.mftaav(47);
                switch (validator)
                {
                    // Early forwarding when the seed reaches this threshold. Below it, the state
                    // moves to the value from fhawpw.fkqaqy(46).
                    case -78:
                        if (seed >= (ulong)fhawrd.mftaav(79))
                        {
                            return fhawem.jvepqj(seed, productName, productType, out errorMessage);
                        }
                        validator = fhawpw.fkqaqy(46);
                        break;
                    // The remainder test decides between ending the loop unscrambled and
                    // continuing from state -2.
                    case -77:
                        if (seed % (ulong)fhawrd.mftaav(62) >= (ulong)fhawrd.mftaav(8))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = -2;
                        }
                        break;
                    case -76:
                        validator = -1;
                        break;
                    case -75:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawpw.fkqaqy(24);
                        break;
                }
            }
            // Case -75 is the only path that sets scramble, so only that path changes the seed
            // here.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(80);
            }
            // Remainder used only as input to the hash in case -72.
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(11);
            int step = fhawpw.fkqaqy(43);
            while (true)
            {
                step ^= fhawrd.mftaav(544);
                switch (step)
                {
                    case -76:
                        step = fhawpw.fkqaqy(45);
                        break;
                    case -75:
                        // Stores a seed-based message in the caller's errorMessage, overwriting
                        // any message an earlier stage wrote.
                        errorMessage = string.Format(fhawrc.mftaas(5064), seed);
                        step = -3;
                        break;
                    case -74:
                        // The forwarding test. The sum of the two string lengths must reach
                        // fhawrd.mftaav(6). Otherwise step becomes -1.
                        if ((headerHash.ToString() + fhawrc.mftaas(4906)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawem.jvepqj(seed, productName, productType, out errorMessage);
                        }
                        step = -1;
                        break;
                    case -73:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = -13;
                        break;
                    case -72:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4864)).GetHashCode();
                        step = -4;
                        break;
                    case -71:
                        // Non-forwarding exit: the result is whether fhawrd.mftaav(0) is non-zero.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawpw.fkqaqy(43);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fourth stage, called by fhawel.ureekv. It forwards to fhawen.vgtcuc.
    /// </summary>
    internal static class fhawem
    {
        /// <summary>
        /// Runs the shared pattern with start values taken from fhawde.egubfd and fhawds.jbcdob
        /// instead of direct mftaav constants.
        /// </summary>
        internal static bool jvepqj(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Reduces the seed again with this stage's own modulus, fhawrd.mftaav(81).
            seed %= (ulong)fhawrd.mftaav(81);
            bool scramble = false;
            bool checking = true;
            int validator = fhawde.egubfd(17);
            while (checking)
            {
                // Each pass XORs with fhawrd.mftaav(505), so the default branch's reset to
                // fhawde.egubfd(17) repeats the first dispatch.
                validator ^= fhawrd.mftaav(505);
                switch (validator)
                {
                    case -85:
                        validator = -26;
                        break;
                    case -84:
                        // A seed at or above fhawrd.mftaav(82) goes straight to the next stage,
                        // unscrambled.
                        if (seed >= (ulong)fhawrd.mftaav(82))
                        {
                            return fhawen.vgtcuc(seed, productName, productType, out errorMessage);
                        }
                        validator = -32;
                        break;
                    case -83:
                        // Compares the remainder for fhawrd.mftaav(83) with fhawrd.mftaav(46). On
                        // success the loop ends with scramble still false.
                        if (seed % (ulong)fhawrd.mftaav(83) >= (ulong)fhawrd.mftaav(46))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = -29;
                        }
                        break;
                    case -82:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawde.egubfd(17);
                        break;
                }
            }
            // Applies the XOR with fhawrd.mftaav(84) only after case -82.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(84);
            }
            // Taken after any scramble, so the hash in case -84 reflects the final seed of this
            // stage.
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(85);
            int step = fhawds.jbcdob(26);
            while (true)
            {
                step ^= fhawrd.mftaav(386);
                switch (step)
                {
                    case -87:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = -31;
                        break;
                    case -86:
                        step = -27;
                        break;
                    case -85:
                        // Forwards when the length condition holds. Otherwise the next state comes
                        // from fhawop.cvoqcl(57).
                        if ((headerHash.ToString() + fhawrc.mftaas(4978)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawen.vgtcuc(seed, productName, productType, out errorMessage);
                        }
                        step = fhawop.cvoqcl(57);
                        break;
                    case -84:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4987)).GetHashCode();
                        step = -28;
                        break;
                    case -83:
                        // Overwrites errorMessage with this stage's seed-based text.
                        errorMessage = string.Format(fhawrc.mftaas(4970), seed);
                        step = -26;
                        break;
                    case -82:
                        // Fallback exit, equal to fhawrd.mftaav(0) != 0.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawds.jbcdob(26);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Fifth stage, called by fhawem.jvepqj. It forwards to fhaweo.jcuaem.
    /// </summary>
    internal static class fhawen
    {
        /// <summary>
        /// Here the labels are positive, from 75 to 78 in the first loop and 85 to 90 in the
        /// second, because the start values and XOR constants all come from fhawrd.mftaav.
        /// </summary>
        internal static bool vgtcuc(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Bounds the seed by fhawrd.mftaav(86) before any threshold test.
            seed %= (ulong)fhawrd.mftaav(86);
            bool scramble = false;
            bool checking = true;
            int validator = fhawrd.mftaav(12);
            while (checking)
            {
                validator ^= fhawrd.mftaav(1026);
                switch (validator)
                {
                    case 75:
                        // Forwards early when the reduced seed reaches fhawrd.mftaav(87).
                        // Otherwise validator becomes 1, which is XOR-ed on the next pass.
                        if (seed >= (ulong)fhawrd.mftaav(87))
                        {
                            return fhaweo.jcuaem(seed, productName, productType, out errorMessage);
                        }
                        validator = 1;
                        break;
                    case 76:
                        validator = 0;
                        break;
                    case 77:
                        // Ends the loop unscrambled if the remainder for fhawrd.mftaav(88) reaches
                        // fhawrd.mftaav(28). Otherwise validator becomes 2.
                        if (seed % (ulong)fhawrd.mftaav(88) >= (ulong)fhawrd.mftaav(28))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = 2;
                        }
                        break;
                    case 78:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawrd.mftaav(12);
                        break;
                }
            }
            // Case 78 is the only way scramble becomes true in this stage.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(89);
            }
            // The value that case 87 formats and hashes.
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(90);
            int step = fhawrd.mftaav(5);
            while (true)
            {
                step ^= fhawrd.mftaav(51);
                switch (step)
                {
                    case 85:
                        // Writes this stage's message, which includes the seed, to the caller's
                        // variable.
                        errorMessage = string.Format(fhawrc.mftaas(4853), seed);
                        step = fhawrd.mftaav(6);
                        break;
                    case 86:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = 15;
                        break;
                    case 87:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4845)).GetHashCode();
                        step = 12;
                        break;
                    case 88:
                        step = 13;
                        break;
                    case 89:
                        // The same length test as in earlier stages, with the appended string from
                        // fhawrc.mftaas(4847).
                        if ((headerHash.ToString() + fhawrc.mftaas(4847)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhaweo.jcuaem(seed, productName, productType, out errorMessage);
                        }
                        step = 0;
                        break;
                    case 90:
                        // Returns the truth of fhawrd.mftaav(0) != 0 when the second loop reaches
                        // state 90.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(5);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Sixth stage, reached from fhawen.vgtcuc. It forwards to fhawep.tykbwb.
    /// </summary>
    internal static class fhaweo
    {
        /// <summary>
        /// Seed handling and exits match the other stages. Only its moduli, thresholds and label
        /// values differ.
        /// </summary>
        internal static bool jcuaem(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Reduces the seed with fhawrd.mftaav(91), so a seed from the previous stage that was
            // already below this divisor is unchanged.
            seed %= (ulong)fhawrd.mftaav(91);
            bool scramble = false;
            bool checking = true;
            int validator = fhawrd.mftaav(0);
            while (checking)
            {
                // The first loop starts from fhawrd.mftaav(0) and XORs with fhawrd.mftaav(51) on
                // each pass.
                validator ^= fhawrd.mftaav(51);
                switch (validator)
                {
                    case 85:
                        // Forwards early to fhawep.tykbwb when the seed meets fhawrd.mftaav(92).
                        if (seed >= (ulong)fhawrd.mftaav(92))
                        {
                            return fhawep.tykbwb(seed, productName, productType, out errorMessage);
                        }
                        validator = fhawrd.mftaav(5);
                        break;
                    case 86:
                        validator = 3;
                        break;
                    case 87:
                        // Decides between leaving the loop unscrambled and moving to state 13.
                        if (seed % (ulong)fhawrd.mftaav(93) >= (ulong)fhawrd.mftaav(8))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = 13;
                        }
                        break;
                    case 88:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawrd.mftaav(0);
                        break;
                }
            }
            // Applies XOR with fhawrd.mftaav(94) only after case 88.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(94);
            }
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(95);
            // The second loop's start value comes from fhawrd.mftaav(655) and is reset to it on
            // any unknown state.
            int step = fhawrd.mftaav(655);
            while (true)
            {
                step ^= fhawrd.mftaav(505);
                switch (step)
                {
                    case 80:
                        // Forwards if the hash text and appended string together reach the length
                        // given by fhawrd.mftaav(6). Otherwise step becomes 30.
                        if ((headerHash.ToString() + fhawrc.mftaas(4820)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawep.tykbwb(seed, productName, productType, out errorMessage);
                        }
                        step = 30;
                        break;
                    case 81:
                        step = fhawrd.mftaav(1061);
                        break;
                    case 82:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4804)).GetHashCode();
                        step = 29;
                        break;
                    case 83:
                        errorMessage = string.Format(fhawrc.mftaas(4808), seed);
                        step = 25;
                        break;
                    case 84:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = 24;
                        break;
                    case 85:
                        // Non-forwarding result of this stage: fhawrd.mftaav(0) != 0.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(655);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Seventh stage, called by fhaweo.jcuaem. It forwards to fhaweq.gnvjwo.
    /// </summary>
    internal static class fhawep
    {
        /// <summary>
        /// The shared two-loop pattern again. Its early-forward threshold, fhawrd.mftaav(79), is
        /// the same one that fhawel.ureekv uses.
        /// </summary>
        internal static bool tykbwb(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Bounds the seed by fhawrd.mftaav(96).
            seed %= (ulong)fhawrd.mftaav(96);
            bool scramble = false;
            bool checking = true;
            int validator = fhawrd.mftaav(0);
            while (checking)
            {
                validator ^= fhawrd.mftaav(1010);
                switch (validator)
                {
                    case 80:
                        // A seed at or above the threshold skips straight to the next stage.
                        if (seed >= (ulong)fhawrd.mftaav(79))
                        {
                            return fhaweq.gnvjwo(seed, productName, productType, out errorMessage);
                        }
                        validator = 1;
                        break;
                    case 81:
                        // The remainder test. On failure the state becomes fhawrd.mftaav(6), which
                        // is XOR-ed on the next pass.
                        if (seed % (ulong)fhawrd.mftaav(97) >= (ulong)fhawrd.mftaav(41))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = fhawrd.mftaav(6);
                        }
                        break;
                    case 82:
                        validator = 2;
                        break;
                    case 83:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawrd.mftaav(0);
                        break;
                }
            }
            // The XOR with fhawrd.mftaav(98) is applied only after case 83.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(98);
            }
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(99);
            // The second loop starts from fhawds.jbcdob(20) and XORs with fhawrd.mftaav(1084).
            int step = fhawds.jbcdob(20);
            while (true)
            {
                step ^= fhawrd.mftaav(1084);
                switch (step)
                {
                    case -89:
                        // Hashes the formatted remainder. The next state comes from
                        // fhawds.jbcdob(19).
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4638)).GetHashCode();
                        step = fhawds.jbcdob(19);
                        break;
                    case -88:
                        // The forward test. If it fails, step becomes -6.
                        if ((headerHash.ToString() + fhawrc.mftaas(4632)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhaweq.gnvjwo(seed, productName, productType, out errorMessage);
                        }
                        step = -6;
                        break;
                    case -87:
                        errorMessage = string.Format(fhawrc.mftaas(4609), seed);
                        step = -8;
                        break;
                    case -86:
                        step = -7;
                        break;
                    case -85:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = -1;
                        break;
                    case -84:
                        // Fallback return, true only when fhawrd.mftaav(0) is non-zero.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawds.jbcdob(20);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eighth stage, called by fhawep.tykbwb. It forwards to fhawer.hjercq.
    /// </summary>
    internal static class fhaweq
    {
        /// <summary>
        /// Same structure as the other stages, with start values from fhawds.jbcdob and
        /// fhawrh.mftabx.
        /// </summary>
        internal static bool gnvjwo(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Reduces the seed with fhawrd.mftaav(100).
            seed %= (ulong)fhawrd.mftaav(100);
            bool scramble = false;
            bool checking = true;
            int validator = fhawds.jbcdob(26);
            while (checking)
            {
                validator ^= fhawrd.mftaav(386);
                switch (validator)
                {
                    case -84:
                        // Forwards on a high seed. Otherwise the next state comes from
                        // fhawop.cvoqcl(57).
                        if (seed >= (ulong)fhawrd.mftaav(101))
                        {
                            return fhawer.hjercq(seed, productName, productType, out errorMessage);
                        }
                        validator = fhawop.cvoqcl(57);
                        break;
                    case -83:
                        // The remainder for fhawrd.mftaav(102) compared with fhawrd.mftaav(20)
                        // decides whether the first loop ends without a scramble.
                        if (seed % (ulong)fhawrd.mftaav(102) >= (ulong)fhawrd.mftaav(20))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = -32;
                        }
                        break;
                    case -82:
                        validator = -31;
                        break;
                    case -81:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawds.jbcdob(26);
                        break;
                }
            }
            // Applied only when case -81 ended the first loop.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(103);
            }
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(104);
            int step = fhawrh.mftabx(81);
            while (true)
            {
                step ^= fhawrd.mftaav(31);
                switch (step)
                {
                    case -76:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4500)).GetHashCode();
                        step = -18;
                        break;
                    case -75:
                        // Writes the seed-based message into the shared errorMessage slot.
                        errorMessage = string.Format(fhawrc.mftaas(4498), seed);
                        step = -17;
                        break;
                    case -74:
                        // Forwards when the combined string length is large enough. Otherwise step
                        // becomes -19.
                        if ((headerHash.ToString() + fhawrc.mftaas(4493)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawer.hjercq(seed, productName, productType, out errorMessage);
                        }
                        step = -19;
                        break;
                    case -73:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = -31;
                        break;
                    case -72:
                        step = -32;
                        break;
                    case -71:
                        // Returns fhawrd.mftaav(0) != 0 without forwarding.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrh.mftabx(81);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Ninth stage, reached from fhaweq.gnvjwo. It forwards to fhawes.xgmhcg.
    /// </summary>
    internal static class fhawer
    {
        /// <summary>
        /// Uses labels 87 to 90 in the first loop and negative labels in the second, each obtained
        /// by XOR as in the earlier stages.
        /// </summary>
        internal static bool hjercq(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Bounds the seed by fhawrd.mftaav(105).
            seed %= (ulong)fhawrd.mftaav(105);
            bool scramble = false;
            bool checking = true;
            int validator = fhawrd.mftaav(12);
            while (checking)
            {
                validator ^= fhawrd.mftaav(1010);
                switch (validator)
                {
                    case 87:
                        // Early forward when the reduced seed reaches fhawrd.mftaav(106).
                        // Otherwise the next state is fhawrd.mftaav(46).
                        if (seed >= (ulong)fhawrd.mftaav(106))
                        {
                            return fhawes.xgmhcg(seed, productName, productType, out errorMessage);
                        }
                        validator = fhawrd.mftaav(46);
                        break;
                    case 88:
                        validator = 8;
                        break;
                    case 89:
                        // Uses the same threshold, fhawrd.mftaav(20), as the previous stage, but a
                        // different divisor, fhawrd.mftaav(107).
                        if (seed % (ulong)fhawrd.mftaav(107) >= (ulong)fhawrd.mftaav(20))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = 10;
                        }
                        break;
                    case 90:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawrd.mftaav(12);
                        break;
                }
            }
            // Only case 90 sets scramble, so only then is the seed XOR-ed with fhawrd.mftaav(108).
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(108);
            }
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(109);
            int step = fhawds.jbcdob(28);
            while (true)
            {
                step ^= fhawrd.mftaav(959);
                switch (step)
                {
                    case -87:
                        errorMessage = string.Format(fhawrc.mftaas(4594), seed);
                        step = -6;
                        break;
                    case -86:
                        step = fhawds.jbcdob(19);
                        break;
                    case -85:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = -1;
                        break;
                    case -84:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4556)).GetHashCode();
                        step = -4;
                        break;
                    case -83:
                        // The length-based forward test. If it fails, step becomes -8.
                        if ((headerHash.ToString() + fhawrc.mftaas(4396)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawes.xgmhcg(seed, productName, productType, out errorMessage);
                        }
                        step = -8;
                        break;
                    case -82:
                        // Fallback exit of this stage.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawds.jbcdob(28);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Tenth stage, called by fhawer.hjercq. It forwards to fhawet.ddnuvu.
    /// </summary>
    internal static class fhawes
    {
        /// <summary>
        /// Follows the common pattern, with labels 88 to 91 and 77 to 82 produced by XOR-ing with
        /// fhawrd.mftaav(577) and fhawrd.mftaav(494).
        /// </summary>
        internal static bool xgmhcg(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Bounds the seed by fhawrd.mftaav(110).
            seed %= (ulong)fhawrd.mftaav(110);
            bool scramble = false;
            bool checking = true;
            int validator = fhawrd.mftaav(11);
            while (checking)
            {
                validator ^= fhawrd.mftaav(577);
                switch (validator)
                {
                    case 88:
                        // Forwards early at or above fhawrd.mftaav(111). Otherwise validator
                        // becomes 23.
                        if (seed >= (ulong)fhawrd.mftaav(111))
                        {
                            return fhawet.ddnuvu(seed, productName, productType, out errorMessage);
                        }
                        validator = 23;
                        break;
                    case 89:
                        // Ends the loop unscrambled when the remainder reaches fhawrd.mftaav(6).
                        // Otherwise it moves to state 21.
                        if (seed % (ulong)fhawrd.mftaav(112) >= (ulong)fhawrd.mftaav(6))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = 21;
                        }
                        break;
                    case 90:
                        validator = 20;
                        break;
                    case 91:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawrd.mftaav(11);
                        break;
                }
            }
            // The XOR with fhawrd.mftaav(113) happens only after case 91.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(113);
            }
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(114);
            int step = fhawrd.mftaav(1033);
            while (true)
            {
                step ^= fhawrd.mftaav(494);
                switch (step)
                {
                    case 77:
                        // Forwards if the hash text and appended string are long enough. Otherwise
                        // step becomes 24.
                        if ((headerHash.ToString() + fhawrc.mftaas(4329)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawet.ddnuvu(seed, productName, productType, out errorMessage);
                        }
                        step = 24;
                        break;
                    case 78:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4310)).GetHashCode();
                        step = 26;
                        break;
                    case 79:
                        errorMessage = string.Format(fhawrc.mftaas(4304), seed);
                        step = 6;
                        break;
                    case 80:
                        step = 7;
                        break;
                    case 81:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = 5;
                        break;
                    case 82:
                        // Non-forwarding result: fhawrd.mftaav(0) != 0.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(1033);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Eleventh stage, called by fhawes.xgmhcg. It forwards to fhaweu.fntoir.
    /// </summary>
    internal static class fhawet
    {
        /// <summary>
        /// The same pattern, starting its first loop from fhawrd.mftaav(1) and its second from
        /// fhawrd.mftaav(66).
        /// </summary>
        internal static bool ddnuvu(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Reduces the seed with fhawrd.mftaav(115).
            seed %= (ulong)fhawrd.mftaav(115);
            bool scramble = false;
            bool checking = true;
            int validator = fhawrd.mftaav(1);
            while (checking)
            {
                validator ^= fhawrd.mftaav(577);
                switch (validator)
                {
                    case 78:
                        // The remainder test for this stage. On failure the state becomes 31
                        // before the next XOR.
                        if (seed % (ulong)fhawrd.mftaav(117) >= (ulong)fhawrd.mftaav(5))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = 31;
                        }
                        break;
                    case 79:
                        // A seed at or above fhawrd.mftaav(116) is forwarded immediately.
                        if (seed >= (ulong)fhawrd.mftaav(116))
                        {
                            return fhaweu.fntoir(seed, productName, productType, out errorMessage);
                        }
                        validator = 0;
                        break;
                    case 80:
                        validator = fhawrd.mftaav(486);
                        break;
                    case 81:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawrd.mftaav(1);
                        break;
                }
            }
            // Only case 81 makes this XOR with fhawrd.mftaav(118) happen.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(118);
            }
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(119);
            int step = fhawrd.mftaav(66);
            while (true)
            {
                step ^= fhawrd.mftaav(505);
                switch (step)
                {
                    case 85:
                        // The forwarding condition of the second loop. If it fails, step becomes
                        // 20.
                        if ((headerHash.ToString() + fhawrc.mftaas(4291)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhaweu.fntoir(seed, productName, productType, out errorMessage);
                        }
                        step = 20;
                        break;
                    case 86:
                        step = 27;
                        break;
                    case 87:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4296)).GetHashCode();
                        step = 24;
                        break;
                    case 88:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = 23;
                        break;
                    case 89:
                        // Writes the seed-based message, then moves to the state given by
                        // fhawrd.mftaav(58).
                        errorMessage = string.Format(fhawrc.mftaas(4298), seed);
                        step = fhawrd.mftaav(58);
                        break;
                    case 90:
                        // Fallback exit of this stage.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawrd.mftaav(66);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Twelfth stage, reached from fhawet.ddnuvu. It forwards to fhawev.sbuxow.
    /// </summary>
    internal static class fhaweu
    {
        /// <summary>
        /// Same flow as the stages before it. Its second loop starts from fhawop.cvoqcl(55).
        /// </summary>
        internal static bool fntoir(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Bounds the seed by fhawrd.mftaav(120).
            seed %= (ulong)fhawrd.mftaav(120);
            bool scramble = false;
            bool checking = true;
            int validator = fhawrd.mftaav(0);
            while (checking)
            {
                validator ^= fhawrd.mftaav(514);
                switch (validator)
                {
                    case 84:
                        validator = 2;
                        break;
                    case 85:
                        // Remainder test. On success the loop ends with scramble still false. On
                        // failure validator becomes 1.
                        if (seed % (ulong)fhawrd.mftaav(122) >= (ulong)fhawrd.mftaav(41))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = 1;
                        }
                        break;
                    case 86:
                        // Forwards early on a seed of at least fhawrd.mftaav(121).
                        if (seed >= (ulong)fhawrd.mftaav(121))
                        {
                            return fhawev.sbuxow(seed, productName, productType, out errorMessage);
                        }
                        validator = 3;
                        break;
                    case 87:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawrd.mftaav(0);
                        break;
                }
            }
            // The XOR with fhawrd.mftaav(123) applies only after case 87.
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(123);
            }
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(124);
            int step = fhawop.cvoqcl(55);
            while (true)
            {
                step ^= fhawrd.mftaav(31);
                switch (step)
                {
                    case -80:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = -19;
                        break;
                    case -79:
                        // Forwards when the length condition holds. Otherwise step becomes -22.
                        if ((headerHash.ToString() + fhawrc.mftaas(4133)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawev.sbuxow(seed, productName, productType, out errorMessage);
                        }
                        step = -22;
                        break;
                    case -78:
                        errorMessage = string.Format(fhawrc.mftaas(4138), seed);
                        step = -24;
                        break;
                    case -77:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(4099)).GetHashCode();
                        step = -23;
                        break;
                    case -76:
                        step = fhawrh.mftabx(81);
                        break;
                    case -75:
                        // Returns fhawrd.mftaav(0) != 0 without calling the next stage.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawop.cvoqcl(55);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Thirteenth and last shown stage, called by fhaweu.fntoir. Both of its forwarding paths call
    /// fhawew.kxtfnh.
    /// </summary>
    internal static class fhawev
    {
        /// <summary>
        /// Keeps the shared two-loop pattern, with start values from fhawpw.fkqaqy(47) and
        /// fhawop.cvoqcl(56).
        /// </summary>
        internal static bool sbuxow(ulong seed, string productName, fhawpe productType, out string errorMessage)
        {
            // Keeps the message already collected by the caller.
            Unsafe.SkipInit(out errorMessage);
            int headerHash = 0;
            // Bounds the seed by fhawrd.mftaav(125) before it is tested or passed on.
            seed %= (ulong)fhawrd.mftaav(125);
            bool scramble = false;
            bool checking = true;
            int validator = fhawpw.fkqaqy(47);
            while (checking)
            {
                validator ^= fhawrd.mftaav(1010);
                switch (validator)
                {
                    case -74:
                        // Ends the first loop unscrambled if the remainder reaches
                        // fhawrd.mftaav(14). Otherwise validator becomes -23.
                        if (seed % (ulong)fhawrd.mftaav(127) >= (ulong)fhawrd.mftaav(14))
                        {
                            checking = false;
                        }
                        else
                        {
                            validator = -23;
                        }
                        break;
                    case -73:
                        // Forwards early to fhawew.kxtfnh when the seed meets fhawrd.mftaav(126).
                        // Otherwise the state comes from fhawrh.mftabx(86).
                        if (seed >= (ulong)fhawrd.mftaav(126))
                        {
                            return fhawew.kxtfnh(seed, productName, productType, out errorMessage);
                        }
                        validator = fhawrh.mftabx(86);
                        break;
                    case -72:
                        validator = -24;
                        break;
                    case -71:
                        scramble = true;
                        checking = false;
                        break;
                    default:
                        validator = fhawpw.fkqaqy(47);
                        break;
                }
            }
            // Case -71 is the only path that sets scramble, and so the only path that leads to the
            // XOR with fhawrd.mftaav(128).
            if (scramble)
            {
                seed ^= (ulong)fhawrd.mftaav(128);
            }
            ulong nextPrimeNumber = seed % (ulong)fhawrd.mftaav(129);
            int step = fhawop.cvoqcl(56);
            while (true)
            {
                step ^= fhawrd.mftaav(36);
                switch (step)
                {
                    case -79:
                        // The final forward test in the chain. If it fails, step becomes -17 and
                        // the loop continues.
                        if ((headerHash.ToString() + fhawrc.mftaas(6036)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            return fhawew.kxtfnh(seed, productName, productType, out errorMessage);
                        }
                        step = -17;
                        break;
                    case -78:
                        errorMessage.Substring(fhawrd.mftaav(0), errorMessage.Length - fhawrd.mftaav(1));
                        step = fhawrh.mftabx(81);
                        break;
                    case -77:
                        headerHash = nextPrimeNumber.ToString(fhawrc.mftaas(6117)).GetHashCode();
                        step = -21;
                        break;
                    case -76:
                        step = -18;
                        break;
                    case -75:
                        // Overwrites the caller's errorMessage with this stage's seed-based text.
                        errorMessage = string.Format(fhawrc.mftaas(6119), seed);
                        step = -24;
                        break;
                    case -74:
                        // Fallback result of the last stage, true only when fhawrd.mftaav(0) is
                        // non-zero.
                        return fhawrd.mftaav(0) != 0;
                    default:
                        step = fhawop.cvoqcl(56);
                        break;
                }
            }
        }
    }
}
