/*
 * Ninth seed check, forwarding to VerificationStage10.Check when either of its tests succeeds. The
 * seed is reduced by IntPool.Get(622). A loop started at IntPool.Get(5) and keyed with
 * IntPool.Get(1078) forwards, XORs the seed with IntPool.Get(625), or accepts it. A second loop
 * started at IntPool.Get(6) and keyed with IntPool.Get(1000) formats result, hashes the remainder
 * by IntPool.Get(626) and tests a string length. If nothing forwards, it ends with a pooled
 * boolean.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class VerificationStage09
    {
        internal static bool Check(
          ulong seed,
          string input,
          VerificationContext context,
          out string result)
        {
            int hash = 0;
            result = null;
            seed %= (ulong)(long) IntPool.Get(622);
            int state = IntPool.Get(5);
            bool prepared = false;
            while (!prepared)
            {
                state ^= IntPool.Get(1078);
                switch (state)
                {
                    case 69:
                        if (seed >= (ulong)(long) IntPool.Get(623))
                            return VerificationStage10.Check(seed, input, context, out result);
                        // A pooled next state such as IntPool.Get(1) is XORed with
                        // IntPool.Get(1078) before the switch, and any unmatched result goes to
                        // default.
                        state = IntPool.Get(1);
                        break;
                    case 70:
                        if (seed % (ulong)(long) IntPool.Get(624) >= (ulong)(long) IntPool.Get(8))
                            prepared = true;
                        else
                            state = 15;
                        break;
                    case 71:
                        state = 0;
                        break;
                    case 72:
                        // After this XOR the seed may exceed the reduction modulus, since XOR can
                        // set higher bits.
                        seed ^= (ulong)IntPool.Get(625);
                        prepared = true;
                        break;
                    default:
                        state = IntPool.Get(5);
                        break;
                }
            }
            ulong remainder = seed % (ulong)(long) IntPool.Get(626);
            int step = IntPool.Get(6);
            while (true)
            {
                step ^= IntPool.Get(1000);
                switch (step)
                {
                    case 62:
                        result = string.Format(StringPool.Get(16754), (object)seed);
                        step = 0;
                        break;
                    case 63:
                        step = 125;
                        break;
                    case 64:
                        // The test compares against IntPool.Get(6), as every stage does: the
                        // digits of hash, a minus sign if negative, plus the suffix from
                        // StringPool.Get(16738).
                        if (Enumerable.Count<char>((IEnumerable<char>)Enumerable.ToArray<char>((IEnumerable<char>)(hash.ToString() + StringPool.Get(16738)))) >= IntPool.Get(6))
                            return VerificationStage10.Check(seed, input, context, out result);
                        step = 124;
                        break;
                    case 65:
                        hash = remainder.ToString(StringPool.Get(16665)).GetHashCode();
                        step = 2;
                        break;
                    case 66:
                        result.Substring(IntPool.Get(0), result.Length - IntPool.Get(1));
                        step = IntPool.Get(1);
                        break;
                    case 67:
                        // Ends without forwarding; result holds the formatted seed only if case 62
                        // has run.
                        return IntPool.Get(0) != 0;
                    default:
                        step = IntPool.Get(6);
                        break;
                }
            }
        }
    }
}
