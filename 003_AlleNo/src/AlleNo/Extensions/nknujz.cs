/*
 * Narrows a ulong with looked-up divisors and runs a state loop deciding whether to pass it to
 * nknuka.tipyvz, XOR it, or continue. A second state loop then formats the value and hashes its
 * remainder. That loop ends either by forwarding or by returning a flag. Called from nknujy with
 * the same parameters, it reads neither text nor context.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknujz
    {
        internal static bool npmwmc(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // Reduces value before the comparisons, so every threshold below applies to this
            // remainder.
            value %= (ulong)nknuvs.gpkltw(193);
            int state = nknuux.vxoyrw(85);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // state is XORed with a looked-up key each pass; unmatched results send control to
                // default, which reseeds it.
                state ^= nknuvs.gpkltw(883);
                switch (state)
                {
                    case -108:
                        state = -7;
                        break;
                    case -107:
                        if (value >= (ulong)nknuvs.gpkltw(194))
                        {
                            // When value reaches the looked-up bound, result and the return value
                            // both come from tipyvz.
                            return nknuka.tipyvz(value, text, context, out result);
                        }
                        state = -5;
                        break;
                    case -106:
                        if (value % (ulong)nknuvs.gpkltw(195) >= (ulong)nknuvs.gpkltw(28))
                        {
                            // Leaves the loop without scrambling when value modulo one lookup
                            // reaches another.
                            ready = true;
                            break;
                        }
                        state = -6;
                        break;
                    case -105:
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
                value ^= (ulong)nknuvs.gpkltw(196);
            }
            // remainder feeds only the hash computation, never the returned value.
            ulong remainder = value % (ulong)nknuvs.gpkltw(197);
            int step = nknuvs.gpkltw(5);
            while (true)
            {
                step ^= nknuvs.gpkltw(1089);
                switch (step)
                {
                    case 107:
                        // Character count of the hash digits and suffix; a negative hash adds one
                        // for its minus sign.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(7694)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknuka.tipyvz(value, text, context, out result);
                        }
                        step = 1;
                        break;
                    case 108:
                        hash = remainder.ToString(nknuvr.gpkltt(7790)).GetHashCode();
                        step = 5;
                        break;
                    case 109:
                        step = 3;
                        break;
                    case 110:
                        // Assumes the format case already set result, since result is null on
                        // entry.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = nknuvs.gpkltw(486);
                        break;
                    case 111:
                        result = string.Format(nknuvr.gpkltt(7788), value);
                        step = 0;
                        break;
                    case 112:
                        // Returns true only when lookup index zero yields a nonzero number.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(5);
                        break;
                }
            }
        }
    }
}
