/*
 * Eleventh link in the chain. It hands the call to qqypbb.Loop or returns its own flag.
 * pointless_number is reduced in place with %=. A first switch loop, offset by +167 and driven by
 * an XORed state, can forward, XOR the number or end. A second loop turns a remainder into num
 * through a hash, sets message and can forward on a string-length test. key and product are
 * forwarded without being read.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MessageStep11
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            message = null;
            // The reduced value feeds the bound check, the remainder test and any call to qqypbb.
            pointless_number %= (ulong)qqytdz.bvtfwh(3810);

            int i = qqyolu.qpvdgh(97);
            while (true)
            {
                i ^= qqytdz.bvtfwh(700);
                // The case equals (i XOR constant) + 167. For example, case 2 runs when i is -165
                // after the XOR.
                switch (i + 167)
                {
                    case 0:
                        i = -13;
                        continue;
                    case 1:
                        // At or above the threshold, the loop ends. Below it, the next state comes
                        // from qqyqih.xvbvsb.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3812) >= (ulong)qqytdz.bvtfwh(28))
                            break;
                        i = qqyqih.xvbvsb(107);
                        continue;
                    case 2:
                        // Reaching the bound hands the same three inputs to qqypbb.Loop and
                        // returns its result.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3811))
                            return qqypbb.Loop(pointless_number, key, product, out message);
                        i = -16;
                        continue;
                    case 3:
                        // The bits are flipped, and break then leaves both the switch and the
                        // first loop.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3813);
                        break;
                    default:
                        i = qqyolu.qpvdgh(97);
                        continue;
                }
                break;
            }

            // The remainder uses a divisor from qqytdz.bvtfwh(2710), and only num depends on it.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(2710);
            int step = qqytdz.bvtfwh(43);
            while (true)
            {
                // The XOR result is switched on directly. Because break only leaves the switch,
                // the loop repeats until a return.
                step ^= qqytdz.bvtfwh(700);
                switch (step)
                {
                    case 172:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 27;
                        break;
                    case 173:
                        // A count at or above the threshold forwards to qqypbb. With num at 0, the
                        // count is 1 plus the suffix length.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503385)))) >= qqytdz.bvtfwh(6))
                            return qqypbb.Loop(pointless_number, key, product, out message);
                        step = 4;
                        break;
                    case 174:
                        message = string.Format(qqytdy.bvtfwe(503376), pointless_number);
                        step = 6;
                        break;
                    case 175:
                        step = qqytdz.bvtfwh(4);
                        break;
                    case 176:
                        // num is the hash of the formatted remainder. Only the length test reads
                        // it.
                        num = remainder.ToString(qqytdy.bvtfwe(503457)).GetHashCode();
                        step = 7;
                        break;
                    case 177:
                        // The flag depends only on qqytdz.bvtfwh(1).
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(43);
                        break;
                }
            }
        }
    }
}
