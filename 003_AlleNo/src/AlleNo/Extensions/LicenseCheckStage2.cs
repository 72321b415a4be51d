/*
 * Serves as stage two of the Verify chain, called from stage one and passing on to stage three. It
 * applies its own modulo to the seed, lets a first switch loop settle on forward, scramble or
 * neither, and on the latter two optionally XORs the seed before a second switch loop. That loop
 * either falls through to stage three once a hash-derived length is long enough or returns a fixed
 * boolean that ends the check. The key and product are not inspected here.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage2
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // The modulo narrows seed in place; stage three receives this remainder, possibly
            // XORed below, never the value from stage one.
            seed %= (ulong)esasdq.repwcz(73);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esarqo.jlijsp(12);
            while (!decided)
            {
                state ^= esasdq.repwcz(26);
                switch (state)
                {
                    case -42:
                        // Satisfying this decides the route without setting either flag, so the
                        // second loop runs on the unaltered seed.
                        if (seed % (ulong)esasdq.repwcz(75) >= (ulong)esasdq.repwcz(46))
                            decided = true;
                        else
                            state = esascy.penxqe(17);
                        break;
                    case -41:
                        // Forward bypasses everything up to the call to stage three.
                        if (seed >= (ulong)esasdq.repwcz(74))
                            forward = decided = true;
                        else
                            state = -10;
                        break;
                    case -40:
                        state = -8;
                        break;
                    case -39:
                        scramble = decided = true;
                        break;
                    default:
                        state = esarqo.jlijsp(12);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(76);

                // Kept apart from seed: only the hash uses reduced.
                ulong reduced = seed % (ulong)esasdq.repwcz(77);
                int step = IronXL.Options.LoadingOptions.dyesvi(26);
                while (!forward)
                {
                    step ^= esasdq.repwcz(27);
                    switch (step)
                    {
                        case -36:
                            // Stage three sets message back to string.Empty on entry, so this
                            // string matters only if case -31 returns.
                            message = string.Format(esasdp.repwcw(26283), seed);
                            step = -1;
                            break;
                        case -35:
                            step = -4;
                            break;
                        case -34:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = esarpj.cxtrai(42);
                            break;
                        case -33:
                            hash = reduced.ToString(esasdp.repwcw(26298)).GetHashCode();
                            step = -63;
                            break;
                        case -32:
                            // hash.ToString() yields 1 to 11 characters, e.g. 1000 gives 4 and
                            // -1000 gives 5, and the suffix length is added before comparing.
                            if ((hash.ToString() + esasdp.repwcw(26300)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = -3;
                            break;
                        case -31:
                            // Returns without calling stage three, so the chain stops here with
                            // this boolean.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = IronXL.Options.LoadingOptions.dyesvi(26);
                            break;
                    }
                }
            }

            // Hands the seed and out slot on; stage three overwrites message whatever happened
            // here.
            return LicenseCheckStage3.Verify(seed, licenseKey, product, out message);
        }
    }
}
