/*
 * Sixth seed check: it reduces the seed by IntPool.Get(609), then runs a state loop keyed by
 * IntPool.Get(498) and a step loop keyed by IntPool.Get(1000). A seed reaching IntPool.Get(610),
 * or a hash string of sufficient length, hands the call to VerificationStage07.Check. Otherwise
 * the method returns whether IntPool entry 0 is nonzero. The seed, possibly XORed with
 * IntPool.Get(612), feeds both the remainder and the string written to result.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage06
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)(long) IntPool.Get(609);
            int state = IntPool.Get(5);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(498);
                switch (state)
                {
                    // Case 61 forwards before case 64 can XOR the seed, so the forwarded seed is
                    // only the value reduced by IntPool.Get(609).
                    case 61:
                        if (seed >= (ulong)(long) IntPool.Get(610))
                            return VerificationStage07.Check(seed, input, context, out result);
                        state = IntPool.Get(1);
                        break;
                    case 62:
                        // On failure the literal 127 becomes the next state and is turned into a
                        // case value by the XOR at the top of the next pass.
                        if (seed % (ulong)(long) IntPool.Get(611) >= (ulong)(long) IntPool.Get(5))
                            prepared = true;
                        else
                            state = 127;
                        break;
                    case 63:
                        state = 0;
                        break;
                    case 64:
                        seed ^= (ulong)IntPool.Get(612);
                        prepared = true;
                        break;
                    default:
                        state = IntPool.Get(5);
                        break;
                }
            }
            // This divisor differs from the reduction modulus, so remainder runs from 0 to one
            // less than IntPool.Get(613).
            ulong remainder = seed % (ulong)(long) IntPool.Get(613);
            int step = IntPoolC.Get(62);
            while (true)
            {
                step ^= IntPool.Get(1000);
                switch (step)
                {
                    case -69:
                        result = string.Format(StringPool.Get(16425), (object)seed);
                        step = -1;
                        break;
                    case -68:
                        step = IntPoolE.Shared.Get(31);
                        break;
                    case -67:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = -126;
                        break;
                    case -66:
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(16859)))) >= IntPool.Get(6))
                            return VerificationStage07.Check(seed, input, context, out result);
                        step = -7;
                        break;
                    case -65:
                        // The pooled format string controls how the remainder is rendered before
                        // hashing, so changing it changes every hash.
                        hash = remainder.ToString(StringPool.Get(16836)).GetHashCode();
                        step = -4;
                        break;
                    case -64:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPoolC.Get(62);
                        break;
                }
            }
        }
    }
}
