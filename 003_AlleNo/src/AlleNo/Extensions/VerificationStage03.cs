/*
 * Runs the third check on a seed. It reduces the seed by a pooled modulus, steps through a prepare
 * loop keyed by IntPool.Get(28), then a result loop keyed by IntPool.Get(503). Either loop may
 * return the answer of VerificationStage04.Check directly; otherwise the second loop ends with a
 * boolean taken from IntPool entry 0. Input and context are only passed along to Stage04 and are
 * never read here.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage03
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)(long) IntPool.Get(595);
            int state = IntPool.Get(50);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(28);
                switch (state)
                {
                    case 76:
                        // Passes when the seed's remainder by one pooled value reaches another
                        // pooled value; otherwise state becomes 12 and is re-keyed on the next
                        // pass.
                        if (seed % (ulong)(long) IntPool.Get(597) >= (ulong)(long) IntPool.Get(7))
                            prepared = true;
                        else
                            state = 12;
                        break;
                    case 77:
                        if (seed >= (ulong)(long) IntPool.Get(596))
                            return VerificationStage04.Check(seed, input, context, out result);
                        state = 15;
                        break;
                    case 78:
                        state = IntPool.Get(33);
                        break;
                    case 79:
                        seed ^= (ulong)IntPool.Get(598);
                        prepared = true;
                        break;
                    default:
                        state = IntPool.Get(50);
                        break;
                }
            }
            // The remainder is always smaller than this pooled divisor, which bounds the number
            // whose text case -67 hashes.
            ulong remainder = seed % (ulong)(long) IntPool.Get(599);
            int step = IntPoolB.Get(37);
            while (true)
            {
                step ^= IntPool.Get(503);
                switch (step)
                {
                    case -70:
                        step = -9;
                        break;
                    case -69:
                        // string.Format boxes the ulong seed and places it wherever the pooled
                        // format string refers to argument 0.
                        result = string.Format(StringPool.Get(24249), (object)seed);
                        step = -13;
                        break;
                    case -68:
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(24234)))) >= IntPool.Get(6))
                            return VerificationStage04.Check(seed, input, context, out result);
                        // Next steps can come from other pools, such as IntPoolF.Shared, so case
                        // order here also depends on entries outside IntPool.
                        step = IntPoolF.Shared.Get(66);
                        break;
                    case -67:
                        hash = remainder.ToString(StringPool.Get(24227)).GetHashCode();
                        step = -15;
                        break;
                    case -66:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = -14;
                        break;
                    case -65:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPoolB.Get(37);
                        break;
                }
            }
        }
    }
}
