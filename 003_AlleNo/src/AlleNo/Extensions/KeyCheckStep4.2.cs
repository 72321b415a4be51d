/*
 * Runs the fourth link of the key check chain, which forwards to KeyCheckStep5.Loop. A first loop,
 * offset by +179 so that its XOR results must be negative, either forwards large numbers, masks
 * the number, or leaves it as it is. A second loop then formats and hashes the remainder and
 * forwards or returns a boolean.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep4
    {
        /// <summary>
        /// message arrives from the caller by reference and is reset to empty at the start.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // The divisor for this step is fetched, and zero throws DivideByZeroException.
            pointless_number %= (ulong)qqytdz.bvtfwh(3729);
            // The initial state comes from qqyolu.qpvdgh(81) and is fetched again in default
            // whenever no case matches.
            int state = qqyolu.qpvdgh(81);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(659);
                // Matches only when the XOR result is -179 to -176. For example, -177 runs the
                // modulus test in case 2.
                switch (state + 179)
                {
                    case 0:
                        // Case 0 forwards every number at or above this bound without running the
                        // second loop.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3730))
                        {
                            return KeyCheckStep5.Loop(pointless_number, key, product, out message);
                        }
                        state = -2;
                        break;
                    case 1:
                        state = -1;
                        break;
                    case 2:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3731) >= (ulong)qqytdz.bvtfwh(28))
                        {
                            reduce = true;
                            break;
                        }
                        state = -31;
                        break;
                    case 3:
                        // This exit is the only place in the step where the number is masked.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3732);
                        reduce = true;
                        break;
                    default:
                        state = qqyolu.qpvdgh(81);
                        break;
                }
            }

            // The remainder uses the modulus fetched by bvtfwh(532), computed after any masking.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(532);
            int step = qqytdz.bvtfwh(34);
            while (true)
            {
                step ^= qqytdz.bvtfwh(515);
                switch (step)
                {
                    case 176:
                        // If this runs before the hashing case, hash is still 0 and its text is
                        // just "0".
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(502966)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return KeyCheckStep5.Loop(pointless_number, key, product, out message);
                        }
                        step = 19;
                        break;
                    case 177:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 18;
                        break;
                    case 178:
                        // Hashes the remainder's formatted text. Randomized string hashing can
                        // give a different value on each run.
                        hash = remainder.ToString(qqytdy.bvtfwe(502925)).GetHashCode();
                        step = qqytdz.bvtfwh(678);
                        break;
                    case 179:
                        step = 20;
                        break;
                    case 180:
                        message = string.Format(qqytdy.bvtfwe(502927), pointless_number);
                        step = 22;
                        break;
                    case 181:
                        // The value returned when KeyCheckStep5 is not called.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(34);
                        break;
                }
            }
        }
    }
}
