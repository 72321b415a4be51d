/*
 * Applies one more reduce-and-dispatch stage to the value received from nknujz. It forwards to
 * nknukb.yfcofe when a bound or hash-length test passes. Otherwise it ends with a formatted string
 * and a flag. The first loop may also XOR the value before the second loop formats it. The two
 * loops use different XOR keys, and text and context are passed on untouched.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class nknuka
    {
        internal static bool tipyvz(ulong value, string text, nknutt context, out string result)
        {
            int hash = default;
            result = null;
            // The divisor lookup differs from nknujz's, so each stage narrows the value by its own
            // modulus.
            value %= (ulong)nknuvs.gpkltw(198);
            int state = nknuih.celawx(106);
            bool scramble = false;
            bool ready = false;
            while (!ready)
            {
                // Each iteration XORs state with a looked-up key and switches on the result; any
                // unlisted value resets state in default.
                state ^= nknuvs.gpkltw(1089);
                switch (state)
                {
                    case -113:
                        if (value >= (ulong)nknuvs.gpkltw(199))
                        {
                            // This forward happens before any scramble or hash, returning whatever
                            // yfcofe returns.
                            return nknukb.yfcofe(value, text, context, out result);
                        }
                        state = -2;
                        break;
                    case -112:
                        // A plain exit from the first loop: ready without scramble, so value keeps
                        // its reduced form.
                        if (value % (ulong)nknuvs.gpkltw(200) >= (ulong)nknuvs.gpkltw(5))
                        {
                            ready = true;
                            break;
                        }
                        state = TorteNo.Properties.Resources.nntrle(102);
                        break;
                    case -111:
                        state = -1;
                        break;
                    case -110:
                        scramble = true;
                        ready = true;
                        break;
                    default:
                        state = nknuih.celawx(106);
                        break;
                }
            }
            if (scramble)
            {
                // Only the scramble case reaches this XOR; its key is looked up with index 201.
                value ^= (ulong)nknuvs.gpkltw(201);
            }
            ulong remainder = value % (ulong)nknuvs.gpkltw(202);
            int step = nknuvs.gpkltw(12);
            while (true)
            {
                // Uses index 1090 as its key, unlike the first loop's 1089.
                step ^= nknuvs.gpkltw(1090);
                switch (step)
                {
                    case 109:
                        hash = remainder.ToString(nknuvr.gpkltt(7746)).GetHashCode();
                        step = 4;
                        break;
                    case 110:
                        // For hash 0 the digit string is "0", one character, plus the suffix
                        // length.
                        if (string.Concat(hash.ToString(), nknuvr.gpkltt(7755)).ToArray().Count() >= nknuvs.gpkltw(6))
                        {
                            return nknukb.yfcofe(value, text, context, out result);
                        }
                        step = 26;
                        break;
                    case 111:
                        step = 5;
                        break;
                    case 112:
                        result = string.Format(nknuvr.gpkltt(8099), value);
                        step = 27;
                        break;
                    case 113:
                        // Dereferences result, which is null until the format case assigns it.
                        result.Substring(nknuvs.gpkltw(0), result.Length - nknuvs.gpkltw(1));
                        step = nknuvs.gpkltw(127);
                        break;
                    case 114:
                        // Falls back to the boolean form of lookup index zero when no forward
                        // happened.
                        return nknuvs.gpkltw(0) != 0;
                    default:
                        step = nknuvs.gpkltw(12);
                        break;
                }
            }
        }
    }
}
