/*
 * Reached from nknujx, this repeats the same two-loop pattern with its own divisors, keys and
 * format strings. It then either hands the value on to nknujz.npmwmc or returns a flag. Locals
 * carry all state between the loops: the possibly XORed value, the remainder and the hash. text
 * and context only pass through.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknujy
    {
        internal static bool pophno(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // The incoming value was already reduced by the caller, and this second modulo narrows
            // it again with a different looked-up divisor.
            value %= (ulong)nknuvs.gpkltw(190);
            int state = TorteNo.Properties.Resources.nntrle(102);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // The XOR key here comes from a different lookup index than the second loop's key,
                // so the two loops do not share a state sequence.
                state ^= nknuvs.gpkltw(432);
                switch (state)
                {
                    case -108:
                        state = IronXL.DataValidations.DataValidationsCollection.vunuvv(73);
                        break;
                    case -107:
                        if (value >= (ulong)nknuvs.gpkltw(191))
                        {
                            // Forwarding at or above the looked-up bound skips the scramble and
                            // the formatting entirely.
                            return nknujz.npmwmc(value, text, context, out result);
                        }
                        state = -1;
                        break;
                    case -106:
                        if (value % (ulong)nknuvs.gpkltw(15) >= (ulong)nknuvs.gpkltw(12))
                        {
                            // Exits the first loop with value unchanged when its remainder reaches
                            // the looked-up threshold.
                            ready = true;
                            break;
                        }
                        state = -2;
                        break;
                    case -105:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = TorteNo.Properties.Resources.nntrle(102);
                        break;
                }
            }
            if (scramble)
            {
                // This XOR happens once, after the loop, and only when the scramble case was
                // taken.
                value ^= (ulong)nknuvs.gpkltw(192);
            }
            ulong remainder = value % (ulong)nknuvs.gpkltw(40);
            int step = TorteNo.Properties.Resources.nntrle(102);
            while (true)
            {
                step ^= nknuvs.gpkltw(1089);
                switch (step)
                {
                    case -113:
                        result = string.Format(nknuvr.gpkltt(7736), value);
                        step = -1;
                        break;
                    case -112:
                        step = -2;
                        break;
                    case -111:
                        // Reads result.Length, so result must already hold the formatted string,
                        // or this throws.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = -6;
                        break;
                    case -110:
                        hash = remainder.ToString(nknuvr.gpkltt(7720)).GetHashCode();
                        step = -3;
                        break;
                    case -109:
                        // hash is still zero unless the hash case ran earlier, in which case the
                        // count covers "0" plus the suffix.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(7699)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknujz.npmwmc(value, text, context, out result);
                        }
                        step = nknuih.celawx(106);
                        break;
                    case -108:
                        // This is the only way out of the second loop other than forwarding, and
                        // it returns the truth of a nonzero lookup.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = TorteNo.Properties.Resources.nntrle(102);
                        break;
                }
            }
        }
    }
}
