/*
 * Provides stage five of the Verify chain, sitting between stage four and stage six. It narrows
 * the seed with a modulo, resolves a first switch loop into forward, scramble or neither, and off
 * the forward route optionally XORs the seed before a second switch loop. That loop either
 * continues to stage six once a hash-based string is long enough or returns a fixed boolean that
 * finishes the check early. The license key and product only pass along.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage5
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // seed is narrowed in place, so stage six and all later stages start from this
            // remainder.
            seed %= (ulong)esasdq.repwcz(86);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esasdq.repwcz(41);
            while (!decided)
            {
                state ^= esasdq.repwcz(62);
                switch (state)
                {
                    case 32:
                        state = 8;
                        break;
                    case 33:
                        // Deciding here keeps forward and scramble false, so the second loop runs
                        // with seed unaltered.
                        if (seed % (ulong)esasdq.repwcz(88) >= (ulong)esasdq.repwcz(28))
                            decided = true;
                        else
                            state = esasdq.repwcz(14);
                        break;
                    case 34:
                        // With forward set, the code jumps past the second block to the stage six
                        // call.
                        if (seed >= (ulong)esasdq.repwcz(87))
                            forward = decided = true;
                        else
                            state = 9;
                        break;
                    case 35:
                        scramble = decided = true;
                        break;
                    default:
                        state = esasdq.repwcz(41);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(89);

                // reduced is used only for the hash; stage six gets seed, not reduced.
                ulong reduced = seed % (ulong)esasdq.repwcz(90);
                int step = esasdq.repwcz(0);
                while (!forward)
                {
                    step ^= esasdq.repwcz(52);
                    switch (step)
                    {
                        case 41:
                            // Once long enough the loop exits to stage six; e.g. hash 0 gives "0",
                            // a single character before the suffix is appended.
                            if ((hash.ToString() + esasdp.repwcw(27066)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = 7;
                            break;
                        case 42:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = 5;
                            break;
                        case 43:
                            hash = reduced.ToString(esasdp.repwcw(27011)).GetHashCode();
                            step = 2;
                            break;
                        case 44:
                            // Stage six clears message on entry, so this formatted seed is kept
                            // only if case 46 returns.
                            message = string.Format(esasdp.repwcw(27021), seed);
                            step = esasdq.repwcz(1);
                            break;
                        case 45:
                            step = 6;
                            break;
                        case 46:
                            // Returns straight out of the chain; stage six and beyond are skipped.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esasdq.repwcz(0);
                            break;
                    }
                }
            }

            return LicenseCheckStage6.Verify(seed, licenseKey, product, out message);
        }
    }
}
