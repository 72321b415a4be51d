/*
 * Ninth link in the chain. It either passes to MessageStep10.Loop or returns its own flag.
 * pointless_number is reduced by a modulus. A first switch loop, shifted by +179 and driven by a
 * state that is XORed on each pass, may forward, XOR the number or stop. A second loop gets num
 * from a hash, formats message and forwards on a length test. key and product are forwarded only.
 */
using System.Linq;
using NPOI.HSSF.Record;

namespace AlleNo.Extensions
{
    internal static class MessageStep9
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            message = null;
            // The modulus sets the range for the bound check and the remainder below. A zero
            // divisor would throw.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3802);

            int i = qqyqih.xvbvsb(111);
            while (true)
            {
                i ^= qqytdz.bvtfwh(671);
                // The case equals (i XOR constant) + 179, so case 1 is taken when i is -178 after
                // the XOR.
                switch (i + 179)
                {
                    case 0:
                        // At or above the threshold, this remainder test ends the first loop.
                        // Below it, the state moves to -3.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3215) >= (ulong)qqytdz.bvtfwh(18))
                            break;
                        i = -3;
                        continue;
                    case 1:
                        i = -29;
                        continue;
                    case 2:
                        // Reaching this bound makes the result and message those of MessageStep10.
                        // The state comes from qqyqih.xvbvsb if the bound is not met.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3803))
                            return MessageStep10.Loop(pointless_number, key, product, out message);
                        i = qqyqih.xvbvsb(118);
                        continue;
                    case 3:
                        // This XOR changes the number passed to later steps, and then the loop
                        // ends.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3804);
                        break;
                    default:
                        i = qqyqih.xvbvsb(111);
                        continue;
                }
                break;
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(869);
            int step = qqyqih.xvbvsb(115);
            while (true)
            {
                // step is XORed with a fresh constant and matched directly against the negative
                // labels. break keeps this loop going.
                step ^= qqytdz.bvtfwh(691);
                switch (step)
                {
                    case -178:
                        step = -3;
                        break;
                    case -177:
                        message = string.Format(qqytdy.bvtfwe(503317), pointless_number);
                        // RefModeRecord.rgowyg supplies the next state, which is XORed before it
                        // selects a case.
                        step = RefModeRecord.rgowyg(89);
                        break;
                    case -176:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -32;
                        break;
                    case -175:
                        // num's text and a suffix are joined and their characters counted. A count
                        // at or above the threshold forwards to MessageStep10.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503398)))) >= qqytdz.bvtfwh(6))
                            return MessageStep10.Loop(pointless_number, key, product, out message);
                        step = -4;
                        break;
                    case -174:
                        // num is a string hash, so its text can be 1 to 11 characters long.
                        num = remainder.ToString(qqytdy.bvtfwe(503421)).GetHashCode();
                        step = -30;
                        break;
                    case -173:
                        // Leaving here gives a flag that comes from qqytdz.bvtfwh(1) alone.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyqih.xvbvsb(115);
                        break;
                }
            }
        }
    }
}
