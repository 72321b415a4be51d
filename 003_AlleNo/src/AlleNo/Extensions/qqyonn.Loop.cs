/*
 * Forms one link of a chain and passes control to MessageStep9.Loop when certain tests on
 * pointless_number hold. Otherwise it stops and returns its own flag. It first reduces the number
 * by a modulus. In a switch loop it then either forwards, XORs the number, or moves on. A second
 * loop derives num from a hash of a remainder, writes message with string.Format, and may forward
 * on a string-length test. key and product are only forwarded.
 */
using System.Linq;
using NPOI.HSSF.Record;
using Org.BouncyCastle.Math.EC;

namespace AlleNo.Extensions
{
    internal static class MessageStep8
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            message = null;
            // A divisor of zero here would throw DivideByZeroException before any state is
            // entered. The same holds for every later % in this method.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3797);

            int i = qqyolu.qpvdgh(81);
            while (true)
            {
                i ^= qqytdz.bvtfwh(700);
                // The case is picked from (i XOR constant) + 170. For example, case 3 needs i to
                // be -167 after the XOR, and the value assigned in each case is XORed once more
                // before the next switch.
                switch (i + 170)
                {
                    case 0:
                        // Once the reduced value reaches the bound, the rest of the method is
                        // skipped, and MessageStep9 gets pointless_number, key and product
                        // unchanged.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3798))
                            return MessageStep9.Loop(pointless_number, key, product, out message);
                        i = -3;
                        continue;
                    case 1:
                        // The loop ends here only if the remainder is at or above the threshold.
                        // Otherwise a new state is set and the loop continues.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3799) >= (ulong)qqytdz.bvtfwh(4))
                            break;
                        i = -13;
                        continue;
                    case 2:
                        i = qqyolu.qpvdgh(101);
                        continue;
                    case 3:
                        // After this XOR, break ends the first loop, and the changed value is used
                        // both for the remainder below and for any forwarded call.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3800);
                        break;
                    default:
                        i = qqyolu.qpvdgh(81);
                        continue;
                }
                break;
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3801);
            // The start value comes from ScaleXNegateYPointMap.qvnuju. Because the XOR runs before
            // the first switch, that value never appears as a case label itself.
            int step = ScaleXNegateYPointMap.qvnuju(70);
            while (true)
            {
                step ^= qqytdz.bvtfwh(658);
                switch (step)
                {
                    case -174:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -4;
                        break;
                    case -173:
                        step = -8;
                        break;
                    case -172:
                        message = string.Format(qqytdy.bvtfwe(503307), pointless_number);
                        // The next state comes from RefModeRecord.rgowyg. Until it is XORed it
                        // does not select a case.
                        step = RefModeRecord.rgowyg(68);
                        break;
                    case -171:
                        num = remainder.ToString(qqytdy.bvtfwe(503324)).GetHashCode();
                        step = -3;
                        break;
                    case -170:
                        // This counts the characters in num's text joined to a suffix. A count at
                        // or above the threshold hands everything on to MessageStep9.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503326)))) >= qqytdz.bvtfwh(6))
                            return MessageStep9.Loop(pointless_number, key, product, out message);
                        step = -1;
                        break;
                    case -169:
                        // The loop has no exit other than these two returns. Leaving with this one
                        // gives a flag that comes only from qqytdz.bvtfwh(1).
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = ScaleXNegateYPointMap.qvnuju(70);
                        break;
                }
            }
        }
    }
}
