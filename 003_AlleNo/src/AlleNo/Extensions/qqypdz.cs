/*
 * Narrows pointless_number with a modulus and then decides, through two XOR-stepped switch loops,
 * whether to return a boolean itself. The alternative is to return whatever qqypea.Loop yields for
 * the same arguments. The decisions hinge on comparisons against values from qqytdz.bvtfwh, and
 * key and product are only forwarded.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypdz
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(4098);
            int state = qqytdz.bvtfwh(6);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(671);
                // Here the offset is subtracted, so cases 0 to 3 match state 174 to 177.
                switch (state - 174)
                {
                    case 0:
                        // A reduced number at or above this bound hands everything to qqypea.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4099))
                        {
                            return qqypea.Loop(pointless_number, key, product, out message);
                        }
                        state = 29;
                        break;
                    case 1:
                        state = 2;
                        break;
                    case 2:
                        // A large enough remainder leaves the first loop and keeps the number as
                        // reduced.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4100) >= (ulong)qqytdz.bvtfwh(16))
                        {
                            ready = true;
                            break;
                        }
                        state = qqytdz.bvtfwh(386);
                        break;
                    case 3:
                        // The XOR is applied once at most, since this case also ends the loop.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4101);
                        ready = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(6);
                        break;
                }
            }
            // remainder is read only by the hash case.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(4102);
            int step = qqytdz.bvtfwh(16);
            while (true)
            {
                step ^= qqytdz.bvtfwh(700);
                switch (step)
                {
                    case 169:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 4;
                        break;
                    case 170:
                        // Puts pointless_number into message via a looked-up format string.
                        message = string.Format(qqytdy.bvtfwe(513471), pointless_number);
                        step = qqytdz.bvtfwh(6);
                        break;
                    case 171:
                        step = 1;
                        break;
                    case 172:
                        // If the hash text plus a looked-up string has fewer characters than the
                        // looked-up length, stepping continues; otherwise qqypea takes over.
                        if ((hash.ToString() + qqytdy.bvtfwe(513408)).ToArray().Count() < qqytdz.bvtfwh(6))
                        {
                            step = 0;
                            break;
                        }
                        return qqypea.Loop(pointless_number, key, product, out message);
                    case 173:
                        hash = remainder.ToString(qqytdy.bvtfwe(513415)).GetHashCode();
                        step = 6;
                        break;
                    case 174:
                        // Gives true when the looked-up value is nonzero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(16);
                        break;
                }
            }
        }
    }
}
