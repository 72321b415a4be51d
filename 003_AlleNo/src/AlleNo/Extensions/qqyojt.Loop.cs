/*
 * Reduces pointless_number through two switch-driven loops. Depending on what it finds, it either
 * hands the call on to MessageStep7.Loop or returns its own flag. The first loop takes a modulus
 * of the number, may XOR it, and may forward. The second loop hashes a remainder of the number,
 * fills message through string.Format and may forward as well. key and product are only passed on
 * to MessageStep7 and are not read here.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MessageStep6
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            // An out parameter has to be assigned before any return. A forwarded call assigns
            // message again, so the caller sees the value set by the last step reached.
            message = null;
            // Everything that follows uses this reduced value, and MessageStep7 receives it in
            // this form, possibly XORed below. A negative int from qqytdz.bvtfwh turns into a very
            // large ulong when cast.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3788);

            int i = qqyqih.xvbvsb(107);
            while (true)
            {
                i ^= qqytdz.bvtfwh(515);
                // i is XORed with the same constant on every pass, so the case taken is (assigned
                // value XOR constant) + 176. For example, case 0 runs only when i equals -176
                // after the XOR.
                switch (i + 176)
                {
                    case 0:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3790) >= (ulong)qqytdz.bvtfwh(22))
                            break;
                        i = -12;
                        continue;
                    case 1:
                        // If the reduced value reaches this bound, this method skips the rest of
                        // its work, and both the result and message come from MessageStep7.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3789))
                            return MessageStep7.Loop(pointless_number, key, product, out message);
                        i = -9;
                        continue;
                    case 2:
                        i = -11;
                        continue;
                    case 3:
                        // Leaving the switch with break reaches the break after it, which ends
                        // this loop. Cases that use continue go round again instead.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3791);
                        break;
                    default:
                        // Reloading the starting value means the next XOR reproduces the state of
                        // the first pass.
                        i = qqyqih.xvbvsb(107);
                        continue;
                }
                break;
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3792);
            int step = qqytdz.bvtfwh(4);
            while (true)
            {
                // In this loop, break leaves only the switch, so the loop keeps running until one
                // of the returns is reached.
                step ^= qqytdz.bvtfwh(667);
                switch (step)
                {
                    case 176:
                        // This is the character count of num's text plus a suffix. While num is 0
                        // the count is 1 plus the suffix length. A hash can add up to 11
                        // characters, as in -2147483648.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503239)))) >= qqytdz.bvtfwh(6))
                            return MessageStep7.Loop(pointless_number, key, product, out message);
                        step = 0;
                        break;
                    case 177:
                        // string.GetHashCode is not guaranteed to give the same value in every
                        // process, so num, and with it the length test, may differ from run to
                        // run.
                        num = remainder.ToString(qqytdy.bvtfwe(503262)).GetHashCode();
                        step = 4;
                        break;
                    case 178:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 1;
                        break;
                    case 179:
                        step = 7;
                        break;
                    case 180:
                        message = string.Format(qqytdy.bvtfwe(503248), pointless_number);
                        step = 6;
                        break;
                    case 181:
                        // The flag returned here depends only on qqytdz.bvtfwh(1) and on none of
                        // the arguments.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(4);
                        break;
                }
            }
        }
    }
}
