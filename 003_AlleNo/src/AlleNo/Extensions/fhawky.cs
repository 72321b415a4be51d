using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawkz.
    /// </summary>
    internal static class fhawky
    {
        /// <summary>
        /// Ends at case 80 or calls nnovdv.
        /// </summary>
        internal static void yudbaq(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // The reduction happens before any test.
            index %= (ulong)(long)fhawrd.mftaav(817);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // Unmatched states go back to this start.
            int state = fhawrd.mftaav(8);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(514);
                switch (state)
                {
                    case 82:
                        // The remainder threshold and the fallback use different lookup values
                        // here.
                        if (index % (ulong)(long)fhawrd.mftaav(819) >= (ulong)(long)fhawrd.mftaav(46))
                            reduce = true;
                        else
                            state = 3;
                        break;
                    case 83:
                        // At or above this bound, the step forwards without reducing.
                        if (index >= (ulong)(long)fhawrd.mftaav(818))
                            forward = true;
                        else
                            state = 4;
                        break;
                    case 84:
                        state = 2;
                        break;
                    case 85:
                        // Both flags are set, so the XOR runs.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawrd.mftaav(8);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR changes the index that is passed on.
                    index ^= (ulong)fhawrd.mftaav(820);
                }
                // num is used only for the hash.
                ulong num = index % (ulong)(long)fhawrd.mftaav(821);
                state = fhawrd.mftaav(4);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(47);
                    switch (state)
                    {
                        case 77:
                            // The randomized string hash makes this outcome vary from process to
                            // process.
                            hash = num.ToString(fhawrc.mftaas(379)).GetHashCode();
                            state = 4;
                            break;
                        case 78:
                            state = 5;
                            break;
                        case 79:
                            // The minus sign of a negative hash counts toward this length.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(357))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = fhawrd.mftaav(498);
                            break;
                        case 80:
                            // Stops the chain here.
                            return;
                        default:
                            state = fhawrd.mftaav(4);
                            break;
                    }
                }
            }

            // Passes the adjusted index along.
            fhawkz.nnovdv(index, seed, key);
        }
    }
}
