/*
 * Carries out stage nine of the Verify chain, between stage eight and stage ten. The seed is
 * narrowed by a modulo, then a first switch loop decides forward, scramble or neither. Off the
 * forward route the seed may be XORed and a second switch loop hashes a reduced copy, falling
 * through to stage ten once a length test passes or returning a fixed boolean that ends the whole
 * check early. licenseKey and product are only forwarded.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage9
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // The remainder overwrites seed, so stage ten starts from this narrowed value rather
            // than stage eight's.
            seed %= (ulong)esasdq.repwcz(105);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esasdq.repwcz(16);
            while (!decided)
            {
                state ^= esasdq.repwcz(27);
                switch (state)
                {
                    case 45:
                        state = 12;
                        break;
                    case 46:
                        // This outcome keeps both flags false, so the second loop runs on the
                        // unscrambled seed.
                        if (seed % (ulong)esasdq.repwcz(107) >= (ulong)esasdq.repwcz(20))
                            decided = true;
                        else
                            state = 17;
                        break;
                    case 47:
                        // Forward bypasses the XOR and the second loop and goes directly to stage
                        // ten.
                        if (seed >= (ulong)esasdq.repwcz(106))
                            forward = decided = true;
                        else
                            state = esasdq.repwcz(54);
                        break;
                    case 48:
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
                    seed ^= (ulong)esasdq.repwcz(108);

                // reduced is used only for the hash string; stage ten receives seed.
                ulong reduced = seed % (ulong)esasdq.repwcz(109);
                int step = esasdq.repwcz(5);
                while (!forward)
                {
                    step ^= esasdq.repwcz(1064);
                    switch (step)
                    {
                        case 32:
                            hash = reduced.ToString(esasdp.repwcw(26832)).GetHashCode();
                            step = 1;
                            break;
                        case 33:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = 7;
                            break;
                        case 34:
                            // Stage ten resets message on entry, so this text survives only if
                            // case 37 returns.
                            message = string.Format(esasdp.repwcw(26845), seed);
                            step = esasdq.repwcz(6);
                            break;
                        case 35:
                            // The left side is 1 to 11 characters plus the suffix, e.g. hash -1
                            // gives "-1", length 2; reaching the threshold exits to stage ten.
                            if ((hash.ToString() + esasdp.repwcw(27446)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = 0;
                            break;
                        case 36:
                            step = 6;
                            break;
                        case 37:
                            // Returns immediately, so stages ten to twelve and the final call are
                            // skipped.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esasdq.repwcz(5);
                            break;
                    }
                }
            }

            return LicenseCheckStage10.Verify(seed, licenseKey, product, out message);
        }
    }
}
