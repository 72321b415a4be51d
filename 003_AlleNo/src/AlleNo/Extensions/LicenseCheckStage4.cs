/*
 * Stands as the fourth Verify stage, called by stage three and passing control to stage five. A
 * modulo narrows the seed, after which a switch loop selects forward, scramble or neither. Forward
 * skips ahead; otherwise the seed may be XORed and a second loop derives a hash from a reduced
 * copy, falling through to stage five once a length test passes, or returning a fixed boolean that
 * stops the whole check. licenseKey and product go unread.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage4
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // The remainder overwrites seed, so stage five starts from a value below this divisor.
            seed %= (ulong)esasdq.repwcz(81);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esasdq.repwcz(20);
            while (!decided)
            {
                state ^= esasdq.repwcz(63);
                switch (state)
                {
                    case 31:
                        state = 50;
                        break;
                    case 32:
                        // This outcome sets neither flag: no XOR, but the second loop still runs.
                        if (seed % (ulong)esasdq.repwcz(83) >= (ulong)esasdq.repwcz(46))
                            decided = true;
                        else
                            state = 15;
                        break;
                    case 33:
                        // Forward means stage five receives the seed straight after the modulo,
                        // with no hash work done.
                        if (seed >= (ulong)esasdq.repwcz(82))
                            forward = decided = true;
                        else
                            state = esasdq.repwcz(40);
                        break;
                    case 34:
                        scramble = decided = true;
                        break;
                    default:
                        state = esasdq.repwcz(20);
                        break;
                }
            }

            if (!forward)
            {
                if (scramble)
                    seed ^= (ulong)esasdq.repwcz(84);

                // Only the hash is built from reduced; seed itself travels on.
                ulong reduced = seed % (ulong)esasdq.repwcz(85);
                int step = esarqo.jlijsp(12);
                while (!forward)
                {
                    step ^= esasdq.repwcz(543);
                    switch (step)
                    {
                        case -45:
                            // Hash codes of strings can change from process to process on .NET
                            // Core, so the length reached below is not fixed.
                            hash = reduced.ToString(esasdp.repwcw(26904)).GetHashCode();
                            step = -15;
                            break;
                        case -44:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = esascy.penxqe(18);
                            break;
                        case -43:
                            // The string length is 1 to 11 digits and sign plus the suffix, e.g.
                            // hash -99 contributes 3.
                            if ((hash.ToString() + esasdp.repwcw(26982)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = -14;
                            break;
                        case -42:
                            // Stage five resets message first thing, so this text reaches the
                            // caller only through the return at case -40.
                            message = string.Format(esasdp.repwcw(26999), seed);
                            step = -16;
                            break;
                        case -41:
                            step = -13;
                            break;
                        case -40:
                            // Returns early, skipping stages five to twelve and the final call.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esarqo.jlijsp(12);
                            break;
                    }
                }
            }

            return LicenseCheckStage5.Verify(seed, licenseKey, product, out message);
        }
    }
}
