/*
 * Works on the value handed over by nknukf. It reduces it and uses a first state loop to decide on
 * forwarding to nknukh.oygbor, a plain stop, or a stop with a XOR of the value. A second state
 * loop formats, hashes the remainder and checks a length. It then forwards or returns a flag. text
 * and context are forwarded and never read.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknukg
    {
        internal static bool saelbd(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // This stage's modulo, via lookup 227, limits the range every later check sees.
            value %= (ulong)nknuvs.gpkltw(227);
            int state = nknuvs.gpkltw(486);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // The XOR with key 582 picks the case; unmatched states fall to default, back to
                // the seed.
                state ^= nknuvs.gpkltw(582);
                switch (state)
                {
                    case 107:
                        // A remainder at or past the threshold ends the loop with value left as
                        // reduced.
                        if (value % (ulong)nknuvs.gpkltw(229) >= (ulong)nknuvs.gpkltw(20))
                        {
                            ready = true;
                            break;
                        }
                        state = 28;
                        break;
                    case 108:
                        if (value >= (ulong)nknuvs.gpkltw(228))
                        {
                            // Hands off immediately at or above the bound, skipping all later
                            // steps.
                            return nknukh.oygbor(value, text, context, out result);
                        }
                        state = nknuvs.gpkltw(1033);
                        break;
                    case 109:
                        state = 31;
                        break;
                    case 110:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuvs.gpkltw(486);
                        break;
                }
            }
            if (scramble)
            {
                // Reached only when the scramble case set the flag; XORs with a looked-up
                // constant.
                value ^= (ulong)nknuvs.gpkltw(230);
            }
            ulong remainder = value % (ulong)nknuvs.gpkltw(231);
            int step = nknuvs.gpkltw(6);
            while (true)
            {
                // This loop uses key index 34, so its case labels differ from the first loop's.
                step ^= nknuvs.gpkltw(34);
                switch (step)
                {
                    case 104:
                        step = nknuvs.gpkltw(12);
                        break;
                    case 105:
                        // Counts hash digits plus suffix; a hash of 999 contributes three
                        // characters.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(8164)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknukh.oygbor(value, text, context, out result);
                        }
                        step = 5;
                        break;
                    case 106:
                        result = string.Format(nknuvr.gpkltt(8173), value);
                        step = 4;
                        break;
                    case 107:
                        // Accesses result.Length, so the format case must already have filled
                        // result.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = 2;
                        break;
                    case 108:
                        hash = remainder.ToString(nknuvr.gpkltt(7987)).GetHashCode();
                        step = 6;
                        break;
                    case 109:
                        // Returns true only if the lookup at index zero is nonzero.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(6);
                        break;
                }
            }
        }
    }
}
