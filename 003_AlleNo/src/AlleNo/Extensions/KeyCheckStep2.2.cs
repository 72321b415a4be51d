/*
 * Runs the second key check link, called from KeyCheckStep1, which forwards to KeyCheckStep3.Loop.
 * The number is reduced, tested and possibly XOR-masked in a first state loop, then hashed through
 * its remainder in a second loop. The result is either the next step's answer or a boolean from a
 * fetched value.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep2
    {
        /// <summary>
        /// All of the work in both loops is on pointless_number; key and product go through unread.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // A divisor of zero throws here, before any state runs, and the exception reaches the
            // try block at the start of the chain.
            pointless_number %= (ulong)qqytdz.bvtfwh(3721);
            int state = qqytdz.bvtfwh(6);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(492);
                // The XOR result must be 170 to 173 to land on a case. For example, a result of
                // 172 runs the modulus test in case 2.
                switch (state - 170)
                {
                    case 0:
                        // Crossing this threshold returns at once, so the mask in case 3 never
                        // applies to numbers that large.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3722))
                        {
                            return KeyCheckStep3.Loop(pointless_number, key, product, out message);
                        }
                        state = 5;
                        break;
                    case 1:
                        state = 2;
                        break;
                    case 2:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(2316) >= (ulong)qqytdz.bvtfwh(5))
                        {
                            reduce = true;
                            break;
                        }
                        state = 4;
                        break;
                    case 3:
                        // Applies the XOR mask and ends the first loop. The masked number is used
                        // from here on.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3723);
                        reduce = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(6);
                        break;
                }
            }

            // The remainder is computed once, after the first loop, and does not change in the
            // second.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3706);
            int step = qqytdz.bvtfwh(8);
            while (true)
            {
                step ^= qqytdz.bvtfwh(677);
                switch (step)
                {
                    case 167:
                        step = 9;
                        break;
                    case 168:
                        hash = remainder.ToString(qqytdy.bvtfwe(502849)).GetHashCode();
                        step = 4;
                        break;
                    case 169:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = qqytdz.bvtfwh(5);
                        break;
                    case 170:
                        // The test is written the other way round here. A short text continues the
                        // loop, and anything at or above the bound forwards to KeyCheckStep3.
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(502851)).ToArray().Count() < qqytdz.bvtfwh(6))
                        {
                            step = 5;
                            break;
                        }
                        return KeyCheckStep3.Loop(pointless_number, key, product, out message);
                    case 171:
                        // The only place in this step that writes message, which later steps or
                        // the caller's exception text can then read.
                        message = string.Format(qqytdy.bvtfwe(502874), pointless_number);
                        step = 7;
                        break;
                    case 172:
                        // The boolean returned when this step ends the chain.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(8);
                        break;
                }
            }
        }
    }
}
