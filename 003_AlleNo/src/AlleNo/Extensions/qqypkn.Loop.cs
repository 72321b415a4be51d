/*
 * Tenth link in the chain. It passes control to MessageStep11.Loop or returns a flag. It reduces
 * pointless_number by a modulus, then runs a first switch loop offset by -174, which can forward,
 * XOR the number or end. A second loop derives num from a hash, assigns message and can forward
 * when a joined string is long enough. key and product go through unchanged.
 */
using System.Linq;
using NPOI.HSSF.Record;

namespace AlleNo.Extensions
{
    internal static class MessageStep10
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            message = null;
            // This modulus bounds the value for the comparisons below. A negative int divisor
            // would become a large ulong when cast.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3805);

            int i = qqytdz.bvtfwh(8);
            while (true)
            {
                i ^= qqytdz.bvtfwh(533);
                // The case equals (i XOR constant) - 174. For example, case 1 runs when i is 175
                // after the XOR.
                switch (i - 174)
                {
                    case 0:
                        // At or above the bound, MessageStep11 does the rest of the work and its
                        // flag is returned.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3806))
                            return MessageStep11.Loop(pointless_number, key, product, out message);
                        i = 7;
                        continue;
                    case 1:
                        // A remainder at or above the threshold exits the first loop. Otherwise
                        // the state becomes 25 and the loop continues.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3807) >= (ulong)qqytdz.bvtfwh(16))
                            break;
                        i = 25;
                        continue;
                    case 2:
                        i = 24;
                        continue;
                    case 3:
                        // The XORed number is what the remainder and any later forward receive.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3808);
                        break;
                    default:
                        i = qqytdz.bvtfwh(8);
                        continue;
                }
                break;
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3809);
            // The second loop starts from RefModeRecord.rgowyg(77) and goes through the XOR before
            // the first switch.
            int step = RefModeRecord.rgowyg(77);
            while (true)
            {
                step ^= qqytdz.bvtfwh(667);
                switch (step)
                {
                    case -171:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -18;
                        break;
                    case -170:
                        message = string.Format(qqytdy.bvtfwe(503423), pointless_number);
                        step = -31;
                        break;
                    case -169:
                        step = -29;
                        break;
                    case -168:
                        num = remainder.ToString(qqytdy.bvtfwe(503360)).GetHashCode();
                        // The next state comes from qqyqtq.sklssx, so the following case depends
                        // on what that call returns.
                        step = qqyqtq.sklssx(142);
                        break;
                    case -167:
                        // The length of num's text plus a suffix decides whether MessageStep11
                        // takes over.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503362)))) >= qqytdz.bvtfwh(6))
                            return MessageStep11.Loop(pointless_number, key, product, out message);
                        step = -30;
                        break;
                    case -166:
                        // Returns qqytdz.bvtfwh(1) != 0, whatever the arguments were.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = RefModeRecord.rgowyg(77);
                        break;
                }
            }
        }
    }
}
