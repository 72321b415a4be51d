/*
 * Second link of the seed-check chain, called by vtthop.hbktak and calling vtthor.qcbrhp, with the
 * same shape as the first link. A modulus comes first, then a keyed step loop chooses skip, plain
 * or mixed handling, then a keyed phase loop hashes the formatted reduced seed. Only the seed is
 * transformed; key and context go on as received. A return from the phase loop stops the chain
 * before qcbrhp.
 */
namespace AlleNo.Extensions
{
    internal static class vtthoq
    {
        internal static void baqdbw(ulong seed, string key, vtthwh context)
        {
            // Holds 0 until the hashing case runs, so the length test sees "0" if the phase codes
            // reach it before the hashing case.
            int hash = default;
            seed %= (ulong)vtthyg.xmfnpt(441);
            bool skipChecks = false;
            bool mix = false;
            bool settled = false;
            int step = vtthyg.xmfnpt(5);
            while (!settled)
            {
                step ^= vtthyg.xmfnpt(1081);
                switch (step)
                {
                    case 89:
                        if (seed >= (ulong)vtthyg.xmfnpt(442))
                        {
                            skipChecks = true;
                            settled = true;
                        }
                        else
                        {
                            step = vtthyg.xmfnpt(1);
                        }
                        break;
                    case 90:
                        // This test uses the remainder by a separate modulus; meeting the
                        // threshold settles with mix left false, so the seed is hashed without the
                        // XOR step.
                        if (seed % (ulong)vtthyg.xmfnpt(443) >= (ulong)vtthyg.xmfnpt(12))
                        {
                            settled = true;
                        }
                        else
                        {
                            step = 7;
                        }
                        break;
                    case 91:
                        step = 0;
                        break;
                    case 92:
                        mix = true;
                        settled = true;
                        break;
                    default:
                        step = vtthyg.xmfnpt(5);
                        break;
                }
            }
            if (!skipChecks)
            {
                if (mix)
                {
                    seed ^= (ulong)vtthyg.xmfnpt(444);
                }
                // reduced feeds only the hash; the seed passed on keeps its value after the first
                // modulus and the optional XOR.
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(172);
                bool passed = false;
                int phase = IronXL.RangeAddress.qrqttx(41);
                while (!passed)
                {
                    phase ^= vtthyg.xmfnpt(1084);
                    switch (phase)
                    {
                        case -88:
                            hash = reduced.ToString(vtthyf.xmfnpq(31065)).GetHashCode();
                            phase = -13;
                            break;
                        case -87:
                            phase = IronXL.RangeAddress.qrqttx(61);
                            break;
                        case -86:
                            // Concatenating onto hash.ToString() makes the text at least one
                            // character long, so the count compared here is never zero.
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(31040))) >= vtthyg.xmfnpt(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                phase = -14;
                            }
                            break;
                        case -85:
                            return;
                        default:
                            phase = IronXL.RangeAddress.qrqttx(41);
                            break;
                    }
                }
            }
            vtthor.qcbrhp(seed, key, context);
        }
    }
}
