/*
 * Performs the fifth check, first reducing the seed by IntPool.Get(604). Its prepare loop starts
 * from IntPoolF.Shared and is keyed by IntPool.Get(503); it either forwards to
 * VerificationStage06.Check, XORs the seed, or accepts it after a remainder test. The step loop
 * starts from IntPoolE.Shared and is keyed by IntPool.Get(13). It formats result, hashes the
 * remainder text, and then either forwards or returns a boolean taken from IntPool entry 0.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage05
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)(long) IntPool.Get(604);
            int state = IntPoolF.Shared.Get(66);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(503);
                switch (state)
                {
                    case -70:
                        state = -9;
                        break;
                    case -69:
                        if (seed >= (ulong)(long) IntPool.Get(605))
                            return VerificationStage06.Check(seed, input, context, out result);
                        state = -15;
                        break;
                    case -68:
                        // A failed remainder test restores a start value from IntPoolB, which the
                        // next pass XORs with the same key before dispatch.
                        if (seed % (ulong)(long) IntPool.Get(606) >= (ulong)(long) IntPool.Get(7))
                            prepared = true;
                        else
                            state = IntPoolB.Get(37);
                        break;
                    case -67:
                        seed ^= (ulong)IntPool.Get(607);
                        prepared = true;
                        break;
                    default:
                        state = IntPoolF.Shared.Get(66);
                        break;
                }
            }
            // The remainder reflects any seed XOR made in case -67, and case -69 hashes its text.
            ulong remainder = seed % (ulong)(long) IntPool.Get(608);
            int step = IntPoolE.Shared.Get(42);
            while (true)
            {
                step ^= IntPool.Get(13);
                switch (step)
                {
                    case -72:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = -3;
                        break;
                    case -71:
                        step = -7;
                        break;
                    case -70:
                        // A hash such as -2147483648 adds the maximum of 11 characters to this
                        // count, so any length beyond that must come from the pooled suffix.
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(16410)))) >= IntPool.Get(6))
                            return VerificationStage06.Check(seed, input, context, out result);
                        step = -4;
                        break;
                    case -69:
                        hash = remainder.ToString(StringPool.Get(16403)).GetHashCode();
                        step = -6;
                        break;
                    case -68:
                        result = string.Format(StringPool.Get(16440), (object)seed);
                        // The next step comes from IntPoolD, so the order of cases after
                        // formatting follows that entry.
                        step = IntPoolD.Get(68);
                        break;
                    case -67:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPoolE.Shared.Get(42);
                        break;
                }
            }
        }
    }
}
