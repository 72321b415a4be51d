using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawku.
    /// </summary>
    internal static class fhawkt
    {
        /// <summary>
        /// Returns at case -87 or calls jftomn.
        /// </summary>
        internal static void mxlcjc(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // The first reduction bounds every comparison that follows.
            index %= (ulong)(long)fhawrd.mftaav(797);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // The start state is XORed on each pass; unmatched states go back to it.
            int state = fhawrd.mftaav(40);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(514);
                switch (state)
                {
                    case 90:
                        // The remainder threshold here differs from the one used by the step
                        // before.
                        if (index % (ulong)(long)fhawrd.mftaav(9) >= (ulong)(long)fhawrd.mftaav(4))
                            reduce = true;
                        else
                            state = 11;
                        break;
                    case 91:
                        // A high reduced index forwards right away.
                        if (index >= (ulong)(long)fhawrd.mftaav(798))
                            forward = true;
                        else
                            state = fhawrd.mftaav(20);
                        break;
                    case 92:
                        state = 10;
                        break;
                    case 93:
                        // Both flags are set, so the index is XORed before num is taken.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawrd.mftaav(40);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR goes into the index that is forwarded.
                    index ^= (ulong)fhawrd.mftaav(799);
                }
                // num only feeds the hash formatting.
                ulong num = index % (ulong)(long)fhawrd.mftaav(800);
                state = fhawde.egubfd(18);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(1026);
                    switch (state)
                    {
                        case -90:
                            // The per-process hash randomization makes this branch
                            // nondeterministic across runs.
                            hash = num.ToString(fhawrc.mftaas(458)).GetHashCode();
                            state = -21;
                            break;
                        case -89:
                            // A minus sign on a negative hash counts toward the required length.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(306))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = -27;
                            break;
                        case -88:
                            state = fhawop.cvoqcl(44);
                            break;
                        case -87:
                            // Exits without forwarding.
                            return;
                        default:
                            state = fhawde.egubfd(18);
                            break;
                    }
                }
            }

            // Hands the possibly XORed index on.
            fhawku.jftomn(index, seed, key);
        }
    }
}
