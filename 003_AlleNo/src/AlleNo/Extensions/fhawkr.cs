using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Chain step that forwards to fhawks.
    /// </summary>
    internal static class fhawkr
    {
        /// <summary>
        /// Returns at case -84 or calls ihvmgj.
        /// </summary>
        internal static void xqtnfk(ulong index, string seed, fhawpe key)
        {
            int hash = default;
            // Bounding the index first keeps the range checks below consistent.
            index %= (ulong)(long)fhawrd.mftaav(789);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // The start state is combined with XOR on each pass of the loop.
            int state = fhawrd.mftaav(28);
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(1042);
                switch (state)
                {
                    case 88:
                        state = 10;
                        break;
                    case 89:
                        // Both the remainder threshold and the fallback state use the same lookup
                        // value.
                        if (index % (ulong)(long)fhawrd.mftaav(791) >= (ulong)(long)fhawrd.mftaav(46))
                            reduce = true;
                        else
                            state = fhawrd.mftaav(46);
                        break;
                    case 90:
                        // A high reduced index forwards directly.
                        if (index >= (ulong)(long)fhawrd.mftaav(790))
                            forward = true;
                        else
                            state = 11;
                        break;
                    case 91:
                        // Sets both flags so the index is XORed before reduction.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawrd.mftaav(28);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR changes the index that is passed on, not just num.
                    index ^= (ulong)fhawrd.mftaav(792);
                }
                ulong num = index % (ulong)(long)fhawrd.mftaav(689);
                // The second loop's seed comes from a different helper than the first loop's
                // start.
                state = fhawds.jbcdob(26);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(544);
                    switch (state)
                    {
                        case -87:
                            // In .NET 6 the hash varies per process, so identical inputs can take
                            // different paths on different runs.
                            hash = num.ToString(fhawrc.mftaas(486)).GetHashCode();
                            state = fhawop.cvoqcl(54);
                            break;
                        case -86:
                            // Negative hashes carry an extra minus character toward this count.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + fhawrc.mftaas(480))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = -26;
                            break;
                        case -85:
                            state = -31;
                            break;
                        case -84:
                            // Stops the chain without calling the next step.
                            return;
                        default:
                            state = fhawds.jbcdob(26);
                            break;
                    }
                }
            }

            // Hands on the index after any XOR.
            fhawks.ihvmgj(index, seed, key);
        }
    }
}
