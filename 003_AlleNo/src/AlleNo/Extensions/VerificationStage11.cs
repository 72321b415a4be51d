/*
 * Eleventh seed check, which hands off to VerificationStage12.Check or returns a pooled boolean.
 * Its prepare loop starts from IntPoolE.Shared.Get(36) and XORs the state with IntPool.Get(28).
 * This reaches negative cases that forward on a large seed, XOR the seed with IntPool.Get(634), or
 * test the seed's remainder by IntPool.Get(158). The step loop starts from IntPool.Get(30), is
 * keyed by IntPool.Get(13), and shares the hash and result variables declared at the top.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage11
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            // hash starts at 0, so the length test has a defined value even if the hashing case
            // has not run.
            int hash = 0;
            result = null;
            seed %= (ulong)(long) IntPool.Get(632);
            int state = IntPoolE.Shared.Get(36);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(28);
                switch (state)
                {
                    case -67:
                        // The threshold IntPool.Get(30) is also the step loop's start value, so
                        // changing that entry affects both.
                        if (seed % (ulong)(long) IntPool.Get(158) >= (ulong)(long) IntPool.Get(30))
                            prepared = true;
                        else
                            state = -125;
                        break;
                    case -66:
                        state = -3;
                        break;
                    case -65:
                        if (seed >= (ulong)(long) IntPool.Get(633))
                            return VerificationStage12.Check(seed, input, context, out result);
                        state = -2;
                        break;
                    case -64:
                        seed ^= (ulong)IntPool.Get(634);
                        prepared = true;
                        break;
                    default:
                        state = IntPoolE.Shared.Get(36);
                        break;
                }
            }
            ulong remainder = seed % (ulong)(long) IntPool.Get(635);
            int step = IntPool.Get(30);
            while (true)
            {
                // The key is applied once per pass, so each literal next step is decoded exactly
                // once before the switch.
                step ^= IntPool.Get(13);
                switch (step)
                {
                    case 67:
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(24276)))) >= IntPool.Get(6))
                            return VerificationStage12.Check(seed, input, context, out result);
                        step = 5;
                        break;
                    case 68:
                        step = 4;
                        break;
                    case 69:
                        result = string.Format(StringPool.Get(24257), (object)seed);
                        step = 6;
                        break;
                    case 70:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = 8;
                        break;
                    case 71:
                        // The pooled format decides the remainder's text, and therefore the hash
                        // that the length test sees.
                        hash = remainder.ToString(StringPool.Get(24306)).GetHashCode();
                        step = 3;
                        break;
                    case 72:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPool.Get(30);
                        break;
                }
            }
        }
    }
}
