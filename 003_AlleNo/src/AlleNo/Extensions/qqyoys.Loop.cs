/*
 * Second link in the chain started by MessageStep1. It forwards to MessageStep3.Loop or returns a
 * flag. The number is reduced by a modulus. A first switch loop, whose state is XORed on each
 * pass, decides whether to forward, to XOR the number, or to leave the loop. A second loop builds
 * num from a hash, sets message with string.Format and forwards if a string is long enough. key
 * and product are only passed along.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MessageStep2
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            message = null;
            // The modulus limits the range of pointless_number for the comparisons below. A zero
            // divisor would throw.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3771);

            int i = qqytdz.bvtfwh(4);
            while (true)
            {
                i ^= qqytdz.bvtfwh(667);
                // The case is (i XOR constant) - 177. For example, case 0 needs i to be 177 after
                // the XOR. The state assigned in a case goes through the same XOR on the next
                // pass.
                switch (i - 177)
                {
                    case 0:
                        // A reduced value at or above this bound ends the work here, and
                        // MessageStep3 produces the result.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3772))
                            return MessageStep3.Loop(pointless_number, key, product, out message);
                        i = qqytdz.bvtfwh(16);
                        continue;
                    case 1:
                        i = 6;
                        continue;
                    case 2:
                        // break here ends the first loop with pointless_number unchanged. Below
                        // the threshold, the state is reset to 0 and the loop continues.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3773) >= (ulong)qqytdz.bvtfwh(9))
                            break;
                        i = 0;
                        continue;
                    case 3:
                        // This is the one place where the number changes after the modulus. From
                        // here on, both the remainder and any forward see the XORed value.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3774);
                        break;
                    default:
                        i = qqytdz.bvtfwh(4);
                        continue;
                }
                break;
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3775);
            int step = qqytdz.bvtfwh(386);
            while (true)
            {
                // This loop uses a different XOR constant from the first. step is switched on
                // directly, and break keeps the loop running.
                step ^= qqytdz.bvtfwh(677);
                switch (step)
                {
                    case 176:
                        // If num's text plus the suffix has at least the threshold number of
                        // characters, the call moves on to MessageStep3.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503214)))) >= qqytdz.bvtfwh(6))
                            return MessageStep3.Loop(pointless_number, key, product, out message);
                        step = qqytdz.bvtfwh(846);
                        break;
                    case 177:
                        message = string.Format(qqytdy.bvtfwe(503205), pointless_number);
                        step = 26;
                        break;
                    case 178:
                        // num takes the hash of the remainder's text, formatted with a string from
                        // qqytdy.bvtfwe. Hash values are not promised to match between processes.
                        num = remainder.ToString(qqytdy.bvtfwe(503222)).GetHashCode();
                        step = 30;
                        break;
                    case 179:
                        step = 29;
                        break;
                    case 180:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 27;
                        break;
                    case 181:
                        // This return gives a flag that depends only on qqytdz.bvtfwh(1).
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(386);
                        break;
                }
            }
        }
    }
}
