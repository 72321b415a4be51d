/*
 * Seventh link of the seed-check chain, between vtthou.wwocye and vtthow.odkvyl. The seed is
 * reduced, and a keyed step loop settles on skip, plain or mixed handling. The non-skip paths hash
 * the formatted reduced seed in a keyed phase loop and check the length of the hash text. The seed
 * that reaches odkvyl is the reduced, possibly mixed value; key and context are forwarded
 * untouched.
 */
namespace AlleNo.Extensions
{
    internal static class vtthov
    {
        internal static void bvhmex(ulong seed, string key, vtthwh context)
        {
            int hash = default;
            seed %= (ulong)vtthyg.xmfnpt(465);
            bool skipChecks = false;
            bool mix = false;
            bool settled = false;
            // Start codes here come from mxdyxb. The default case restores the same start, so any
            // unmatched code restarts the step loop rather than ending it.
            int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(70);
            while (!settled)
            {
                step ^= vtthyg.xmfnpt(1081);
                switch (step)
                {
                    case -84:
                        if (seed >= (ulong)vtthyg.xmfnpt(466))
                        {
                            skipChecks = true;
                            settled = true;
                        }
                        else
                        {
                            step = -11;
                        }
                        break;
                    case -83:
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(68);
                        break;
                    case -82:
                        // Case -82 is the only settling case that keeps mix false without
                        // skipping, which gives the plain hashing path.
                        if (seed % (ulong)vtthyg.xmfnpt(467) >= (ulong)vtthyg.xmfnpt(6))
                        {
                            settled = true;
                        }
                        else
                        {
                            step = -12;
                        }
                        break;
                    case -81:
                        mix = true;
                        settled = true;
                        break;
                    default:
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(70);
                        break;
                }
            }
            if (!skipChecks)
            {
                if (mix)
                {
                    seed ^= (ulong)vtthyg.xmfnpt(468);
                }
                // reduced is taken after the optional XOR, so the mixed and plain paths can hash
                // different values for the same input seed.
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(389);
                bool passed = false;
                int phase = IronXL.RangeAddress.qrqttx(42);
                while (!passed)
                {
                    phase ^= vtthyg.xmfnpt(52);
                    switch (phase)
                    {
                        case -83:
                            // The hash text plus a fixed suffix is measured in characters; passing
                            // sets passed and leaves the loop toward odkvyl.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(31228))) >= vtthyg.xmfnpt(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                phase = -27;
                            }
                            break;
                        case -82:
                            phase = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62);
                            break;
                        case -81:
                            hash = reduced.ToString(vtthyf.xmfnpq(31203)).GetHashCode();
                            phase = -8;
                            break;
                        case -80:
                            return;
                        default:
                            phase = IronXL.RangeAddress.qrqttx(42);
                            break;
                    }
                }
            }
            vtthow.odkvyl(seed, key, context);
        }
    }
}
