/*
 * Handles stage six of the Verify chain, called from stage five and calling stage seven. The seed
 * is reduced by a modulo, a first switch loop decides forward, scramble or neither, and the
 * non-forward routes optionally XOR the seed and then run a second switch loop. That loop falls
 * through to stage seven when a hash-derived length is reached, or returns a fixed boolean that
 * cuts the chain short. licenseKey and product are only forwarded.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage6
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // Overwriting seed with its remainder means stage seven works on this narrowed value.
            seed %= (ulong)esasdq.repwcz(91);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esasdq.repwcz(551);
            while (!decided)
            {
                state ^= esasdq.repwcz(27);
                switch (state)
                {
                    case 31:
                        // Forward sends seed on to stage seven directly, skipping the XOR and
                        // second loop.
                        if (seed >= (ulong)esasdq.repwcz(92))
                            forward = decided = true;
                        else
                            state = esasdq.repwcz(1);
                        break;
                    case 32:
                        if (seed % (ulong)esasdq.repwcz(93) >= (ulong)esasdq.repwcz(8))
                            decided = true;
                        else
                            state = 3;
                        break;
                    case 33:
                        state = 0;
                        break;
                    case 34:
                        // Only here is scramble set, which triggers the XOR below while forward
                        // stays false.
                        scramble = decided = true;
                        break;
                    default:
                        state = esasdq.repwcz(551);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(94);

                // Only hash is derived from reduced; the seed passed on is unaffected.
                ulong reduced = seed % (ulong)esasdq.repwcz(95);
                int step = esarqo.jlijsp(10);
                while (!forward)
                {
                    step ^= esasdq.repwcz(975);
                    switch (step)
                    {
                        case -39:
                            step = -6;
                            break;
                        case -38:
                            // The next stage sets message to string.Empty first, so this text
                            // survives only via the return at case -34.
                            message = string.Format(esasdp.repwcw(27083), seed);
                            step = -1;
                            break;
                        case -37:
                            // string.GetHashCode is not stable between processes on .NET Core, so
                            // the length test at case -35 can differ between runs.
                            hash = reduced.ToString(esasdp.repwcw(26668)).GetHashCode();
                            step = -2;
                            break;
                        case -36:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = -3;
                            break;
                        case -35:
                            // Passing sets forward and ends the loop; e.g. hash -8 gives "-8", 2
                            // characters plus the suffix.
                            if ((hash.ToString() + esasdp.repwcw(26686)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = esascy.penxqe(17);
                            break;
                        case -34:
                            // Stops the chain here, returning this boolean to
                            // LicenseCheck.Validate.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esarqo.jlijsp(10);
                            break;
                    }
                }
            }

            return LicenseCheckStage7.Verify(seed, licenseKey, product, out message);
        }
    }
}
