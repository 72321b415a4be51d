/*
 * Runs the eighth Verify stage, called by stage seven and passing to stage nine. After narrowing
 * the seed by a modulo, a switch loop settles on forward, scramble or neither; forward goes
 * straight on, while the other two optionally XOR the seed and run a second switch loop. That loop
 * computes a hash from a reduced copy and either continues to stage nine or returns a fixed
 * boolean that ends the chain. licenseKey and product pass through unread.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage8
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // seed is cut to this remainder in place, and stage nine and later stages see only the
            // narrowed value.
            seed %= (ulong)esasdq.repwcz(100);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esarpj.cxtrai(40);
            while (!decided)
            {
                state ^= esasdq.repwcz(533);
                switch (state)
                {
                    case -43:
                        // Deciding here sets no flag, so the second loop runs on the seed as is.
                        if (seed % (ulong)esasdq.repwcz(102) >= (ulong)esasdq.repwcz(20))
                            decided = true;
                        else
                            state = -15;
                        break;
                    case -42:
                        // Forward skips the second block, so stage nine gets the seed after just
                        // the modulo.
                        if (seed >= (ulong)esasdq.repwcz(101))
                            forward = decided = true;
                        else
                            state = -4;
                        break;
                    case -41:
                        state = -2;
                        break;
                    case -40:
                        scramble = decided = true;
                        break;
                    default:
                        state = esarpj.cxtrai(40);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(103);

                // The hash is the only thing built from reduced; seed itself is passed on.
                ulong reduced = seed % (ulong)esasdq.repwcz(104);
                int step = esascy.penxqe(18);
                while (!forward)
                {
                    step ^= esasdq.repwcz(975);
                    switch (step)
                    {
                        case -34:
                            step = esascy.penxqe(25);
                            break;
                        case -33:
                            // Because string hash codes can vary by process on .NET Core, the
                            // result of the length test at case -32 is not fixed.
                            hash = reduced.ToString(esasdp.repwcw(26862)).GetHashCode();
                            step = -61;
                            break;
                        case -32:
                            if ((hash.ToString() + esasdp.repwcw(26872)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = -63;
                            break;
                        case -31:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = -64;
                            break;
                        case -30:
                            // Stage nine clears message first, so this formatted text is kept only
                            // if case -29 returns.
                            message = string.Format(esasdp.repwcw(26817), seed);
                            step = -62;
                            break;
                        case -29:
                            // Ends the chain here; stages nine to twelve never run.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esascy.penxqe(18);
                            break;
                    }
                }
            }

            return LicenseCheckStage9.Verify(seed, licenseKey, product, out message);
        }
    }
}
