/*
 * Runs the seventh link of the key check chain and forwards to KeyCheckStep8.Loop. Its starting
 * states come from ScaleXNegateYPointMap.qvnuju and qqyqih.xvbvsb instead of bvtfwh, and both
 * loops match only negative XOR results, because of the +173 offset and the negative case labels.
 * Otherwise it works like the other links: reduce, test, maybe mask, hash the remainder, then
 * forward or return a boolean.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep7
    {
        /// <summary>
        /// Hands off with the same key, product and out message, so the whole chain shares one
        /// message variable.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // If the fetched divisor is zero, DivideByZeroException propagates to the caller's
            // catch.
            pointless_number %= (ulong)qqytdz.bvtfwh(3743);
            // This call is repeated in default, so an unmatched state always restarts from the
            // same value.
            int state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(61);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(492);
                // The XOR result must be -173 to -170. Case 0 checks the large-number bound first.
                switch (state + 173)
                {
                    case 0:
                        // Forwards at once for numbers at or above the bound, skipping the hash
                        // loop.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3744))
                        {
                            return KeyCheckStep8.Loop(pointless_number, key, product, out message);
                        }
                        state = -4;
                        break;
                    case 1:
                        state = -3;
                        break;
                    case 2:
                        // The modulus test only reads the number. Passing it ends the loop with no
                        // mask.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3745) >= (ulong)qqytdz.bvtfwh(28))
                        {
                            reduce = true;
                            break;
                        }
                        state = -1;
                        break;
                    case 3:
                        // The XOR mask changes the number for the remainder below and for
                        // KeyCheckStep8.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3746);
                        reduce = true;
                        break;
                    default:
                        state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(61);
                        break;
                }
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3747);
            // The second loop starts from qqyqih.xvbvsb(130) and returns to it on any unmatched
            // step.
            int step = qqyqih.xvbvsb(130);
            while (true)
            {
                step ^= qqytdz.bvtfwh(666);
                switch (step)
                {
                    case -169:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -18;
                        break;
                    case -168:
                        hash = remainder.ToString(qqytdy.bvtfwe(502979)).GetHashCode();
                        step = -24;
                        break;
                    case -167:
                        step = -21;
                        break;
                    case -166:
                        // The test is inverted here. Text shorter than bvtfwh(6) keeps the loop
                        // going, and anything else forwards to KeyCheckStep8.
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(502981)).ToArray().Count() < qqytdz.bvtfwh(6))
                        {
                            step = -23;
                            break;
                        }
                        return KeyCheckStep8.Loop(pointless_number, key, product, out message);
                    case -165:
                        // The only place in this step that writes message. It stays set if a later
                        // link throws.
                        message = string.Format(qqytdy.bvtfwe(503004), pointless_number);
                        step = qqyolu.qpvdgh(88);
                        break;
                    case -164:
                        // The boolean returned when this step does not forward.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyqih.xvbvsb(130);
                        break;
                }
            }
        }
    }
}
