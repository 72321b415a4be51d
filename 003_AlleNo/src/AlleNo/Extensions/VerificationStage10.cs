/*
 * Tenth seed check, built as a prepare loop and a step loop, with VerificationStage11.Check as the
 * only place the call goes next. The prepare loop starts from IntPool.Get(1074) and is keyed by
 * IntPool.Get(14). Its success path needs the seed's remainder by IntPool.Get(629) to reach
 * IntPool.Get(39). The step loop starts from IntPool.Get(19), keyed by IntPool.Get(64), and ties
 * result, hash and the length test to the remainder by IntPool.Get(631).
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage10
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            // Every later use sees this reduced seed, so two seeds with the same residue take the
            // same path.
            seed %= (ulong)(long) IntPool.Get(627);
            int state = IntPool.Get(1074);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(14);
                switch (state)
                {
                    case 61:
                        if (seed % (ulong)(long) IntPool.Get(629) >= (ulong)(long) IntPool.Get(39))
                            prepared = true;
                        else
                            state = 6;
                        break;
                    case 62:
                        state = 120;
                        break;
                    case 63:
                        if (seed >= (ulong)(long) IntPool.Get(628))
                            return VerificationStage11.Check(seed, input, context, out result);
                        // Falling through sets a pooled next state rather than a literal, but it
                        // is still XORed with IntPool.Get(14) before use.
                        state = IntPool.Get(1009);
                        break;
                    case 64:
                        seed ^= (ulong)IntPool.Get(630);
                        prepared = true;
                        break;
                    default:
                        state = IntPool.Get(1074);
                        break;
                }
            }
            ulong remainder = seed % (ulong)(long) IntPool.Get(631);
            int step = IntPool.Get(19);
            while (true)
            {
                step ^= IntPool.Get(64);
                switch (step)
                {
                    case 70:
                        step = 7;
                        break;
                    case 71:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = 10;
                        break;
                    case 72:
                        // result is overwritten each time this case runs; a later forward lets the
                        // next stage assign result again.
                        result = string.Format(StringPool.Get(16641), (object)seed);
                        step = 6;
                        break;
                    case 73:
                        hash = remainder.ToString(StringPool.Get(16681)).GetHashCode();
                        step = 11;
                        break;
                    case 74:
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(16683)))) >= IntPool.Get(6))
                            return VerificationStage11.Check(seed, input, context, out result);
                        step = IntPool.Get(40);
                        break;
                    case 75:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPool.Get(19);
                        break;
                }
            }
        }
    }
}
