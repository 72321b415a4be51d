/*
 * Stands first in a chain of similar methods and passes the call on to MessageStep2.Loop when its
 * tests allow, or returns a flag of its own. pointless_number is reduced by a modulus, and a first
 * switch loop, driven by an XORed state, can forward, XOR the number or end. A second loop
 * computes num from the hash of a formatted remainder, assigns message and can forward on a length
 * test. key and product reach MessageStep2 untouched.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class MessageStep1
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            // message must be assigned before any return. Forwarding replaces it with the value
            // from the later steps.
            message = null;
            // Any later comparison against a bound larger than this modulus can only pass after
            // the XOR below raises the value.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3766);

            int i = qqytdz.bvtfwh(846);
            while (true)
            {
                i ^= qqytdz.bvtfwh(682);
                // Here the offset is subtracted: the case equals (i XOR constant) - 176. For
                // example, case 2 runs when the XOR leaves i at 178.
                switch (i - 176)
                {
                    case 0:
                        // Reaching the bound sends the call on. The result of this method is then
                        // the result of MessageStep2.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3767))
                            return MessageStep2.Loop(pointless_number, key, product, out message);
                        i = 30;
                        continue;
                    case 1:
                        // A remainder at or above the threshold breaks out of the switch and then
                        // out of the first loop. A smaller one sets a new state.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3768) >= (ulong)qqytdz.bvtfwh(6))
                            break;
                        i = qqytdz.bvtfwh(386);
                        continue;
                    case 2:
                        i = 29;
                        continue;
                    case 3:
                        // The XORed number feeds the remainder below and any later forward.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3769);
                        break;
                    default:
                        // When the state matches no case, it returns to the seed, and the whole
                        // sequence starts over on the next pass.
                        i = qqytdz.bvtfwh(846);
                        continue;
                }
                break;
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3770);
            int step = qqyqih.xvbvsb(118);
            while (true)
            {
                // Each pass XORs step with this constant and switches on the raw result. break
                // only exits the switch, so the loop continues until a return.
                step ^= qqytdz.bvtfwh(682);
                switch (step)
                {
                    case -177:
                        // num is the hash of remainder's formatted text. Because it is an int, its
                        // text is 1 to 11 characters long.
                        num = remainder.ToString(qqytdy.bvtfwe(503108)).GetHashCode();
                        step = -1;
                        break;
                    case -176:
                        // With num at 0 the count is 1 plus the suffix length. A count at or above
                        // the threshold forwards instead of finishing here.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503110)))) >= qqytdz.bvtfwh(6))
                            return MessageStep2.Loop(pointless_number, key, product, out message);
                        step = -3;
                        break;
                    case -175:
                        step = -2;
                        break;
                    case -174:
                        message = string.Format(qqytdy.bvtfwe(503133), pointless_number);
                        step = -4;
                        break;
                    case -173:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -5;
                        break;
                    case -172:
                        // The flag comes only from qqytdz.bvtfwh(1). The other cases just move
                        // step from state to state.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyqih.xvbvsb(118);
                        break;
                }
            }
        }
    }
}
