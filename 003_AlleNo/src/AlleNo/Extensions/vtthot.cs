/*
 * Fifth link of the seed-check chain, from vtthos.emmtib to vtthou.wwocye. Its start codes come
 * from helper calls on other classes, but its loops work as in the earlier links. The step loop
 * picks skip, plain or mixed handling. The phase loop then hashes the formatted reduced seed and
 * tests the length of the hash text. The phase loop ends either by passing that test or at its
 * return case, and only the first leads to wwocye.
 */
namespace AlleNo.Extensions
{
    internal static class vtthot
    {
        internal static void yugkdl(ulong seed, string key, vtthwh context)
        {
            int hash = default;
            seed %= (ulong)vtthyg.xmfnpt(455);
            bool skipChecks = false;
            bool mix = false;
            bool settled = false;
            // The start code from qrqttx is XORed before the first switch, like every later code.
            int step = IronXL.RangeAddress.qrqttx(49);
            while (!settled)
            {
                step ^= vtthyg.xmfnpt(387);
                switch (step)
                {
                    case -79:
                        // Meeting the threshold settles with mix still false; otherwise step
                        // becomes -5 and the loop continues.
                        if (seed % (ulong)vtthyg.xmfnpt(457) >= (ulong)vtthyg.xmfnpt(48))
                        {
                            settled = true;
                        }
                        else
                        {
                            step = -5;
                        }
                        break;
                    case -78:
                        step = -3;
                        break;
                    case -77:
                        if (seed >= (ulong)vtthyg.xmfnpt(456))
                        {
                            // Skipping jumps past both the XOR and the hashing, sending the seed
                            // to wwocye after only the modulus.
                            skipChecks = true;
                            settled = true;
                        }
                        else
                        {
                            step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                        }
                        break;
                    case -76:
                        mix = true;
                        settled = true;
                        break;
                    default:
                        step = IronXL.RangeAddress.qrqttx(49);
                        break;
                }
            }
            if (!skipChecks)
            {
                if (mix)
                {
                    seed ^= (ulong)vtthyg.xmfnpt(458);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(459);
                bool passed = false;
                int phase = vtthkb.jvhemn(74);
                while (!passed)
                {
                    phase ^= vtthyg.xmfnpt(1081);
                    switch (phase)
                    {
                        case -80:
                            hash = reduced.ToString(vtthyf.xmfnpq(31004)).GetHashCode();
                            phase = -23;
                            break;
                        case -79:
                            phase = -22;
                            break;
                        case -78:
                            // The text of a negative int carries a leading minus sign, which
                            // counts toward the length here.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(31000))) >= vtthyg.xmfnpt(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                phase = IronXL.RangeAddress.qrqttx(50);
                            }
                            break;
                        case -77:
                            // This return exits the whole method, so the call to wwocye below is
                            // skipped.
                            return;
                        default:
                            phase = vtthkb.jvhemn(74);
                            break;
                    }
                }
            }
            vtthou.wwocye(seed, key, context);
        }
    }
}
