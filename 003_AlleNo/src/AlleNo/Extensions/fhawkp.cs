using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawkq.
    /// </summary>
    internal static class fhawkp
    {
        /// <summary>
        /// Ends at case 80 or calls tsbtmg.
        /// </summary>
        internal static void boangx(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // This reduction is applied before the loop, so index is bounded while the branches
            // are tested.
            index %= (ulong)(long)fhawrd.mftaav(782);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // States that fall through go back to this value, so the loop repeats until a flag is
            // set.
            int state = fhawds.jbcdob(14);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(544);
                switch (state)
                {
                    case -77:
                        // The first branch is this remainder test against its own threshold.
                        if (index % (ulong)(long)fhawrd.mftaav(626) >= (ulong)(long)fhawrd.mftaav(7))
                            reduce = true;
                        else
                            state = -4;
                        break;
                    case -76:
                        // This one only moves to a new state value and performs no test itself.
                        state = fhawpw.fkqaqy(45);
                        break;
                    case -75:
                        // A reduced index at or above this bound skips the reduce block.
                        if (index >= (ulong)(long)fhawrd.mftaav(783))
                            forward = true;
                        else
                            state = -7;
                        break;
                    case -74:
                        // Setting both flags means the index is XORed before num is taken.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawds.jbcdob(14);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR is applied after the reduction, so the forwarded index is not
                    // bounded by the first modulus.
                    index ^= (ulong)fhawrd.mftaav(784);
                }
                // num is used only for the hash test below.
                ulong num = index % (ulong)(long)fhawrd.mftaav(509);
                state = fhawrd.mftaav(1033);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(514);
                    switch (state)
                    {
                        case 77:
                            state = fhawrd.mftaav(498);
                            break;
                        case 78:
                            // A negative hash adds a minus sign, which counts toward the length.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(442))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = 6;
                            break;
                        case 79:
                            // The per-process randomized string hash makes this step's path vary
                            // between runs.
                            hash = num.ToString(fhawrc.mftaas(424)).GetHashCode();
                            state = 24;
                            break;
                        case 80:
                            // Returning here ends the chain early.
                            return;
                        default:
                            state = fhawrd.mftaav(1033);
                            break;
                    }
                }
            }

            // Forwards the adjusted index along with the seed and key.
            fhawkq.tsbtmg(index, seed, key);
        }
    }
}
