/*
 * First link of a seed-check chain that ends in vtthox.tixuer. The seed is first reduced by a
 * modulus. A keyed step loop then settles on one of three outcomes: skip straight on, hash
 * plainly, or XOR-mix first and then hash. The hashing path formats the reduced seed, hashes that
 * text and runs a length test. It then either passes the seed on to vtthoq.baqdbw or returns,
 * which ends the chain here. Key and context pass through unchanged.
 */
namespace AlleNo.Extensions
{
    internal static class vtthop
    {
        internal static void hbktak(ulong seed, string key, vtthwh context)
        {
            int hash = default;
            seed %= (ulong)vtthyg.xmfnpt(436);
            bool skipChecks = false;
            bool mix = false;
            bool settled = false;
            int step = vtthyg.xmfnpt(8);
            // Step is XORed with one fixed constant at the top of every pass, so the values stored
            // inside the cases are keyed codes for the next case, not case labels. Any unmatched
            // value falls to default and restarts the loop from its first code.
            while (!settled)
            {
                step ^= vtthyg.xmfnpt(495);
                switch (step)
                {
                    case 82:
                        // A seed at or above this bound sets skipChecks, so no mixing or hashing
                        // happens and the next link gets the seed with only the modulus applied.
                        if (seed >= (ulong)vtthyg.xmfnpt(437))
                        {
                            skipChecks = true;
                            settled = true;
                        }
                        else
                        {
                            step = 3;
                        }
                        break;
                    case 83:
                        step = vtthyg.xmfnpt(7);
                        break;
                    case 84:
                        if (seed % (ulong)vtthyg.xmfnpt(438) >= (ulong)vtthyg.xmfnpt(6))
                        {
                            settled = true;
                        }
                        else
                        {
                            step = 2;
                        }
                        break;
                    case 85:
                        mix = true;
                        settled = true;
                        break;
                    default:
                        step = vtthyg.xmfnpt(8);
                        break;
                }
            }
            if (!skipChecks)
            {
                if (mix)
                {
                    seed ^= (ulong)vtthyg.xmfnpt(439);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(440);
                bool passed = false;
                int phase = vtthyg.xmfnpt(5);
                while (!passed)
                {
                    phase ^= vtthyg.xmfnpt(47);
                    switch (phase)
                    {
                        case 92:
                            phase = 0;
                            break;
                        case 93:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(31085))) >= vtthyg.xmfnpt(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                phase = 3;
                            }
                            break;
                        case 94:
                            hash = reduced.ToString(vtthyf.xmfnpq(31060)).GetHashCode();
                            phase = vtthyg.xmfnpt(1);
                            break;
                        case 95:
                            // Returning here means baqdbw and every later link never run for this
                            // call.
                            return;
                        default:
                            phase = vtthyg.xmfnpt(5);
                            break;
                    }
                }
            }
            vtthoq.baqdbw(seed, key, context);
        }
    }
}
