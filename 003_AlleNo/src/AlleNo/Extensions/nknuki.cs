/*
 * Receives the value from nknukh and applies the same reduce-and-dispatch stage. It forwards to
 * nknukj.pkpkgb when the bound or the hash-length test passes. Otherwise it returns a flag with
 * result formatted or null. The first loop may XOR the value, and the second formats it and hashes
 * its remainder. text and context go through unused.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknuki
    {
        internal static bool tgxbyq(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // Modulo via lookup 237, which every comparison below works from.
            value %= (ulong)nknuvs.gpkltw(237);
            int state = nknuux.vxoyrw(85);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // State XOR key 32 drives the first loop; default reseeds on any unmatched value.
                state ^= nknuvs.gpkltw(32);
                switch (state)
                {
                    case -110:
                        state = -2;
                        break;
                    case -109:
                        // If the remainder check passes, the loop ends without scrambling.
                        if (value % (ulong)nknuvs.gpkltw(239) >= (ulong)nknuvs.gpkltw(7))
                        {
                            ready = true;
                            break;
                        }
                        state = nknuux.vxoyrw(94);
                        break;
                    case -108:
                        if (value >= (ulong)nknuvs.gpkltw(238))
                        {
                            // At or above the bound, pkpkgb determines both result and the
                            // returned flag.
                            return nknukj.pkpkgb(value, text, context, out result);
                        }
                        state = -1;
                        break;
                    case -107:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuux.vxoyrw(85);
                        break;
                }
            }
            if (scramble)
            {
                value ^= (ulong)nknuvs.gpkltw(240);
            }
            // This divisor uses lookup index 7, the same index the first loop's threshold uses.
            ulong remainder = value % (ulong)nknuvs.gpkltw(7);
            int step = nknuvs.gpkltw(480);
            while (true)
            {
                step ^= nknuvs.gpkltw(32);
                switch (step)
                {
                    case 109:
                        // Hash 0 gives one character, plus the suffix, for this comparison.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(7949)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknukj.pkpkgb(value, text, context, out result);
                        }
                        step = 3;
                        break;
                    case 110:
                        step = 2;
                        break;
                    case 111:
                        result = string.Format(nknuvr.gpkltt(8058), value);
                        step = nknuvs.gpkltw(1061);
                        break;
                    case 112:
                        // result starts null, so the format case must run first or Length throws.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = 30;
                        break;
                    case 113:
                        hash = remainder.ToString(nknuvr.gpkltt(8043)).GetHashCode();
                        step = 1;
                        break;
                    case 114:
                        // Returns true only when lookup index zero is nonzero, if no forward
                        // happened.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(480);
                        break;
                }
            }
        }
    }
}
