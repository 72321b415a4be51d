using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Static holder for the first step of the chain; it keeps no state of its own between calls.
    /// </summary>
    internal static class fhawkk
    {
        /// <summary>
        /// Either exits through a case in the second loop, or hands the reduced index, seed and key
        /// to fhawkl.nffuqk, whose result and value it returns. value is assigned on every path, as
        /// an out parameter requires.
        /// </summary>
        internal static bool lqtuqu(ulong index, string seed, fhawpe key, out string value)
        {
            int hash = default;
            // The index is reduced before any branch, so every later comparison sees the reduced
            // value and never the caller's raw one.
            index %= (ulong)(long)fhawrd.mftaav(770);
            bool forward = false;
            bool reduce = false;
            bool scramble = false;
            // The starting state is then XORed once per pass, so the case reached depends on both
            // of these values together.
            int state = fhawrd.mftaav(66);
            // The loop ends only when one of the two flags is set; states that match no case fall
            // back to default and start over.
            while (!forward && !reduce)
            {
                state ^= fhawrd.mftaav(505);
                switch (state)
                {
                    case 86:
                        // This remainder test decides whether to reduce or to move on to another
                        // state.
                        if (index % (ulong)(long)fhawrd.mftaav(772) >= (ulong)(long)fhawrd.mftaav(7))
                            reduce = true;
                        else
                            state = 20;
                        break;
                    case 87:
                        // When the index is at or above this bound, the loop ends with forward set
                        // and the reduce block is skipped entirely.
                        if (index >= (ulong)(long)fhawrd.mftaav(771))
                            forward = true;
                        else
                            state = fhawrd.mftaav(498);
                        break;
                    case 88:
                        state = 21;
                        break;
                    case 89:
                        // Both flags are set here, so the index is XORed before it is reduced.
                        scramble = true;
                        reduce = true;
                        break;
                    default:
                        state = fhawrd.mftaav(66);
                        break;
                }
            }

            if (reduce)
            {
                if (scramble)
                {
                    // The XOR is applied before the modulo, so the remainder below comes from the
                    // scrambled index.
                    index ^= (ulong)fhawrd.mftaav(773);
                }
                // num is the value whose formatted hash gets tested in the second loop.
                ulong num = index % (ulong)(long)fhawrd.mftaav(67);
                // value starts as null; only case -76 assigns text to it.
                value = null;
                state = fhawrh.mftabx(86);
                while (!forward)
                {
                    state ^= fhawrd.mftaav(1010);
                    switch (state)
                    {
                        // The result of string.Format with the index is kept in value and passed
                        // on as the out result if this path later forwards.
                        case -76:
                            value = string.Format(fhawrc.mftaas(717), index);
                            state = -27;
                            break;
                        case -75:
                            // The Substring result is discarded, so value is left unchanged. If
                            // value were still null here, this call would throw.
                            value.Substring(fhawrd.mftaav(0), value.Length - fhawrd.mftaav(1));
                            state = -23;
                            break;
                        case -74:
                            // string.GetHashCode is randomized per process in .NET 6, so hash
                            // differs from run to run for the same num.
                            hash = num.ToString(fhawrc.mftaas(572)).GetHashCode();
                            state = fhawrh.mftabx(90);
                            break;
                        case -73:
                            state = -25;
                            break;
                        case -72:
                            // The length test covers the hash digits plus a suffix; a negative
                            // hash adds one character for its minus sign.
                            if (Enumerable.Count<char>(Enumerable.ToArray<char>(string.Concat(hash.ToString(), fhawrc.mftaas(574)))) >= fhawrd.mftaav(6))
                                forward = true;
                            else
                                state = -28;
                            break;
                        case -71:
                            // This return ends the method without forwarding; the outcome depends
                            // only on whether that value is nonzero.
                            return fhawrd.mftaav(0) != 0;
                        default:
                            state = fhawrh.mftabx(86);
                            break;
                    }
                }
            }

            // Reached when forward was set in either loop; the next step may replace value.
            return fhawkl.nffuqk(index, seed, key, out value);
        }
    }
}
