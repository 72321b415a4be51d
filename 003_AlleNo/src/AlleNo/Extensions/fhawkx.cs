using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawky.
    /// </summary>
    internal static class fhawkx
    {
        /// <summary>
        /// Returns at case 80 or calls yudbaq.
        /// </summary>
        internal static void glhfhb(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // Bounds the index before branching.
            index %= (ulong)(long)fhawrd.mftaav(813);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // Unmatched states fall back to this value.
            int state = fhawpw.fkqaqy(47);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(1026);
                switch (state)
                {
                    case -85:
                        // A high reduced index forwards directly.
                        if (index >= (ulong)(long)fhawrd.mftaav(814))
                            forward = true;
                        else
                            state = -31;
                        break;
                    case -84:
                        state = fhawop.cvoqcl(54);
                        break;
                    case -83:
                        // This remainder test decides whether the reduce block runs.
                        if (index % (ulong)(long)fhawrd.mftaav(27) >= (ulong)(long)fhawrd.mftaav(7))
                            reduce = true;
                        else
                            state = -30;
                        break;
                    case -82:
                        // Setting both flags adds the XOR before reduction.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawpw.fkqaqy(47);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR is kept in the index that is forwarded.
                    index ^= (ulong)fhawrd.mftaav(815);
                }
                // num only feeds the hash.
                ulong num = index % (ulong)(long)fhawrd.mftaav(816);
                state = fhawrd.mftaav(655);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(1042);
                    switch (state)
                    {
                        case 77:
                            // The hash is randomized per process, so the branch below can vary
                            // between runs.
                            hash = num.ToString(fhawrc.mftaas(264)).GetHashCode();
                            state = 28;
                            break;
                        case 78:
                            // A negative hash's minus sign counts toward the length.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(266))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = fhawrd.mftaav(5);
                            break;
                        case 79:
                            state = 29;
                            break;
                        case 80:
                            // Ends the chain at this step.
                            return;
                        default:
                            state = fhawrd.mftaav(655);
                            break;
                    }
                }
            }

            // Forwards the possibly XORed index.
            fhawky.yudbaq(index, seed, key);
        }
    }
}
