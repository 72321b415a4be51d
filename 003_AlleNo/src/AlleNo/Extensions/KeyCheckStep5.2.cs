/*
 * Runs the fifth link of the key check chain, between KeyCheckStep4 and KeyCheckStep6. It reduces
 * and tests the number in one state loop. In the second loop, every case value is negative, so the
 * XOR of the step with bvtfwh(658) has to come out below zero. The result is either the next
 * step's result or a boolean from bvtfwh(1).
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep5
    {
        /// <summary>
        /// key and product go to KeyCheckStep6 untouched. Only the number and message are read or
        /// written here.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // After this line the number is always less than the fetched divisor.
            pointless_number %= (ulong)qqytdz.bvtfwh(3733);
            int state = qqytdz.bvtfwh(0);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(671);
                // Case values from 170 to 173 are required after XOR-ing with bvtfwh(671).
                switch (state - 170)
                {
                    case 0:
                        // A remainder at or above the bound ends the loop with the number
                        // unmasked.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3735) >= (ulong)qqytdz.bvtfwh(18))
                        {
                            reduce = true;
                            break;
                        }
                        state = 0;
                        break;
                    case 1:
                        state = 6;
                        break;
                    case 2:
                        // The large-number check here sits in case 2. It forwards before the
                        // second loop runs.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3734))
                        {
                            return KeyCheckStep6.Loop(pointless_number, key, product, out message);
                        }
                        state = qqytdz.bvtfwh(16);
                        break;
                    case 3:
                        // Masks the number before the second loop, which changes both the
                        // remainder and the number passed on.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3736);
                        reduce = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(0);
                        break;
                }
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3737);
            // The step starts from qqyolu.qpvdgh(101), and default returns to it.
            int step = qqyolu.qpvdgh(101);
            while (true)
            {
                step ^= qqytdz.bvtfwh(658);
                // Cases range from -168 to -163. The XOR result is negative only when exactly one
                // operand has its sign bit set.
                switch (step)
                {
                    case -168:
                        message = string.Format(qqytdy.bvtfwe(502928), pointless_number);
                        step = -15;
                        break;
                    case -167:
                        // The hash is taken from the remainder's text, not from the whole number.
                        hash = remainder.ToString(qqytdy.bvtfwe(503008)).GetHashCode();
                        step = -9;
                        break;
                    case -166:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -10;
                        break;
                    case -165:
                        step = -16;
                        break;
                    case -164:
                        // The comparison is inverted here. Short hash text keeps looping, and text
                        // at or above the bound forwards to KeyCheckStep6.
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(503010)).ToArray().Count() < qqytdz.bvtfwh(6))
                        {
                            step = -13;
                            break;
                        }
                        return KeyCheckStep6.Loop(pointless_number, key, product, out message);
                    case -163:
                        // The answer when this step ends the chain.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyolu.qpvdgh(101);
                        break;
                }
            }
        }
    }
}
