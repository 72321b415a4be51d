/*
 * Forms the link from fhawly to fhawma.dwpgry in the same chain. The seed is reduced by a table
 * modulus and tested in a first keyed loop, which forwards when a threshold is met. Otherwise the
 * loop stops through a modulus test or a scramble flag. After any scramble, a remainder is taken.
 * The second loop hashes that remainder's formatted text and forwards when the hash text is long
 * enough. Otherwise it reaches the return case. The caller receives no result because the method
 * returns void.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawlz
    {
        internal static void ymuhxm(ulong seed, string licenseKey, fhawpe product)
        {
            int hash = 0;
            // The reduced seed is what later links receive, so each link in the chain works on a
            // smaller range.
            seed %= (ulong)fhawrd.mftaav(934);
            bool scramble = false;
            int state = fhawrd.mftaav(1033);
            for (bool scanning = true; scanning; )
            {
                // The state is XORed with a key each time round, and the positive result selects
                // the case.
                state ^= fhawrd.mftaav(47);
                switch (state)
                {
                    case 82:
                        // At or above the threshold, the seed goes straight to the next link and
                        // this method returns.
                        if (seed >= (ulong)fhawrd.mftaav(935))
                        {
                            fhawma.dwpgry(seed, licenseKey, product);
                            return;
                        }
                        state = fhawrd.mftaav(127);
                        break;
                    case 83:
                        if (seed % (ulong)fhawrd.mftaav(936) >= (ulong)fhawrd.mftaav(46))
                            scanning = false;
                        else
                            state = 30;
                        break;
                    case 84:
                        state = 31;
                        break;
                    case 85:
                        scramble = true;
                        scanning = false;
                        break;
                    // Any unknown state is reset to the same start value used before the loop.
                    default:
                        state = fhawrd.mftaav(1033);
                        break;
                }
            }
            // The XOR only happens when the scramble case ended scanning, so the other exit keeps
            // the reduced seed.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(937);
            ulong remainder = seed % (ulong)fhawrd.mftaav(663);
            state = fhawrd.mftaav(480);
            while (true)
            {
                state ^= fhawrd.mftaav(959);
                switch (state)
                {
                    case 76:
                        // Formats the remainder with a table format string, and only the hash code
                        // of that text is kept.
                        hash = remainder.ToString(fhawrc.mftaas(16)).GetHashCode();
                        state = 31;
                        break;
                    case 77:
                        state = 28;
                        break;
                    case 78:
                        // Counts the characters of the hash text plus a suffix and forwards when
                        // the count meets the bound.
                        if ((hash.ToString() + fhawrc.mftaas(28)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawma.dwpgry(seed, licenseKey, product);
                            return;
                        }
                        state = fhawrd.mftaav(486);
                        break;
                    case 79:
                        return;
                    default:
                        state = fhawrd.mftaav(480);
                        break;
                }
            }
        }
    }
}
