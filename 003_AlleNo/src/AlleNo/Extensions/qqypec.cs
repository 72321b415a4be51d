/*
 * Reduces pointless_number by a modulus, then lets two switch loops, each stepped by XOR with a
 * looked-up value, decide what to return. The choice is between qqyped.Loop's result for the same
 * arguments and a boolean computed here. Along the way the number may be XOR-ed, its remainder
 * hashed and a message formatted. key and product are not examined.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypec
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(4112);
            int state = qqytdz.bvtfwh(6);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(657);
                // Subtracting 177 makes state values 177 to 180 select cases 0 to 3.
                switch (state - 177)
                {
                    case 0:
                        // The first loop finishes here when the remainder reaches the threshold.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4114) >= (ulong)qqytdz.bvtfwh(21))
                        {
                            ready = true;
                            break;
                        }
                        state = 4;
                        break;
                    case 1:
                        state = 2;
                        break;
                    case 2:
                        // Reduced values at or above this bound go to qqyped immediately.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4113))
                        {
                            return qqyped.Loop(pointless_number, key, product, out message);
                        }
                        state = qqytdz.bvtfwh(0);
                        break;
                    case 3:
                        // Changes the number by XOR with a looked-up mask, which then affects
                        // remainder and message.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4115);
                        ready = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(6);
                        break;
                }
            }
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(4116);
            int step = NPOI.HSSF.Record.RefModeRecord.rgowyg(83);
            while (true)
            {
                // Steps through cases until a return; unmatched values restart from
                // RefModeRecord.rgowyg(83).
                step ^= qqytdz.bvtfwh(700);
                switch (step)
                {
                    case -178:
                        hash = remainder.ToString(qqytdy.bvtfwe(513485)).GetHashCode();
                        step = -8;
                        break;
                    case -177:
                        // message receives pointless_number formatted with a looked-up format
                        // string.
                        message = string.Format(qqytdy.bvtfwe(513487), pointless_number);
                        step = -5;
                        break;
                    case -176:
                        step = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(61);
                        break;
                    case -175:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -7;
                        break;
                    case -174:
                        // A short joined string continues the loop; one that reaches the looked-up
                        // length forwards to qqyped.
                        if ((hash.ToString() + qqytdy.bvtfwe(513488)).ToArray().Count() < qqytdz.bvtfwh(6))
                        {
                            step = -27;
                            break;
                        }
                        return qqyped.Loop(pointless_number, key, product, out message);
                    case -173:
                        // True when the looked-up value is nonzero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = NPOI.HSSF.Record.RefModeRecord.rgowyg(83);
                        break;
                }
            }
        }
    }
}
