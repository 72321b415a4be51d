using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawla.
    /// </summary>
    internal static class fhawkz
    {
        /// <summary>
        /// Returns at case -86 or calls avryap.
        /// </summary>
        internal static void nnovdv(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // Bounds the index first.
            index %= (ulong)(long)fhawrd.mftaav(822);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // States that match no case go back to this seed.
            int state = fhawop.cvoqcl(58);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(1084);
                switch (state)
                {
                    case -75:
                        state = -26;
                        break;
                    case -74:
                        // A reduced index at or above this bound forwards at once.
                        if (index >= (ulong)(long)fhawrd.mftaav(645))
                            forward = true;
                        else
                            state = fhawop.cvoqcl(44);
                        break;
                    case -73:
                        // This remainder test decides whether the reduce block runs.
                        if (index % (ulong)(long)fhawrd.mftaav(823) >= (ulong)(long)fhawrd.mftaav(12))
                            reduce = true;
                        else
                            state = -21;
                        break;
                    case -72:
                        // Sets both flags so the index is XORed.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawop.cvoqcl(58);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR is applied to the forwarded index after reduction.
                    index ^= (ulong)fhawrd.mftaav(824);
                }
                // num feeds only the hash.
                ulong num = index % (ulong)(long)fhawrd.mftaav(825);
                state = fhawop.cvoqcl(57);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(544);
                    switch (state)
                    {
                        case -89:
                            // The count includes a leading minus sign when the hash is negative.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(341))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = -32;
                            break;
                        case -88:
                            // The per-process randomized hash makes this path nondeterministic
                            // across runs.
                            hash = num.ToString(fhawrc.mftaas(338)).GetHashCode();
                            state = -19;
                            break;
                        case -87:
                            state = -29;
                            break;
                        case -86:
                            // Ends the chain without forwarding.
                            return;
                        default:
                            state = fhawop.cvoqcl(57);
                            break;
                    }
                }
            }

            // Forwards the index after any XOR.
            fhawla.avryap(index, seed, key);
        }
    }
}
