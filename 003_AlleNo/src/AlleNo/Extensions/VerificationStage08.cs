/*
 * Eighth seed check. It reduces the seed by IntPool.Get(618) and starts its prepare loop from
 * IntPoolF.Shared.Get(76), keyed with IntPool.Get(549); the negative cases there forward to
 * VerificationStage09.Check, XOR the seed, or test its remainder. The step loop starts from
 * IntPool.Get(33), keyed with IntPool.Get(41). It formats result, hashes the remainder text and
 * runs a length test that can forward again. A final case returns a boolean from IntPool entry 0.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage08
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)(long) IntPool.Get(618);
            int state = IntPoolF.Shared.Get(76);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(549);
                switch (state)
                {
                    case -74:
                        state = -120;
                        break;
                    case -73:
                        // Only the reduced seed is compared, so thresholds at or above the modulus
                        // from IntPool.Get(618) never forward.
                        if (seed >= (ulong)(long) IntPool.Get(619))
                            return VerificationStage09.Check(seed, input, context, out result);
                        state = -122;
                        break;
                    case -72:
                        if (seed % (ulong)(long) IntPool.Get(620) >= (ulong)(long) IntPool.Get(5))
                            prepared = true;
                        else
                            state = -121;
                        break;
                    case -71:
                        seed ^= (ulong)IntPool.Get(621);
                        prepared = true;
                        break;
                    default:
                        state = IntPoolF.Shared.Get(76);
                        break;
                }
            }
            // Case 70 hashes this remainder, so a seed XOR in case -71 changes the hash as well as
            // result.
            ulong remainder = seed % (ulong)(long) IntPool.Get(237);
            int step = IntPool.Get(33);
            while (true)
            {
                step ^= IntPool.Get(41);
                switch (step)
                {
                    case 68:
                        // Literal next steps such as 15 are XORed with IntPool.Get(41) on the next
                        // pass, so they name cases only through that key.
                        step = 15;
                        break;
                    case 69:
                        result = string.Format(StringPool.Get(16826), (object)seed);
                        step = IntPool.Get(6);
                        break;
                    case 70:
                        // The hash depends on how the pooled format renders the remainder and on
                        // .NET Core's per-process string hash randomization.
                        hash = remainder.ToString(StringPool.Get(16813)).GetHashCode();
                        step = 12;
                        break;
                    case 71:
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(16722)))) >= IntPool.Get(6))
                            return VerificationStage09.Check(seed, input, context, out result);
                        step = 14;
                        break;
                    case 72:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = 2;
                        break;
                    case 73:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPool.Get(33);
                        break;
                }
            }
        }
    }
}
