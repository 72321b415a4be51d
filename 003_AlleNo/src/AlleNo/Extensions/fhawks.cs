using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawkt.
    /// </summary>
    internal static class fhawks
    {
        /// <summary>
        /// Ends at case -87 or calls mxlcjc.
        /// </summary>
        internal static void ihvmgj(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // The index is reduced before any branching happens.
            index %= (ulong)(long)fhawrd.mftaav(793);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // States that match no case go back to this seed value.
            int state = fhawpw.fkqaqy(43);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(1083);
                switch (state)
                {
                    case -90:
                        // At or above this bound, the step forwards without reducing.
                        if (index >= (ulong)(long)fhawrd.mftaav(794))
                            forward = true;
                        else
                            state = -13;
                        break;
                    case -89:
                        // This remainder check decides whether the reduce block runs.
                        if (index % (ulong)(long)fhawrd.mftaav(189) >= (ulong)(long)fhawrd.mftaav(7))
                            reduce = true;
                        else
                            state = fhawds.jbcdob(28);
                        break;
                    case -88:
                        state = -4;
                        break;
                    case -87:
                        // Sets both flags, so the XOR is applied to the index.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawpw.fkqaqy(43);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR is applied after the first modulus, so the forwarded index may
                    // exceed it.
                    index ^= (ulong)fhawrd.mftaav(795);
                }
                // num is used only for the hash check.
                ulong num = index % (ulong)(long)fhawrd.mftaav(796);
                state = fhawde.egubfd(25);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(514);
                    switch (state)
                    {
                        case -90:
                            // The randomized string hash makes the result of this step vary from
                            // process to process.
                            hash = num.ToString(fhawrc.mftaas(451)).GetHashCode();
                            state = -2;
                            break;
                        case -89:
                            state = -15;
                            break;
                        case -88:
                            // The count includes a leading minus sign when the hash is negative.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(461))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = -1;
                            break;
                        case -87:
                            // An early exit here ends the chain.
                            return;
                        default:
                            state = fhawde.egubfd(25);
                            break;
                    }
                }
            }

            // Forwards the adjusted index with the unchanged seed and key.
            fhawkt.mxlcjc(index, seed, key);
        }
    }
}
