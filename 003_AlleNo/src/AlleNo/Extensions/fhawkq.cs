using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawkr.
    /// </summary>
    internal static class fhawkq
    {
        /// <summary>
        /// Either returns at case 89 or continues the chain.
        /// </summary>
        internal static void tsbtmg(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // The reduction comes first; every comparison below uses the reduced index.
            index %= (ulong)(long)fhawrd.mftaav(785);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // Unmatched states go back to this start value.
            int state = fhawrd.mftaav(14);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(1010);
                switch (state)
                {
                    case 89:
                        state = fhawrd.mftaav(46);
                        break;
                    case 90:
                        // The remainder is compared with a threshold that differs from the one in
                        // the neighbouring steps.
                        if (index % (ulong)(long)fhawrd.mftaav(787) >= (ulong)(long)fhawrd.mftaav(6))
                            reduce = true;
                        else
                            state = 12;
                        break;
                    case 91:
                        // At or above this bound the step forwards right away.
                        if (index >= (ulong)(long)fhawrd.mftaav(786))
                            forward = true;
                        else
                            state = 10;
                        break;
                    case 92:
                        // Both flags are set, so the XOR below runs.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawrd.mftaav(14);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // After the XOR, the index may exceed this step's modulus.
                    index ^= (ulong)fhawrd.mftaav(788);
                }
                // num feeds only the hash formatting.
                ulong num = index % (ulong)(long)fhawrd.mftaav(226);
                state = fhawrd.mftaav(5);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(1083);
                    switch (state)
                    {
                        case 86:
                            // The hash is randomized per process in .NET 6, so branch choices
                            // below are not repeatable across runs.
                            hash = num.ToString(fhawrc.mftaas(389)).GetHashCode();
                            state = 3;
                            break;
                        case 87:
                            // The minus sign of a negative hash counts toward this length.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(391))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = 13;
                            break;
                        case 88:
                            state = fhawrd.mftaav(20);
                            break;
                        case 89:
                            // Ends the chain here; the next step is skipped.
                            return;
                        default:
                            state = fhawrd.mftaav(5);
                            break;
                    }
                }
            }

            // Passes the possibly XORed index on.
            fhawkr.xqtnfk(index, seed, key);
        }
    }
}
