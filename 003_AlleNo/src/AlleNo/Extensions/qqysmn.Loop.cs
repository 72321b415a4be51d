/*
 * Seventh link in the chain. It forwards to MessageStep8.Loop or returns its own flag. A modulus
 * bounds pointless_number. A first switch loop, offset by +178 and driven by an XORed state, may
 * forward, XOR the number or end. A second loop hashes a formatted remainder into num, formats
 * message, and forwards if the joined string is long enough. key and product are only forwarded.
 */
using System.Linq;
using NPOI.HSSF.Record;

namespace AlleNo.Extensions
{
    internal static class MessageStep7
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            int num = 0;
            message = null;
            // Later tests and any forward use this reduced value. A zero divisor would throw
            // before the loops start.
            pointless_number = pointless_number % (ulong)qqytdz.bvtfwh(3793);

            int i = qqyolu.qpvdgh(88);
            while (true)
            {
                i ^= qqytdz.bvtfwh(700);
                // The case equals (i XOR constant) + 178. For example, case 0 needs i to be -178
                // after the XOR.
                switch (i + 178)
                {
                    case 0:
                        // This state comes from RefModeRecord.rgowyg(83). It is XORed before it
                        // picks the next case.
                        i = RefModeRecord.rgowyg(83);
                        continue;
                    case 1:
                        // At or above the bound, MessageStep8 gives the result and message.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3794))
                            return MessageStep8.Loop(pointless_number, key, product, out message);
                        i = -6;
                        continue;
                    case 2:
                        // A remainder at or above the threshold leaves the loop. A smaller one
                        // sets state -5.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3795) >= (ulong)qqytdz.bvtfwh(16))
                            break;
                        i = -5;
                        continue;
                    case 3:
                        // The XOR changes the value seen by the remainder below and by any later
                        // forward. break then ends the loop.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3796);
                        break;
                    default:
                        i = qqyolu.qpvdgh(88);
                        continue;
                }
                break;
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3181);
            int step = qqytdz.bvtfwh(1);
            while (true)
            {
                // step is XORed each time and matched directly against 178 to 183. break only
                // exits the switch.
                step ^= qqytdz.bvtfwh(666);
                switch (step)
                {
                    case 178:
                        // num is the hash of the formatted remainder and is used only in the
                        // length test.
                        num = remainder.ToString(qqytdy.bvtfwe(503329)).GetHashCode();
                        step = 7;
                        break;
                    case 179:
                        step = qqytdz.bvtfwh(0);
                        break;
                    case 180:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 5;
                        break;
                    case 181:
                        // If num's text plus a suffix reaches the threshold length, MessageStep8
                        // takes over.
                        if (Enumerable.Count(Enumerable.ToArray(string.Concat(num.ToString(), qqytdy.bvtfwe(503331)))) >= qqytdz.bvtfwh(6))
                            return MessageStep8.Loop(pointless_number, key, product, out message);
                        step = 4;
                        break;
                    case 182:
                        message = string.Format(qqytdy.bvtfwe(503354), pointless_number);
                        step = 6;
                        break;
                    case 183:
                        // Returns a flag from qqytdz.bvtfwh(1) alone.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(1);
                        break;
                }
            }
        }
    }
}
