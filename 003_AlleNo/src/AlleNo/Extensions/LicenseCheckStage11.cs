/*
 * Acts as the eleventh Verify stage, reached from stage ten and leading to stage twelve. After the
 * seed is cut down by a modulo, a switch loop picks a route: forward sends it on at once, scramble
 * XORs it, and the plain route leaves it. Off the forward route a second loop computes a
 * hash-based length test that falls through to stage twelve, or returns a fixed boolean that ends
 * the whole check early. Nothing here reads licenseKey or product.
 */
#nullable enable
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStage11
    {
        internal static bool Verify(ulong seed, string? licenseKey, esasbr product, out string? message)
        {
            message = string.Empty;
            int hash = 0;
            // Narrowing seed in place means every remaining stage inherits this remainder rather
            // than the value stage ten passed in.
            seed %= (ulong)esasdq.repwcz(115);

            bool forward = false;
            bool scramble = false;
            bool decided = false;
            int state = esarpj.cxtrai(40);
            while (!decided)
            {
                state ^= esasdq.repwcz(1016);
                switch (state)
                {
                    case -52:
                        state = -2;
                        break;
                    case -51:
                        // With forward true the code after the first loop skips straight to stage
                        // twelve.
                        if (seed >= (ulong)esasdq.repwcz(116))
                            forward = decided = true;
                        else
                            state = esascy.penxqe(18);
                        break;
                    case -50:
                        // Deciding here leaves both flags false, so the second block runs on the
                        // seed without the XOR.
                        if (seed % (ulong)esasdq.repwcz(117) >= (ulong)esasdq.repwcz(5))
                            decided = true;
                        else
                            state = -3;
                        break;
                    case -49:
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
                    seed ^= (ulong)esasdq.repwcz(118);

                // Only hash depends on reduced; stage twelve still receives seed, not this
                // remainder.
                ulong reduced = seed % (ulong)esasdq.repwcz(119);
                int step = esarpj.cxtrai(40);
                while (!forward)
                {
                    step ^= esasdq.repwcz(533);
                    switch (step)
                    {
                        case -46:
                            // string.Format puts seed into the text; stage twelve resets message,
                            // so it persists only through the return at case -41.
                            message = string.Format(esasdp.repwcw(27560), seed);
                            step = -6;
                            break;
                        case -45:
                            message.Substring(esasdq.repwcz(0), message.Length - esasdq.repwcz(1));
                            step = -2;
                            break;
                        case -44:
                            step = esascy.penxqe(25);
                            break;
                        case -43:
                            // hash.ToString() spans 1 to 11 characters, e.g. int.MinValue gives
                            // 11, so whether this passes depends on the hash and the suffix
                            // length.
                            if ((hash.ToString() + esasdp.repwcw(27619)).Length >= esasdq.repwcz(6))
                                forward = true;
                            else
                                step = -5;
                            break;
                        case -42:
                            hash = reduced.ToString(esasdp.repwcw(27628)).GetHashCode();
                            step = -4;
                            break;
                        case -41:
                            // Leaving here skips stage twelve and esarri.qkbhrz, and this boolean
                            // becomes the result of LicenseCheck.Validate.
                            return esasdq.repwcz(0) != 0;
                        default:
                            step = esarpj.cxtrai(40);
                            break;
                    }
                }
            }

            return LicenseCheckStage12.Verify(seed, licenseKey, product, out message);
        }
    }
}
