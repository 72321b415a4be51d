/*
 * Forms the chain link from fhawlx to fhawlz.ymuhxm. It reduces the seed and runs a keyed state
 * loop with negative labels. A seed meeting the threshold is forwarded at once. Otherwise the loop
 * ends by a modulus test or by flagging an XOR scramble. A second loop formats the remainder,
 * stores its hash code, and forwards when the hash text with a suffix reaches the length bound.
 * Its other exit returns without calling the next link.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawly
    {
        internal static void pnvryt(ulong seed, string licenseKey, fhawpe product)
        {
            int hash = 0;
            // This link's modulus bounds the seed before it is compared or used as a remainder
            // source.
            seed %= (ulong)fhawrd.mftaav(929);
            bool scramble = false;
            int state = fhawop.cvoqcl(44);
            for (bool scanning = true; scanning; )
            {
                // Every pass XORs the state with the table key before the switch, so each case's
                // assignment is decoded on the next iteration.
                state ^= fhawrd.mftaav(505);
                switch (state)
                {
                    case -89:
                        if (seed % (ulong)fhawrd.mftaav(931) >= (ulong)fhawrd.mftaav(46))
                            scanning = false;
                        else
                            state = -25;
                        break;
                    case -88:
                        state = fhawop.cvoqcl(58);
                        break;
                    case -87:
                        // Forwards the reduced seed together with the licence key and product once
                        // the threshold is met.
                        if (seed >= (ulong)fhawrd.mftaav(930))
                        {
                            fhawlz.ymuhxm(seed, licenseKey, product);
                            return;
                        }
                        state = -22;
                        break;
                    case -86:
                        scramble = true;
                        scanning = false;
                        break;
                    // Unmatched values reset the state to its starting point.
                    default:
                        state = fhawop.cvoqcl(44);
                        break;
                }
            }
            // Applies the XOR constant only when the first loop ended through the scramble case.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(932);
            ulong remainder = seed % (ulong)fhawrd.mftaav(933);
            state = fhawds.jbcdob(40);
            while (true)
            {
                state ^= fhawrd.mftaav(386);
                switch (state)
                {
                    case -76:
                        state = fhawds.jbcdob(19);
                        break;
                    case -75:
                        // Hashes the formatted remainder. Until this case runs, the hash stays at
                        // zero.
                        hash = remainder.ToString(fhawrc.mftaas(32)).GetHashCode();
                        state = -7;
                        break;
                    case -74:
                        // Forwards only if the combined string's character count reaches the
                        // bound. A negative hash counts its minus sign.
                        if ((hash.ToString() + fhawrc.mftaas(34)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawlz.ymuhxm(seed, licenseKey, product);
                            return;
                        }
                        state = -8;
                        break;
                    case -73:
                        return;
                    default:
                        state = fhawds.jbcdob(40);
                        break;
                }
            }
        }
    }
}
