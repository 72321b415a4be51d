/*
 * Reduces the seed, then runs a keyed state loop that may forward to VerificationStage03.Check or
 * XOR the seed. A second loop formats result from the seed, hashes the remainder's text in a
 * pooled format and may forward again. When neither loop forwards, the method returns whether
 * IntPool entry 0 is nonzero. Constants and start states come from IntPool and IntPoolB, so those
 * values decide which cases can be reached.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage02
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            // Assigning the out parameter up front meets C#'s definite-assignment rule for the
            // direct return at the end of the second loop.
            result = null;
            seed %= (ulong)(long) IntPool.Get(591);
            int state = IntPoolB.Get(43);
            bool prepared = false;
            while (!prepared)
            {
                // Every case here is negative, so a match needs the current state and the key to
                // differ in their sign bit.
                state ^= IntPool.Get(553);
                switch (state)
                {
                    case -69:
                        state = -13;
                        break;
                    case -68:
                        if (seed >= (ulong)(long) IntPool.Get(592))
                            return VerificationStage03.Check(seed, input, context, out result);
                        state = IntPoolB.Get(45);
                        break;
                    case -67:
                        if (seed % (ulong)(long) IntPool.Get(60) >= (ulong)(long) IntPool.Get(49))
                            prepared = true;
                        else
                            state = -10;
                        break;
                    case -66:
                        // Changing the seed here also changes the remainder and the formatted
                        // result computed below.
                        seed ^= (ulong)IntPool.Get(593);
                        prepared = true;
                        break;
                    default:
                        state = IntPoolB.Get(43);
                        break;
                }
            }
            ulong remainder = seed % (ulong)(long) IntPool.Get(594);
            int step = IntPool.Get(34);
            while (true)
            {
                step ^= IntPool.Get(547);
                switch (step)
                {
                    case 66:
                        step = 11;
                        break;
                    case 67:
                        // On .NET Core, string hashes are randomized per process, so hash and the
                        // later length test can vary between runs.
                        hash = remainder.ToString(StringPool.Get(24308)).GetHashCode();
                        step = 15;
                        break;
                    case 68:
                        result = string.Format(StringPool.Get(24310), (object)seed);
                        step = 12;
                        break;
                    case 69:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = 14;
                        break;
                    case 70:
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(24222)))) >= IntPool.Get(6))
                            return VerificationStage03.Check(seed, input, context, out result);
                        step = IntPool.Get(33);
                        break;
                    case 71:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPool.Get(34);
                        break;
                }
            }
        }
    }
}
