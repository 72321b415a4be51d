/*
 * Thirteenth seed check, which forwards to VerificationStage14.Check or returns whether IntPool
 * entry 0 is nonzero. The seed is reduced by IntPool.Get(640). A loop started from
 * IntPoolE.Shared.Get(48) and keyed with IntPool.Get(13) then forwards, XORs the seed with
 * IntPool.Get(643), or accepts it after a remainder test. A second loop started from
 * IntPoolF.Shared.Get(76) and keyed with IntPool.Get(503) formats result, hashes the remainder
 * text and tests a length.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage13
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)(long) IntPool.Get(640);
            int state = IntPoolE.Shared.Get(48);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(13);
                switch (state)
                {
                    case -70:
                        if (seed >= (ulong)(long) IntPool.Get(641))
                            return VerificationStage14.Check(seed, input, context, out result);
                        state = -5;
                        break;
                    case -69:
                        // The remainder by IntPool.Get(642) must reach IntPool.Get(6), the same
                        // entry every stage uses as its length threshold.
                        if (seed % (ulong)(long) IntPool.Get(642) >= (ulong)(long) IntPool.Get(6))
                            prepared = true;
                        else
                            state = -3;
                        break;
                    case -68:
                        state = -4;
                        break;
                    case -67:
                        seed ^= (ulong)IntPool.Get(643);
                        prepared = true;
                        break;
                    default:
                        state = IntPoolE.Shared.Get(48);
                        break;
                }
            }
            // The remainder is below IntPool.Get(644), which bounds the number hashed in case -60.
            ulong remainder = seed % (ulong)(long) IntPool.Get(644);
            int step = IntPoolF.Shared.Get(76);
            while (true)
            {
                step ^= IntPool.Get(503);
                switch (step)
                {
                    case -62:
                        // The next step comes from IntPoolD.Get(70), so this case's successor
                        // depends on that entry once it is re-keyed.
                        step = IntPoolD.Get(70);
                        break;
                    case -61:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = -118;
                        break;
                    case -60:
                        hash = remainder.ToString(StringPool.Get(24225)).GetHashCode();
                        step = -120;
                        break;
                    case -59:
                        // A positive seven-digit hash contributes 7 characters plus the suffix's
                        // length to the comparison; a negative hash adds one more for the minus
                        // sign.
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(24229)))) >= IntPool.Get(6))
                            return VerificationStage14.Check(seed, input, context, out result);
                        step = -117;
                        break;
                    case -58:
                        result = string.Format(StringPool.Get(24156), (object)seed);
                        step = -114;
                        break;
                    case -57:
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPoolF.Shared.Get(76);
                        break;
                }
            }
        }
    }
}
