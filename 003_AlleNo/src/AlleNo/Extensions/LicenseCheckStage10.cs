/*
 * Forms the tenth link of the Verify chain, called by stage nine and handing on to stage eleven.
 * It narrows the seed, lets a first switch loop settle on forward, scramble or neither, and on the
 * last two routes optionally XORs the seed and runs a second loop. That loop either sets forward
 * and falls through to the next stage or returns a fixed boolean that stops the chain. The license
 * key and product only pass through.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage10
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // seed is overwritten by its remainder, so the value handed to stage eleven is at most
            // one less than this divisor.
            seed %= (ulong)esasdq.repwcz(110);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = IronXL.Options.LoadingOptions.dyesvi(20);
            while (!decided)
            {
                state ^= esasdq.repwcz(533);
                switch (state)
                {
                    case -46:
                        if (seed % (ulong)esasdq.repwcz(112) >= (ulong)esasdq.repwcz(6))
                            decided = true;
                        else
                            state = -4;
                        break;
                    case -45:
                        // Taking this branch leaves the second block out, so the seed travels on
                        // untouched apart from the modulo.
                        if (seed >= (ulong)esasdq.repwcz(111))
                            forward = decided = true;
                        else
                            state = -5;
                        break;
                    case -44:
                        state = -3;
                        break;
                    case -43:
                        // Only this case turns on the XOR below; forward stays false, so the
                        // second loop still runs.
                        scramble = decided = true;
                        break;
                    default:
                        state = IronXL.Options.LoadingOptions.dyesvi(20);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(113);

                // reduced is used only to build hash; the seed passed on keeps its un-reduced
                // value.
                ulong reduced = seed % (ulong)esasdq.repwcz(114);
                int step = esarpj.cxtrai(47);
                while (!forward)
                {
                    step ^= esasdq.repwcz(1079);
                    switch (step)
                    {
                        case -31:
                            step = -53;
                            break;
                        case -30:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = -52;
                            break;
                        case -29:
                            // Stage eleven clears message on entry, so this text survives only
                            // when the loop returns at case -26.
                            message = string.Format(esasdp.repwcw(27418), seed);
                            step = -56;
                            break;
                        case -28:
                            hash = reduced.ToString(esasdp.repwcw(27501)).GetHashCode();
                            step = -49;
                            break;
                        case -27:
                            // Reaching the threshold sets forward and leaves the loop; a negative
                            // hash adds one character for its minus sign, e.g. -42 counts 3 where
                            // 42 counts 2.
                            if ((hash.ToString() + esasdp.repwcw(27503)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = esarpj.cxtrai(24);
                            break;
                        case -26:
                            // Returns straight to the caller of stage one, skipping stages eleven
                            // and twelve and the final call.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esarpj.cxtrai(47);
                            break;
                    }
                }
            }

            return LicenseCheckStage11.Verify(seed, licenseKey, product, out message);
        }
    }
}
