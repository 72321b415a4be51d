/*
 * Sixth link of the seed-check chain, taking the seed from vtthot.yugkdl and handing it to
 * vtthov.bvhmex. A modulus narrows the seed. A keyed step loop then either skips the rest, settles
 * plainly, or settles with mixing. The non-skip paths XOR when mixing, reduce the seed again and
 * enter a keyed phase loop that hashes the formatted value. That loop ends on a passed length
 * test, which leads to bvhmex, or on its return case, which does not.
 */
namespace AlleNo.Extensions
{
    internal static class vtthou
    {
        internal static void wwocye(ulong seed, string key, vtthwh context)
        {
            int hash = default;
            seed %= (ulong)vtthyg.xmfnpt(460);
            bool skipChecks = false;
            bool mix = false;
            bool settled = false;
            int step = vtthyg.xmfnpt(7);
            while (!settled)
            {
                // Because step is re-keyed every pass, the cases run in no fixed source order. To
                // follow the loop, XOR each stored code with this constant.
                step ^= vtthyg.xmfnpt(52);
                switch (step)
                {
                    case 80:
                        if (seed % (ulong)vtthyg.xmfnpt(462) >= (ulong)vtthyg.xmfnpt(7))
                        {
                            settled = true;
                        }
                        else
                        {
                            step = 6;
                        }
                        break;
                    case 81:
                        // This bound is compared with the seed after the modulus at the top, not
                        // with the caller's value.
                        if (seed >= (ulong)vtthyg.xmfnpt(461))
                        {
                            skipChecks = true;
                            settled = true;
                        }
                        else
                        {
                            step = 5;
                        }
                        break;
                    case 82:
                        step = vtthyg.xmfnpt(12);
                        break;
                    case 83:
                        mix = true;
                        settled = true;
                        break;
                    default:
                        step = vtthyg.xmfnpt(7);
                        break;
                }
            }
            if (!skipChecks)
            {
                if (mix)
                {
                    seed ^= (ulong)vtthyg.xmfnpt(463);
                }
                // A second modulus, separate from the first, limits the value that is formatted
                // and hashed.
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(464);
                bool passed = false;
                int phase = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                while (!passed)
                {
                    phase ^= vtthyg.xmfnpt(960);
                    switch (phase)
                    {
                        case -87:
                            hash = reduced.ToString(vtthyf.xmfnpq(30979)).GetHashCode();
                            phase = -6;
                            break;
                        case -86:
                            // Does nothing but move to another phase code, costing one loop pass.
                            phase = -5;
                            break;
                        case -85:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(31221))) >= vtthyg.xmfnpt(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                phase = -3;
                            }
                            break;
                        case -84:
                            return;
                        default:
                            phase = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                            break;
                    }
                }
            }
            vtthov.bvhmex(seed, key, context);
        }
    }
}
