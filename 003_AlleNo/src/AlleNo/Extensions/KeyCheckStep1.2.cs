/*
 * Checks a key for a product by reducing a number, running it through two state loops, and then
 * either passing the key, product and shared message to KeyCheckStep2.Loop or returning a boolean
 * itself. Each loop picks its next case by XOR-ing a state value with a number from qqytdz.bvtfwh,
 * so the order in which cases run depends on those returned values, not on their order in the
 * source.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep1
    {
        /// <summary>
        /// The result is either whatever KeyCheckStep2.Loop returns or, if the chain is not handed
        /// on, the test on bvtfwh(1); message starts empty and is written here only by the
        /// string.Format case.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // A zero divisor from bvtfwh throws DivideByZeroException. Because of the ulong cast,
            // a negative int becomes a very large divisor, which leaves any smaller number
            // unchanged.
            pointless_number %= (ulong)qqytdz.bvtfwh(3717);
            int state = qqytdz.bvtfwh(383);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(492);
                // The cases match only when the XOR result is 176 to 179. Any other value falls to
                // default, which resets to the starting value.
                switch (state - 176)
                {
                    case 0:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3719) >= (ulong)qqytdz.bvtfwh(9))
                        {
                            reduce = true;
                            break;
                        }
                        state = 26;
                        break;
                    case 1:
                        // A number at or above this threshold leaves this step early and goes
                        // straight to the next link.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3718))
                        {
                            return KeyCheckStep2.Loop(pointless_number, key, product, out message);
                        }
                        state = 25;
                        break;
                    case 2:
                        state = 27;
                        break;
                    case 3:
                        // This XOR mask changes the number before the loop ends, so the remainder
                        // and any later step see the masked value.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3720);
                        reduce = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(383);
                        break;
                }
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3387);
            int step = qqytdz.bvtfwh(846);
            while (true)
            {
                step ^= qqytdz.bvtfwh(677);
                switch (step)
                {
                    case 177:
                        // Hashes the formatted remainder. On runtimes that randomize string
                        // hashing, this hash can change from one process to the next.
                        hash = remainder.ToString(qqytdy.bvtfwe(502887)).GetHashCode();
                        step = 28;
                        break;
                    case 178:
                        // hash is still 0 until the hashing case has run. The length of its text
                        // plus a fetched suffix decides between handing on and continuing.
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(502905)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return KeyCheckStep2.Loop(pointless_number, key, product, out message);
                        }
                        step = 29;
                        break;
                    case 179:
                        message = string.Format(qqytdy.bvtfwe(502896), pointless_number);
                        step = 27;
                        break;
                    case 180:
                        step = qqytdz.bvtfwh(43);
                        break;
                    case 181:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 24;
                        break;
                    case 182:
                        // True exactly when bvtfwh(1) returns a nonzero value.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(846);
                        break;
                }
            }
        }
    }
}
