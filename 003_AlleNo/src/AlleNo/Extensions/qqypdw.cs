/*
 * Works as one link in a chain: after reducing pointless_number it may forward everything to
 * qqypdx.Loop and return that method's result and message unchanged. Otherwise two switch loops
 * are steered by XOR with values from qqytdz.bvtfwh and ScaleXNegateYPointMap.qvnuju. They decide
 * whether the number is altered, a message is formatted, and which boolean is returned. key and
 * product pass through unread.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypdw
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(4085);
            int state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(515);
                // State values -167 to -164 select cases 0 to 3; unmatched values return to the
                // start value through default.
                switch (state + 167)
                {
                    case 0:
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4086))
                        {
                            return qqypdx.Loop(pointless_number, key, product, out message);
                        }
                        state = -4;
                        break;
                    case 1:
                        state = -3;
                        break;
                    case 2:
                        // Meeting this remainder threshold ends the first loop with the number
                        // left as is.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4087) >= (ulong)qqytdz.bvtfwh(7))
                        {
                            ready = true;
                            break;
                        }
                        state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(65);
                        break;
                    case 3:
                        // XOR with a looked-up mask changes the number that the remainder and
                        // message are built from.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4088);
                        ready = true;
                        break;
                    default:
                        state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
                        break;
                }
            }
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(4089);
            int step = qqytdz.bvtfwh(418);
            // Runs until one of the returns; every non-matching step value is reset by default.
            while (true)
            {
                step ^= qqytdz.bvtfwh(492);
                switch (step)
                {
                    case 178:
                        hash = remainder.ToString(qqytdy.bvtfwe(513377)).GetHashCode();
                        step = 28;
                        break;
                    case 179:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = qqytdz.bvtfwh(447);
                        break;
                    case 180:
                        step = 29;
                        break;
                    case 181:
                        // Text shorter than the looked-up length keeps looping; otherwise control
                        // passes to qqypdx.
                        if ((hash.ToString() + qqytdy.bvtfwe(513379)).ToArray().Count() < qqytdz.bvtfwh(6))
                        {
                            step = 31;
                            break;
                        }
                        return qqypdx.Loop(pointless_number, key, product, out message);
                    case 182:
                        message = string.Format(qqytdy.bvtfwe(513402), pointless_number);
                        step = 26;
                        break;
                    case 183:
                        // Ends the chain at this stage with true if the looked-up value is
                        // nonzero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(418);
                        break;
                }
            }
        }
    }
}
