/*
 * Runs the first link of a chain of twelve Verify stages. The seed is narrowed, and a small switch
 * loop picks one of three routes: forward hands the seed straight to stage two; scramble XORs it
 * first; the plain route does not. Both non-forward routes then run a second loop that either
 * falls through to stage two or ends the whole check with a fixed boolean. licenseKey and product
 * are never read here, only passed along.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage1
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // The remainder replaces seed itself, so this stage and every later one see the
            // narrowed value; a seed already below the divisor stays unchanged.
            seed %= (ulong)esasdq.repwcz(69);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esasdq.repwcz(0);
            while (!decided)
            {
                state ^= esasdq.repwcz(52);
                switch (state)
                {
                    case 41:
                        state = esasdq.repwcz(5);
                        break;
                    case 42:
                        if (seed % (ulong)esasdq.repwcz(71) >= (ulong)esasdq.repwcz(7))
                            decided = true;
                        else
                            state = 7;
                        break;
                    case 43:
                        // Forward skips the whole second block, so stage two gets the seed with
                        // only the modulo above applied.
                        if (seed >= (ulong)esasdq.repwcz(70))
                            forward = decided = true;
                        else
                            state = 1;
                        break;
                    case 44:
                        scramble = decided = true;
                        break;
                    default:
                        state = esasdq.repwcz(0);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(72);

                ulong reduced = seed % (ulong)esasdq.repwcz(63);
                int step = esarpj.cxtrai(40);
                while (!forward)
                {
                    step ^= esasdq.repwcz(60);
                    switch (step)
                    {
                        case -40:
                            // The loop exits to stage two once this length is reached;
                            // hash.ToString() is 1 to 11 characters, e.g. 0 gives "0" and -12345
                            // gives "-12345" (6), before the suffix is added.
                            if ((hash.ToString() + esasdp.repwcw(26129)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = -3;
                            break;
                        case -39:
                            // string.GetHashCode can differ between processes on .NET Core, so the
                            // length test may go either way from run to run.
                            hash = reduced.ToString(esasdp.repwcw(26214)).GetHashCode();
                            step = -2;
                            break;
                        case -38:
                            step = -4;
                            break;
                        case -37:
                            // Stage two starts by resetting message to string.Empty, so this text
                            // reaches the caller only if the return below fires.
                            message = string.Format(esasdp.repwcw(26235), seed);
                            step = -6;
                            break;
                        case -36:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = esascy.penxqe(11);
                            break;
                        case -35:
                            // Ends the entire chain with this boolean; no later stage or final
                            // call runs.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esarpj.cxtrai(40);
                            break;
                    }
                }
            }

            return LicenseCheckStage2.Verify(seed, licenseKey, product, out message);
        }
    }
}
