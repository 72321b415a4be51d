/*
 * Continues the chain from fhawls and forwards to fhawlu.aqqmvd. The seed is reduced and then
 * tested in a keyed state loop. A large enough seed is forwarded at once. Otherwise the loop ends
 * either by flagging a scramble or through a modulus test. After any scramble, a second keyed loop
 * hashes a formatted remainder and forwards only if a length test passes. Otherwise it returns,
 * and nothing further in the chain runs for this call.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawlt
    {
        internal static void nrgqkn(ulong seed, string licenseKey, fhawpe product)
        {
            // The initial zero matters because this file's length-test case appears before the
            // hashing case in the switch, so that test may read the unset value.
            int hash = 0;
            // Bounds the seed to this link's modulus before any comparison. A seed already below
            // the modulus passes through unchanged.
            seed %= (ulong)fhawrd.mftaav(909);
            bool scramble = false;
            int state = fhawrh.mftabx(81);
            for (bool scanning = true; scanning; )
            {
                // XORs the running state with a key from the shared table, and the result picks
                // the case. Case assignments such as -19 are XORed again before they are matched.
                state ^= fhawrd.mftaav(31);
                switch (state)
                {
                    case -76:
                        if (seed >= (ulong)fhawrd.mftaav(338))
                        {
                            fhawlu.aqqmvd(seed, licenseKey, product);
                            return;
                        }
                        state = -19;
                        break;
                    case -75:
                        // Takes a second modulus of the already reduced seed and compares it with
                        // a small bound. If the test passes, scanning ends without setting the
                        // scramble flag.
                        if (seed % (ulong)fhawrd.mftaav(910) >= (ulong)fhawrd.mftaav(5))
                            scanning = false;
                        else
                            state = fhawde.egubfd(22);
                        break;
                    case -74:
                        state = -18;
                        break;
                    case -73:
                        scramble = true;
                        scanning = false;
                        break;
                    // Restores the initial state for any value no case handles, so control returns
                    // to the top of the dispatch.
                    default:
                        state = fhawrh.mftabx(81);
                        break;
                }
            }
            // The XOR constant applies only when the scramble case ended the first loop.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(911);
            ulong remainder = seed % (ulong)fhawrd.mftaav(180);
            state = fhawop.cvoqcl(58);
            while (true)
            {
                state ^= fhawrd.mftaav(386);
                switch (state)
                {
                    // Forwards if the hash text plus a suffix reaches a minimum length. If the
                    // hashing case has not yet run, the hash text is "0".
                    case -87:
                        if ((hash.ToString() + fhawrc.mftaas(132)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawlu.aqqmvd(seed, licenseKey, product);
                            return;
                        }
                        state = -29;
                        break;
                    case -86:
                        // The hash is computed from the remainder formatted with a table string,
                        // not from the seed itself.
                        hash = remainder.ToString(fhawrc.mftaas(130)).GetHashCode();
                        state = -26;
                        break;
                    case -85:
                        state = -28;
                        break;
                    case -84:
                        return;
                    default:
                        state = fhawop.cvoqcl(58);
                        break;
                }
            }
        }
    }
}
