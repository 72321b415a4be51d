/*
 * Is the next link after fhawlr in the same chain and has the same shape. It reduces the seed by
 * its own modulus and runs a keyed state loop that may forward straight to fhawlt.nrgqkn when the
 * seed reaches a threshold. Otherwise it optionally XOR-scrambles the seed and runs a second loop
 * that hashes a formatted remainder. A length test on that hash then decides between forwarding
 * and returning. The caller gets nothing back either way, since the method returns void.
 */
using System.Linq;
using QGAJGEO;
using UVEISEC;
using WISNLHQ;

namespace AlleNo.Extensions
{
    internal static class fhawls
    {
        internal static void qvrjqx(ulong seed, string licenseKey, fhawpe product)
        {
            // Stays zero until the hashing case runs, so the length test can see "0" if it is
            // reached first.
            int hash = 0;
            // This is the second reduction in the chain. The seed arriving here was already
            // reduced by fhawlr, and this modulus narrows it again.
            seed %= (ulong)fhawrd.mftaav(904);
            bool scramble = false;
            int state = fhawpw.fkqaqy(46);
            for (bool scanning = true; scanning; )
            {
                // The state is XORed with this key before every dispatch. A case's assignment only
                // takes effect after it passes through the XOR on the next iteration.
                state ^= fhawrd.mftaav(577);
                switch (state)
                {
                    case -74:
                        if (seed >= (ulong)fhawrd.mftaav(905))
                        {
                            fhawlt.nrgqkn(seed, licenseKey, product);
                            return;
                        }
                        state = IronXL.Cell.gssljf(75);
                        break;
                    case -73:
                        state = -7;
                        break;
                    case -72:
                        if (seed % (ulong)fhawrd.mftaav(906) >= (ulong)fhawrd.mftaav(12))
                            scanning = false;
                        else
                            state = -9;
                        break;
                    case -71:
                        scramble = true;
                        scanning = false;
                        break;
                    // An unrecognised state falls back to the start value, so the loop spins until
                    // some case ends it by forwarding, returning or clearing scanning.
                    default:
                        state = fhawpw.fkqaqy(46);
                        break;
                }
            }
            // The flag is only ever set by the case that also stops scanning, so scrambling
            // happens at most once per call.
            if (scramble)
                seed ^= (ulong)fhawrd.mftaav(907);
            // The remainder is taken after any scramble, so the same input seed can yield
            // different remainders depending on which exit the first loop used.
            ulong remainder = seed % (ulong)fhawrd.mftaav(908);
            state = fhawop.cvoqcl(55);
            while (true)
            {
                state ^= fhawrd.mftaav(505);
                switch (state)
                {
                    case -90:
                        // Formats the remainder with a format string from the shared string table
                        // and keeps only the hash code of that text.
                        hash = remainder.ToString(fhawrc.mftaas(170)).GetHashCode();
                        state = fhawde.egubfd(18);
                        break;
                    case -89:
                        // ToArray().Count() counts the characters of the concatenated string,
                        // which is the same as its Length. A negative hash adds one character for
                        // the minus sign.
                        if ((hash.ToString() + fhawrc.mftaas(150)).ToArray().Count() >= fhawrd.mftaav(6))
                        {
                            fhawlt.nrgqkn(seed, licenseKey, product);
                            return;
                        }
                        state = -28;
                        break;
                    case -88:
                        state = -27;
                        break;
                    case -87:
                        return;
                    default:
                        state = fhawop.cvoqcl(55);
                        break;
                }
            }
        }
    }
}
