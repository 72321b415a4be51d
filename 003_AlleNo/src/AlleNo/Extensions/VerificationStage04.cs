/*
 * Applies the fourth seed check in two phases: a keyed state loop that prepares or tests the seed,
 * then a keyed step loop that builds result and a hash. Both loops XOR their state with
 * IntPool.Get(1051) before dispatch, and their default branches fall back to start values from
 * IntPoolC. A seed at or past the pooled threshold, or a long enough hash string, sends the call
 * to VerificationStage05.Check, whose return value and result become this method's.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage04
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            // Casting the pooled int through long before ulong leaves non-negative entries
            // unchanged, so the modulus equals the entry itself.
            seed %= (ulong)(long) IntPool.Get(600);
            int state = IntPoolC.Get(55);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(1051);
                switch (state)
                {
                    case -68:
                        if (seed % (ulong)(long) IntPool.Get(602) >= (ulong)(long) IntPool.Get(5))
                            prepared = true;
                        else
                            state = -126;
                        break;
                    case -67:
                        // This compares the already reduced seed, so a threshold at or above the
                        // modulus from IntPool.Get(600) can never be reached here.
                        if (seed >= (ulong)(long) IntPool.Get(601))
                            return VerificationStage05.Check(seed, input, context, out result);
                        state = IntPoolC.Get(56);
                        break;
                    case -66:
                        state = -125;
                        break;
                    case -65:
                        seed ^= (ulong)IntPool.Get(603);
                        prepared = true;
                        break;
                    default:
                        state = IntPoolC.Get(55);
                        break;
                }
            }
            ulong remainder = seed % (ulong)(long) IntPool.Get(324);
            int step = IntPoolC.Get(64);
            while (true)
            {
                step ^= IntPool.Get(1051);
                switch (step)
                {
                    case -70:
                        // hash stays 0 until this case runs, so a length test reached earlier
                        // counts only the single character of "0".
                        hash = remainder.ToString(StringPool.Get(24140)).GetHashCode();
                        step = -125;
                        break;
                    case -69:
                        result = string.Format(StringPool.Get(24142), (object)seed);
                        step = -128;
                        break;
                    case -68:
                        step = IntPoolC.Get(56);
                        break;
                    case -67:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = -126;
                        break;
                    case -66:
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(24183)))) >= IntPool.Get(6))
                            return VerificationStage05.Check(seed, input, context, out result);
                        step = -122;
                        break;
                    case -65:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPoolC.Get(64);
                        break;
                }
            }
        }
    }
}
