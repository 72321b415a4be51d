/*
 * Checks a seed for the seventh stage and either returns a pooled boolean or returns the outcome
 * of VerificationStage08.Check. After the seed is reduced by IntPool.Get(614), a loop keyed by
 * IntPool.Get(14) accepts, XORs or forwards it. A second loop keyed by IntPool.Get(549) sets
 * result to the formatted seed, hashes the remainder's text and checks a combined string length.
 * Only the forwarding paths use input and context.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage07
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)(long) IntPool.Get(614);
            int state = IntPool.Get(48);
            bool prepared = false;
            while (!prepared)
            {
                // The key is applied at the start of every pass, including the first, so the case
                // value differs from the raw start value unless the key is zero.
                state ^= IntPool.Get(14);
                switch (state)
                {
                    case 72:
                        state = 14;
                        break;
                    case 73:
                        if (seed >= (ulong)(long) IntPool.Get(615))
                            return VerificationStage08.Check(seed, input, context, out result);
                        state = IntPool.Get(49);
                        break;
                    case 74:
                        // With IntPool.Get(317) as the divisor, this test can only pass if
                        // IntPool.Get(4) is below that divisor.
                        if (seed % (ulong)(long) IntPool.Get(317) >= (ulong)(long) IntPool.Get(4))
                            prepared = true;
                        else
                            state = 13;
                        break;
                    case 75:
                        seed ^= (ulong)IntPool.Get(616);
                        prepared = true;
                        break;
                    default:
                        state = IntPool.Get(48);
                        break;
                }
            }
            ulong remainder = seed % (ulong)(long) IntPool.Get(617);
            int step = IntPoolE.Shared.Get(31);
            while (true)
            {
                step ^= IntPool.Get(549);
                switch (step)
                {
                    case -65:
                        result = string.Format(StringPool.Get(16875), (object)seed);
                        // Next steps can come from IntPoolC as well as from literals; both are
                        // re-keyed by IntPool.Get(549) before dispatch.
                        step = IntPoolC.Get(62);
                        break;
                    case -64:
                        hash = remainder.ToString(StringPool.Get(16796)).GetHashCode();
                        step = -1;
                        break;
                    case -63:
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(16784)))) >= IntPool.Get(6))
                            return VerificationStage08.Check(seed, input, context, out result);
                        step = -127;
                        break;
                    case -62:
                        step = -4;
                        break;
                    case -61:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = -6;
                        break;
                    case -60:
                        // This is the only return that does not forward; it yields false exactly
                        // when IntPool entry 0 is zero.
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPoolE.Shared.Get(31);
                        break;
                }
            }
        }
    }
}
