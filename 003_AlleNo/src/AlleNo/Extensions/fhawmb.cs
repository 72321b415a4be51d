/*
 * Forms the chain link from fhawma to fhawmc.bpjinr. The seed is reduced, and a first keyed loop
 * forwards it at once when it meets a threshold. Otherwise the loop ends by a modulus test or by
 * flagging a scramble that XORs the seed. A second keyed loop with negative labels formats and
 * hashes a remainder, then forwards when the hash text with a suffix is long enough. Its return
 * case ends the call without forwarding.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawmb
    {
        internal static void mprlrq(ulong seed, string licenseKey, fhawpe product)
        {
            int hash = 0;
            // The seed is bounded here before comparisons, so thresholds apply to the reduced
            // value.
            seed %= (ulong)fhawrd.mftaav(943);
            bool scramble = false;
            int state = fhawrd.mftaav(41);
            for (bool scanning = true; scanning; )
            {
                // The state is XORed with a table key on every pass to pick the next case.
                state ^= fhawrd.mftaav(36);
                switch (state)
                {
                    case 80:
                        // Meeting the threshold passes the reduced seed, key and product to the
                        // next link and ends this method.
                        if (seed >= (ulong)fhawrd.mftaav(944))
                        {
                            fhawmc.bpjinr(seed, licenseKey, product);
                            return;
                        }
                        state = 11;
                        break;
                    case 81:
                        if (seed % (ulong)fhawrd.mftaav(485) >= (ulong)fhawrd.mftaav(8))
                            scanning = false;
                        else
                            state = 9;
                        break;
                    case 82:
                        state = 8;
                        break;
                    case 83:
                        scramble = true;
                        scanning = false;
                        break;
                    // Unknown states go back to the start.
                    default:
                        state = fhawrd.mftaav(41);
                        break;
                }
            }
            // The XOR constant is applied only when the scramble case stopped the loop.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(945);
            ulong remainder = seed % (ulong)fhawrd.mftaav(296);
            state = fhawpw.fkqaqy(45);
            while (true)
            {
                state ^= fhawrd.mftaav(386);
                switch (state)
                {
                    case -80:
                        state = -1;
                        break;
                    case -79:
                        // Hashes the remainder's formatted text and sets the next state, which
                        // must pass through the XOR before it matches.
                        hash = remainder.ToString(fhawrc.mftaas(5)).GetHashCode();
                        state = -3;
                        break;
                    case -78:
                        // Forwards when the hash text plus suffix reaches the character bound.
                        if ((hash.ToString() + fhawrc.mftaas(7)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawmc.bpjinr(seed, licenseKey, product);
                            return;
                        }
                        state = -4;
                        break;
                    case -77:
                        return;
                    default:
                        state = fhawpw.fkqaqy(45);
                        break;
                }
            }
        }
    }
}
