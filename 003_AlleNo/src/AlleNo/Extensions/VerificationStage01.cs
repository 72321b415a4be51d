/*
 * Tests a seed in two switch-driven loops and then either returns a pooled boolean or forwards the
 * call to VerificationStage02.Check, passing input, context and the out result along unchanged.
 * The first loop reduces the seed and repeats until a case marks it prepared. The second loop
 * formats result, hashes a remainder string and compares a length. Every branch value, modulus and
 * format comes from IntPool or StringPool, so those entries decide which path runs.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage01
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            // If this pooled entry is zero, the ulong modulo throws DivideByZeroException; a
            // negative int sign-extends through long into a divisor near 2^64.
            seed %= (ulong)(long) IntPool.Get(588);
            int state = IntPool.Get(5);
            bool prepared = false;
            while (!prepared)
            {
                // XOR undoes itself (6 ^ 3 = 5, 5 ^ 3 = 6), so each literal that a case stores is
                // re-keyed here before the next dispatch.
                state ^= IntPool.Get(553);
                switch (state)
                {
                    case 72:
                        if (seed % (ulong)(long) IntPool.Get(537) >= (ulong)(long) IntPool.Get(8))
                            prepared = true;
                        else
                            state = IntPool.Get(6);
                        break;
                    case 73:
                        state = 1;
                        break;
                    case 74:
                        if (seed >= (ulong)(long) IntPool.Get(589))
                            return VerificationStage02.Check(seed, input, context, out result);
                        state = 0;
                        break;
                    case 75:
                        seed ^= (ulong)IntPool.Get(590);
                        prepared = true;
                        break;
                    default:
                        // Resetting to the start value makes the next pass repeat the dispatch of
                        // the first pass.
                        state = IntPool.Get(5);
                        break;
                }
            }
            ulong remainder = seed % (ulong)(long) IntPool.Get(459);
            int step = IntPool.Get(4);
            while (true)
            {
                step ^= IntPool.Get(1075);
                switch (step)
                {
                    case 64:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = IntPool.Get(1);
                        break;
                    case 65:
                        result = string.Format(StringPool.Get(16674), (object)seed);
                        step = 4;
                        break;
                    case 66:
                        hash = remainder.ToString(StringPool.Get(24274)).GetHashCode();
                        step = 0;
                        break;
                    case 67:
                        step = 7;
                        break;
                    case 68:
                        // Counting the array's characters gives the string's length: a hash of
                        // -123 yields 4 characters plus the pooled suffix, and a hash still at 0
                        // yields 1.
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(24266)))) >= IntPool.Get(6))
                            return VerificationStage02.Check(seed, input, context, out result);
                        step = 5;
                        break;
                    case 69:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPool.Get(4);
                        break;
                }
            }
        }
    }
}
