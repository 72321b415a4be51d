/*
 * Fifth link in the chain. It forwards to MessageStep6.Loop or returns a flag. A modulus first
 * bounds pointless_number. A switch loop, whose state is XORed on each pass and offset by -180,
 * may forward, XOR the number or leave. A second loop hashes a formatted remainder into num, sets
 * message, and forwards if a joined string is long enough. key and product travel on unchanged.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MessageStep5
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            message = null;
            // A zero divisor would throw. Otherwise the result is smaller than the divisor, and
            // the bound checks below rely on that.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3785);

            int i = qqytdz.bvtfwh(7);
            while (true)
            {
                i ^= qqytdz.bvtfwh(666);
                // The case equals (i XOR constant) - 180. For example, case 2 runs when i is 182
                // after the XOR.
                switch (i - 180)
                {
                    case 0:
                        // This remainder test, with a divisor from qqytdz.bvtfwh(3200), ends the
                        // loop when it is at or above the threshold.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3200) >= (ulong)qqytdz.bvtfwh(6))
                            break;
                        i = 5;
                        continue;
                    case 1:
                        i = 7;
                        continue;
                    case 2:
                        // At or above the bound, MessageStep6 continues with the same three inputs
                        // and supplies the result.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3786))
                            return MessageStep6.Loop(pointless_number, key, product, out message);
                        i = 6;
                        continue;
                    case 3:
                        // After the bits are flipped, break exits the switch and the trailing
                        // break exits the loop.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3787);
                        break;
                    default:
                        i = qqytdz.bvtfwh(7);
                        continue;
                }
                break;
            }

            // The remainder's divisor comes from qqytdz.bvtfwh(26). Only num uses this remainder.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(26);
            int step = qqytdz.bvtfwh(7);
            while (true)
            {
                // step is XORed on each pass and then matched directly against 170 to 175. A value
                // outside that range sends step back to its seed.
                step ^= qqytdz.bvtfwh(700);
                switch (step)
                {
                    case 170:
                        step = 0;
                        break;
                    case 171:
                        message = string.Format(qqytdy.bvtfwe(503293), pointless_number);
                        step = 7;
                        break;
                    case 172:
                        // The measured string is num's text followed by a suffix. If it is at
                        // least the threshold long, the call goes to MessageStep6.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503246)))) >= qqytdz.bvtfwh(6))
                            return MessageStep6.Loop(pointless_number, key, product, out message);
                        step = 1;
                        break;
                    case 173:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 5;
                        break;
                    case 174:
                        // num is the hash of the formatted remainder. It changes only here, so the
                        // length test uses 0 until this case has run.
                        num = remainder.ToString(qqytdy.bvtfwe(503237)).GetHashCode();
                        step = 6;
                        break;
                    case 175:
                        // The returned flag depends only on qqytdz.bvtfwh(1).
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(7);
                        break;
                }
            }
        }
    }
}
