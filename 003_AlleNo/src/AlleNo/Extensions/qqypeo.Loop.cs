/*
 * Fourth link in the chain. It forwards to MessageStep5.Loop or returns its own flag.
 * pointless_number is cut down with a modulus. A first switch loop, whose state is XORed on each
 * pass and shifted by +172, may forward, XOR the number or stop. A second loop hashes a formatted
 * remainder into num, fills message and may forward on a length test. key and product are
 * forwarded and not otherwise used.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MessageStep4
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            message = null;
            // All later tests and any forwarded call use this reduced value, or its XORed form
            // after case 3.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3781);

            int i = qqyqih.xvbvsb(115);
            while (true)
            {
                i ^= qqytdz.bvtfwh(667);
                // The case equals (i XOR constant) + 172, so case 0 needs i to be -172 after the
                // XOR, and case 3 needs -169.
                switch (i + 172)
                {
                    case 0:
                        // This remainder test uses a divisor from qqytdz.bvtfwh(548). At or above
                        // the threshold, the first loop ends.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(548) >= (ulong)qqytdz.bvtfwh(28))
                            break;
                        i = -29;
                        continue;
                    case 1:
                        // Reaching the bound hands the call to MessageStep5, and its flag and
                        // message become this method's result.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3782))
                            return MessageStep5.Loop(pointless_number, key, product, out message);
                        i = -32;
                        continue;
                    case 2:
                        i = -30;
                        continue;
                    case 3:
                        // This XOR is the only change to the number after the modulus. break then
                        // ends the loop.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3783);
                        break;
                    default:
                        i = qqyqih.xvbvsb(115);
                        continue;
                }
                break;
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3784);
            int step = qqyqih.xvbvsb(112);
            while (true)
            {
                // step is switched on without an offset, and the cases are negative. break
                // continues this loop, and only a return exits it.
                step ^= qqytdz.bvtfwh(666);
                switch (step)
                {
                    case -171:
                        // The text of num plus a suffix is measured. If it is at least the
                        // threshold long, the call goes to MessageStep5.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503186)))) >= qqytdz.bvtfwh(6))
                            return MessageStep5.Loop(pointless_number, key, product, out message);
                        step = -22;
                        break;
                    case -170:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -24;
                        break;
                    case -169:
                        step = -27;
                        break;
                    case -168:
                        message = string.Format(qqytdy.bvtfwe(503274), pointless_number);
                        step = -28;
                        break;
                    case -167:
                        // The next state comes from qqyqih.xvbvsb, not from a literal, so the
                        // following case is only known once that call returns.
                        num = remainder.ToString(qqytdy.bvtfwe(503291)).GetHashCode();
                        step = qqyqih.xvbvsb(113);
                        break;
                    case -166:
                        // The final flag is qqytdz.bvtfwh(1) tested against zero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyqih.xvbvsb(112);
                        break;
                }
            }
        }
    }
}
