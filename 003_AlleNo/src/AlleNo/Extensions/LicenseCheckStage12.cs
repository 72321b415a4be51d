/*
 * Closes the chain of Verify stages: called from stage eleven, it ends by handing the seed to
 * esarri.qkbhrz instead of another stage. It narrows the seed, lets a first switch loop choose
 * forward, scramble or neither, and off the forward route optionally XORs the seed and runs a
 * second loop. That loop either sets forward and falls through to esarri.qkbhrz or returns a fixed
 * boolean so that call never happens. licenseKey and product are only forwarded.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage12
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // Like each earlier stage, this remainder overwrites seed, so esarri.qkbhrz gets the
            // value after all twelve reductions.
            seed %= (ulong)esasdq.repwcz(120);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esascy.penxqe(11);
            while (!decided)
            {
                state ^= esasdq.repwcz(1078);
                switch (state)
                {
                    case -50:
                        // Here forward skips the XOR and the second loop, so the seed goes to
                        // esarri.qkbhrz with only the modulo applied.
                        if (seed >= (ulong)esasdq.repwcz(121))
                            forward = decided = true;
                        else
                            state = -27;
                        break;
                    case -49:
                        state = IronXL.Options.LoadingOptions.dyesvi(20);
                        break;
                    case -48:
                        if (seed % (ulong)esasdq.repwcz(122) >= (ulong)esasdq.repwcz(41))
                            decided = true;
                        else
                            state = -28;
                        break;
                    case -47:
                        // Scramble is set without forward, so the XOR below runs and the second
                        // loop follows.
                        scramble = decided = true;
                        break;
                    default:
                        state = esascy.penxqe(11);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(123);

                // reduced only feeds the hash string; it is never passed on.
                ulong reduced = seed % (ulong)esasdq.repwcz(124);
                int step = esasdq.repwcz(480);
                while (!forward)
                {
                    step ^= esasdq.repwcz(24);
                    switch (step)
                    {
                        case 44:
                            message = string.Format(esasdp.repwcw(27630), seed);
                            step = 30;
                            break;
                        case 45:
                            // string hash codes can change between processes on .NET Core, so the
                            // outcome of the length test at case 47 is not fixed across runs.
                            hash = reduced.ToString(esasdp.repwcw(27585)).GetHashCode();
                            step = 31;
                            break;
                        case 46:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = 1;
                            break;
                        case 47:
                            // A sign counts toward the length, e.g. hash 7 gives "7" but -7 gives
                            // "-7", one character longer.
                            if ((hash.ToString() + esasdp.repwcw(27587)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = 28;
                            break;
                        case 48:
                            step = esasdq.repwcz(0);
                            break;
                        case 49:
                            // Returning here bypasses esarri.qkbhrz and ends the check with this
                            // boolean.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esasdq.repwcz(480);
                            break;
                    }
                }
            }

            // Passes the final seed and the same out slot, so message ends up as whatever
            // esarri.qkbhrz writes.
            return esarri.qkbhrz(seed, licenseKey, product, out message);
        }
    }
}
