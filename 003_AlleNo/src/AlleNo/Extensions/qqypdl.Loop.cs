/*
 * Third link in the chain. It passes the call on to MessageStep4.Loop or ends with its own flag.
 * After reducing pointless_number by a modulus, an XOR-driven switch loop either forwards, flips
 * bits of the number or leaves. A second loop turns a remainder into num through a string hash,
 * assigns message, and forwards if the combined string reaches a set length. key and product pass
 * through unread.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MessageStep3
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            message = null;
            // Later bounds are compared with this reduced value. Casting a negative int divisor to
            // ulong would give a very large modulus.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3776);

            int i = qqytdz.bvtfwh(447);
            while (true)
            {
                i ^= qqytdz.bvtfwh(682);
                // The case is (i XOR constant) - 177. For example, case 1 runs when the XOR leaves
                // i at 178.
                switch (i - 177)
                {
                    case 0:
                        // At or above the bound, MessageStep4 takes over and supplies both the
                        // result and message.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3777))
                            return MessageStep4.Loop(pointless_number, key, product, out message);
                        i = 29;
                        continue;
                    case 1:
                        // A remainder at or above the threshold leaves the loop. A smaller one
                        // sets state 27, which will be XORed on the next pass.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3778) >= (ulong)qqytdz.bvtfwh(4))
                            break;
                        i = 27;
                        continue;
                    case 2:
                        i = qqytdz.bvtfwh(386);
                        continue;
                    case 3:
                        // After the XOR, break falls out of the switch and onto the break that
                        // ends the loop.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3779);
                        break;
                    default:
                        i = qqytdz.bvtfwh(447);
                        continue;
                }
                break;
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3780);
            int step = qqytdz.bvtfwh(8);
            while (true)
            {
                // The constant here differs from the one in the first loop, so equal state numbers
                // in the two loops lead to different cases.
                step ^= qqytdz.bvtfwh(671);
                switch (step)
                {
                    case 171:
                        // num comes from hashing the remainder's formatted text and is used only
                        // in the length test below.
                        num = remainder.ToString(qqytdy.bvtfwe(503176)).GetHashCode();
                        step = 2;
                        break;
                    case 172:
                        message = string.Format(qqytdy.bvtfwe(503178), pointless_number);
                        step = 3;
                        break;
                    case 173:
                        step = qqytdz.bvtfwh(1);
                        break;
                    case 174:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 29;
                        break;
                    case 175:
                        // With a one-digit num the count is 1 plus the suffix length. A negative
                        // hash adds a minus sign, so the count can be larger.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503195)))) >= qqytdz.bvtfwh(6))
                            return MessageStep4.Loop(pointless_number, key, product, out message);
                        step = 1;
                        break;
                    case 176:
                        // Returns a flag fixed by qqytdz.bvtfwh(1), without regard to the
                        // arguments.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(8);
                        break;
                }
            }
        }
    }
}
