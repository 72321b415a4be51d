/*
 * Makes up the seventh Verify stage, reached from stage six and leading to stage eight. A modulo
 * narrows the seed, and a first switch loop chooses forward, scramble or a plain route. Forward
 * skips to stage eight; the other routes, the scrambled one after an XOR, run a second switch loop
 * built on a hash of a reduced copy, which either continues to stage eight or returns a fixed
 * boolean ending the check. The key and product are untouched.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage7
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // The remainder replaces seed, so stage eight inherits a value below this divisor.
            seed %= (ulong)esasdq.repwcz(96);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esasdq.repwcz(1046);
            while (!decided)
            {
                state ^= esasdq.repwcz(655);
                switch (state)
                {
                    case 36:
                        state = 59;
                        break;
                    case 37:
                        // This route leaves both flags false; the second loop runs without the
                        // XOR.
                        if (seed % (ulong)esasdq.repwcz(97) >= (ulong)esasdq.repwcz(41))
                            decided = true;
                        else
                            state = 56;
                        break;
                    case 38:
                        // When this succeeds, forward skips straight to the stage eight call.
                        if (seed >= (ulong)esasdq.repwcz(79))
                            forward = decided = true;
                        else
                            state = 58;
                        break;
                    case 39:
                        scramble = decided = true;
                        break;
                    default:
                        state = esasdq.repwcz(1046);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(98);

                // reduced only feeds the hash; seed is what moves on.
                ulong reduced = seed % (ulong)esasdq.repwcz(99);
                int step = esasdq.repwcz(41);
                while (!forward)
                {
                    step ^= esasdq.repwcz(516);
                    switch (step)
                    {
                        case 36:
                            // hash.ToString() runs from 1 to 11 characters, e.g. 2147483647 gives
                            // 10, so the test depends on the hash and the suffix length.
                            if ((hash.ToString() + esasdp.repwcw(26735)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = 9;
                            break;
                        case 37:
                            // Stage eight resets message on entry, so this text persists only
                            // through the return at case 41.
                            message = string.Format(esasdp.repwcw(26748), seed);
                            step = 11;
                            break;
                        case 38:
                            hash = reduced.ToString(esasdp.repwcw(26703)).GetHashCode();
                            step = 8;
                            break;
                        case 39:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = 5;
                            break;
                        case 40:
                            step = esasdq.repwcz(7);
                            break;
                        case 41:
                            // Returns without reaching stage eight, ending the whole check.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esasdq.repwcz(41);
                            break;
                    }
                }
            }

            return LicenseCheckStage8.Verify(seed, licenseKey, product, out message);
        }
    }
}
