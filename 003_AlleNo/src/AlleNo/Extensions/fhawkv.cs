using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawkw.
    /// </summary>
    internal static class fhawkv
    {
        /// <summary>
        /// Returns at case 93 or calls htplav.
        /// </summary>
        internal static void fqhyvh(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // Bounds the index before any test.
            index %= (ulong)(long)fhawrd.mftaav(805);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // Unmatched states go back to this start value.
            int state = fhawop.cvoqcl(58);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(51);
                switch (state)
                {
                    case -80:
                        // A reduced index at or above this bound forwards at once.
                        if (index >= (ulong)(long)fhawrd.mftaav(806))
                            forward = true;
                        else
                            state = -25;
                        break;
                    case -79:
                        state = -28;
                        break;
                    case -78:
                        // This remainder test uses yet another threshold index.
                        if (index % (ulong)(long)fhawrd.mftaav(557) >= (ulong)(long)fhawrd.mftaav(8))
                            reduce = true;
                        else
                            state = -26;
                        break;
                    case -77:
                        // Both flags are set, so the XOR below runs.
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
                    // The XOR is applied to the index that is handed on.
                    index ^= (ulong)fhawrd.mftaav(807);
                }
                // num feeds only the hash formatting.
                ulong num = index % (ulong)(long)fhawrd.mftaav(808);
                state = fhawrd.mftaav(41);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(959);
                    switch (state)
                    {
                        case 90:
                            state = 11;
                            break;
                        case 91:
                            // The randomized hash means this step's outcome is not stable across
                            // processes.
                            hash = num.ToString(fhawrc.mftaas(292)).GetHashCode();
                            state = fhawrd.mftaav(40);
                            break;
                        case 92:
                            // A negative hash adds a minus sign, which counts toward the length.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(303))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = 12;
                            break;
                        case 93:
                            // Ends the chain here.
                            return;
                        default:
                            state = fhawrd.mftaav(41);
                            break;
                    }
                }
            }

            // Forwards the index after any XOR.
            fhawkw.htplav(index, seed, key);
        }
    }
}
