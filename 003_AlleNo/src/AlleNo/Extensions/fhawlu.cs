/*
 * Is the link between fhawlt and fhawlv.bviswr. It reduces the incoming seed by its own modulus. A
 * keyed state loop then either forwards a large seed immediately or ends, possibly flagging the
 * seed for an XOR scramble. A second loop with positive case labels formats the remainder, hashes
 * it, and forwards only when the hash text with a suffix is long enough. The licence key and
 * product are carried through untouched.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawlu
    {
        internal static void aqqmvd(ulong seed, string licenseKey, fhawpe product)
        {
            int hash = 0;
            // The reduction is applied to the caller's seed before the threshold test, so the test
            // compares against the reduced value.
            seed %= (ulong)fhawrd.mftaav(912);
            bool scramble = false;
            int state = fhawds.jbcdob(14);
            for (bool scanning = true; scanning; )
            {
                // The next case is chosen by XORing the state with a table key on every iteration.
                // Assignments such as -2 or -8 are only meaningful after that XOR.
                state ^= fhawrd.mftaav(1026);
                switch (state)
                {
                    case -78:
                        state = -2;
                        break;
                    case -77:
                        if (seed >= (ulong)fhawrd.mftaav(913))
                        {
                            fhawlv.bviswr(seed, licenseKey, product);
                            return;
                        }
                        state = -8;
                        break;
                    case -76:
                        // When the second modulus of the seed reaches the bound, scanning stops
                        // with no scramble. Otherwise a new state from a helper table is set and
                        // the loop continues.
                        if (seed % (ulong)fhawrd.mftaav(914) >= (ulong)fhawrd.mftaav(5))
                            scanning = false;
                        else
                            state = fhawpw.fkqaqy(24);
                        break;
                    case -75:
                        scramble = true;
                        scanning = false;
                        break;
                    // A default branch keeps the loop alive: unknown states reset to the start
                    // instead of exiting.
                    default:
                        state = fhawds.jbcdob(14);
                        break;
                }
            }
            // Scrambling changes the seed that is both hashed and forwarded, because the later
            // calls pass this modified seed on.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(915);
            // The remainder is bounded by the modulus from the table, and only it, not the full
            // seed, feeds the hash.
            ulong remainder = seed % (ulong)fhawrd.mftaav(9);
            state = fhawrd.mftaav(7);
            while (true)
            {
                state ^= fhawrd.mftaav(51);
                switch (state)
                {
                    case 81:
                        // Hashes the formatted remainder. The next state, 6, has to pass through
                        // the XOR before it selects a case.
                        hash = remainder.ToString(fhawrc.mftaas(246)).GetHashCode();
                        state = 6;
                        break;
                    case 82:
                        state = fhawrd.mftaav(12);
                        break;
                    case 83:
                        // Counts characters in the hash text plus a suffix, and forwards to the
                        // next link when the count reaches the bound.
                        if ((hash.ToString() + fhawrc.mftaas(240)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawlv.bviswr(seed, licenseKey, product);
                            return;
                        }
                        state = 1;
                        break;
                    case 84:
                        return;
                    default:
                        state = fhawrd.mftaav(7);
                        break;
                }
            }
        }
    }
}
