/*
 * Forms the chain link from fhawlw to fhawly.pnvryt. The seed is reduced by a table modulus, and
 * then a first keyed loop either forwards a large seed immediately or ends. Ending can happen by a
 * second modulus test or by setting the scramble flag. The flag XORs the seed before a remainder
 * is taken. The second keyed loop hashes that remainder's formatted text and forwards when the
 * hash text with a suffix is long enough. A separate case returns without forwarding.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawlx
    {
        internal static void xndbgt(ulong seed, string licenseKey, fhawpe product)
        {
            int hash = 0;
            // Reduces the incoming seed first, so the threshold test compares against the bounded
            // value.
            seed %= (ulong)fhawrd.mftaav(925);
            bool scramble = false;
            int state = fhawrd.mftaav(0);
            for (bool scanning = true; scanning; )
            {
                // The state is XORed with a fixed key each pass, and the matching positive label
                // runs.
                state ^= fhawrd.mftaav(1085);
                switch (state)
                {
                    case 88:
                        state = 1;
                        break;
                    case 89:
                        // Forwards to the next link when the reduced seed meets the threshold,
                        // bypassing the scramble and hash phase.
                        if (seed >= (ulong)fhawrd.mftaav(926))
                        {
                            fhawly.pnvryt(seed, licenseKey, product);
                            return;
                        }
                        state = 3;
                        break;
                    case 90:
                        if (seed % (ulong)fhawrd.mftaav(288) >= (ulong)fhawrd.mftaav(41))
                            scanning = false;
                        else
                            state = fhawrd.mftaav(5);
                        break;
                    case 91:
                        scramble = true;
                        scanning = false;
                        break;
                    // States no case handles go back to the start, so the loop cannot exit through
                    // an unrecognised value.
                    default:
                        state = fhawrd.mftaav(0);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(927);
            // The remainder is computed after the optional scramble and bounds the number that is
            // formatted and hashed.
            ulong remainder = seed % (ulong)fhawrd.mftaav(928);
            state = fhawrd.mftaav(7);
            while (true)
            {
                state ^= fhawrd.mftaav(1042);
                switch (state)
                {
                    case 85:
                        state = 7;
                        break;
                    case 86:
                        // Hashes the remainder's formatted text, then sets a table value as the
                        // next state.
                        hash = remainder.ToString(fhawrc.mftaas(55)).GetHashCode();
                        state = fhawrd.mftaav(8);
                        break;
                    case 87:
                        // A length test on the hash text plus a suffix decides whether the chain
                        // continues. Otherwise the state moves on toward the return case.
                        if ((hash.ToString() + fhawrc.mftaas(49)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawly.pnvryt(seed, licenseKey, product);
                            return;
                        }
                        state = 10;
                        break;
                    case 88:
                        return;
                    default:
                        state = fhawrd.mftaav(7);
                        break;
                }
            }
        }
    }
}
