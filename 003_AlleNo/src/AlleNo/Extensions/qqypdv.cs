/*
 * Applies a modulus to pointless_number and routes it through a state loop and a step loop, each
 * advanced by XOR with a looked-up value. Depending on those values it either returns early via
 * qqypdw.Loop or finishes with its own boolean. The early return passes along key, product and the
 * out message. Neither key nor product is inspected in this method.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypdv
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // Keeps the number below the looked-up modulus for every later comparison.
            pointless_number %= (ulong)qqytdz.bvtfwh(4081);
            int state = qqyolu.qpvdgh(108);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(492);
                // An offset of 168 makes cases 0 to 3 correspond to state -168 to -165.
                switch (state + 168)
                {
                    case 0:
                        state = -15;
                        break;
                    case 1:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4083) >= (ulong)qqytdz.bvtfwh(22))
                        {
                            ready = true;
                            break;
                        }
                        state = -14;
                        break;
                    case 2:
                        // Values at or above this bound leave the method through the next stage.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4082))
                        {
                            return qqypdw.Loop(pointless_number, key, product, out message);
                        }
                        state = qqyolu.qpvdgh(103);
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4084);
                        ready = true;
                        break;
                    default:
                        state = qqyolu.qpvdgh(108);
                        break;
                }
            }
            // remainder is fixed here and read only when the hash is computed.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3759);
            int step = qqytdz.bvtfwh(385);
            while (true)
            {
                step ^= qqytdz.bvtfwh(667);
                switch (step)
                {
                    case 169:
                        step = qqytdz.bvtfwh(382);
                        break;
                    case 170:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 26;
                        break;
                    case 171:
                        // Formats pointless_number into message using a looked-up format string;
                        // later cases read message.
                        message = string.Format(qqytdy.bvtfwe(513287), pointless_number);
                        step = 30;
                        break;
                    case 172:
                        // Short joined text sends the loop on; only text of at least the looked-up
                        // length forwards to qqypdw.
                        if ((hash.ToString() + qqytdy.bvtfwe(513384)).ToArray().Count() < qqytdz.bvtfwh(6))
                        {
                            step = 31;
                            break;
                        }
                        return qqypdw.Loop(pointless_number, key, product, out message);
                    case 173:
                        hash = remainder.ToString(qqytdy.bvtfwe(513391)).GetHashCode();
                        step = 24;
                        break;
                    case 174:
                        // Yields true when the looked-up value is nonzero, false when it is zero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(385);
                        break;
                }
            }
        }
    }
}
