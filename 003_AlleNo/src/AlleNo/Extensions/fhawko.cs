using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Same pattern as the step before, with its own constants; the next step is fhawkp.
    /// </summary>
    internal static class fhawko
    {
        /// <summary>
        /// Returns at case -81 or forwards to boangx.
        /// </summary>
        internal static void jfdrcw(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // This reduction runs before anything else, so later steps receive an index below this
            // modulus unless the XOR below changes it.
            index %= (ulong)(long)fhawrd.mftaav(779);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // The start state and the XOR value together decide the first case reached.
            int state = fhawrd.mftaav(11);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(1085);
                switch (state)
                {
                    case 79:
                        // If this comparison holds, the index is forwarded without passing through
                        // the reduce block.
                        if (index >= (ulong)(long)fhawrd.mftaav(780))
                            forward = true;
                        else
                            state = 9;
                        break;
                    case 80:
                        // This remainder test uses a different threshold index than the one in the
                        // step before.
                        if (index % (ulong)(long)fhawrd.mftaav(781) >= (ulong)(long)fhawrd.mftaav(4))
                            reduce = true;
                        else
                            state = fhawrd.mftaav(14);
                        break;
                    case 81:
                        state = 8;
                        break;
                    case 82:
                        // Sets both flags so the XOR runs before num is computed.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawrd.mftaav(11);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR goes into the forwarded index, not only into num.
                    index ^= (ulong)fhawrd.mftaav(138);
                }
                ulong num = index % (ulong)(long)fhawrd.mftaav(619);
                // The seed for the second loop comes from a different helper than the first
                // loop's.
                state = fhawds.jbcdob(20);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(1085);
                    switch (state)
                    {
                        case -84:
                            // Forwards only when the text has enough characters. An empty suffix
                            // still leaves at least one digit.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(577))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = -10;
                            break;
                        case -83:
                            // Because hash is only set here, the earlier test would see 0 if it
                            // ran first.
                            hash = num.ToString(fhawrc.mftaas(584)).GetHashCode();
                            state = -11;
                            break;
                        case -82:
                            state = -9;
                            break;
                        case -81:
                            // Stops the chain; nothing after this step runs.
                            return;
                        default:
                            state = fhawds.jbcdob(20);
                            break;
                    }
                }
            }

            // Hands on the possibly XORed index together with the unchanged seed and key.
            fhawkp.boangx(index, seed, key);
        }
    }
}
