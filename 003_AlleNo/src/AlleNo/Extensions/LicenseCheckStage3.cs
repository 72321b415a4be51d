/*
 * Implements the third Verify stage, reached from stage two and leading to stage four. The seed is
 * narrowed by a modulo, then a first switch loop chooses between forward, scramble and a plain
 * route. Forward goes straight on; the other two, the scrambled one after an XOR, run a second
 * switch loop that builds a hash from a reduced copy of the seed and either continues the chain or
 * returns a fixed boolean. licenseKey and product are only passed through.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage3
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // seed is replaced by this remainder, and that narrowed value is what stage four and
            // later stages build on.
            seed %= (ulong)esasdq.repwcz(78);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esasdq.repwcz(16);
            while (!decided)
            {
                state ^= esasdq.repwcz(533);
                switch (state)
                {
                    case 37:
                        if (seed % (ulong)esasdq.repwcz(62) >= (ulong)esasdq.repwcz(8))
                            decided = true;
                        else
                            state = 1;
                        break;
                    case 38:
                        state = 15;
                        break;
                    // When the seed is at or above the threshold, forward is set and stage four is
                    // called without the second block.
                    case 39:
                        if (seed >= (ulong)esasdq.repwcz(79))
                            forward = decided = true;
                        else
                            state = esasdq.repwcz(20);
                        break;
                    case 40:
                        // This route alone applies the XOR below; forward remains false.
                        scramble = decided = true;
                        break;
                    default:
                        state = esasdq.repwcz(16);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(80);

                // reduced influences only hash; the seed sent to stage four is not reduced by it.
                ulong reduced = seed % (ulong)esasdq.repwcz(11);
                int step = esarqo.jlijsp(8);
                while (!forward)
                {
                    step ^= esasdq.repwcz(1079);
                    switch (step)
                    {
                        case -44:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = -13;
                            break;
                        case -43:
                            // This text is lost when stage four resets message, unless the loop
                            // returns first.
                            message = string.Format(esasdp.repwcw(26362), seed);
                            step = -2;
                            break;
                        case -42:
                            // Passing this test is the only way out of the loop besides the
                            // return, e.g. a hash of 123456 adds six characters before the suffix.
                            if ((hash.ToString() + esasdp.repwcw(26913)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = -1;
                            break;
                        case -41:
                            step = -3;
                            break;
                        case -40:
                            // string.GetHashCode may vary between processes on .NET Core, so this
                            // value and the test above are not stable across runs.
                            hash = reduced.ToString(esasdp.repwcw(26938)).GetHashCode();
                            step = -4;
                            break;
                        case -39:
                            // Ends the chain early; stages four onward never run.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esarqo.jlijsp(8);
                            break;
                    }
                }
            }

            return LicenseCheckStage4.Verify(seed, licenseKey, product, out message);
        }
    }
}
