/*
 * Twelfth seed check, ending either in VerificationStage13.Check or in a boolean read from IntPool
 * entry 0. Both of its loops XOR the state with IntPool.Get(13); the first starts at
 * IntPool.Get(4) and the second at IntPoolE.Shared.Get(42). The seed is reduced by
 * IntPool.Get(636) and may be XORed with IntPool.Get(404). It then drives the remainder by
 * IntPool.Get(639), the formatted result and the hash.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage12
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)(long) IntPool.Get(636);
            int state = IntPool.Get(4);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(13);
                switch (state)
                {
                    case 69:
                        // Passing needs the remainder by IntPool.Get(638) to reach
                        // IntPool.Get(49); otherwise the literal 8 is re-keyed into the next case.
                        if (seed % (ulong)(long) IntPool.Get(638) >= (ulong)(long) IntPool.Get(49))
                            prepared = true;
                        else
                            state = 8;
                        break;
                    case 70:
                        // This is reached before any seed XOR, so the forwarded seed is only the
                        // value reduced by IntPool.Get(636).
                        if (seed >= (ulong)(long) IntPool.Get(637))
                            return VerificationStage13.Check(seed, input, context, out result);
                        state = 5;
                        break;
                    case 71:
                        state = IntPool.Get(30);
                        break;
                    case 72:
                        seed ^= (ulong)IntPool.Get(404);
                        prepared = true;
                        break;
                    default:
                        state = IntPool.Get(4);
                        break;
                }
            }
            ulong remainder = seed % (ulong)(long) IntPool.Get(639);
            int step = IntPoolE.Shared.Get(42);
            while (true)
            {
                step ^= IntPool.Get(13);
                switch (step)
                {
                    case -71:
                        // Counting the array gives the string's length: for example, a hash of 45
                        // with a two-character suffix counts 4.
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(24295)))) >= IntPool.Get(6))
                            return VerificationStage13.Check(seed, input, context, out result);
                        step = -6;
                        break;
                    case -70:
                        result = string.Format(StringPool.Get(24214), (object)seed);
                        step = -3;
                        break;
                    case -69:
                        hash = remainder.ToString(StringPool.Get(24199)).GetHashCode();
                        step = -7;
                        break;
                    case -68:
                        // This step takes IntPoolE.Shared.Get(36) as its next value, the same
                        // entry that starts VerificationStage11's prepare loop.
                        step = IntPoolE.Shared.Get(36);
                        break;
                    case -67:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = -2;
                        break;
                    case -66:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPoolE.Shared.Get(42);
                        break;
                }
            }
        }
    }
}
