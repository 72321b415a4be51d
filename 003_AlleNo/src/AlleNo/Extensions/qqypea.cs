/*
 * Reduces pointless_number, then runs a first switch loop that may forward to qqypeb.Loop, XOR the
 * number or leave it. A second loop formats message, hashes the remainder and either forwards or
 * returns a boolean. Both loops step by XOR with a looked-up value, so the path taken follows from
 * qqytdz.bvtfwh, qqyolu.qpvdgh and RefModeRecord.rgowyg. key and product are passed along unread.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypea
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(4103);
            int state = qqyolu.qpvdgh(81);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(691);
                // Cases 0 to 3 are state values -177 to -174.
                switch (state + 177)
                {
                    case 0:
                        // Numbers at or above this bound skip the rest and return qqypeb's result.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4104))
                        {
                            return qqypeb.Loop(pointless_number, key, product, out message);
                        }
                        state = -30;
                        break;
                    case 1:
                        state = NPOI.HSSF.Record.RefModeRecord.rgowyg(89);
                        break;
                    case 2:
                        // The first loop ends here when the remainder meets the looked-up
                        // threshold.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4105) >= (ulong)qqytdz.bvtfwh(28))
                        {
                            ready = true;
                            break;
                        }
                        state = -31;
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4106);
                        ready = true;
                        break;
                    default:
                        state = qqyolu.qpvdgh(81);
                        break;
                }
            }
            // Taken from the number as left by the first loop.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(4107);
            int step = qqyolu.qpvdgh(97);
            while (true)
            {
                step ^= qqytdz.bvtfwh(515);
                switch (step)
                {
                    case -173:
                        message = string.Format(qqytdy.bvtfwe(513433), pointless_number);
                        step = -14;
                        break;
                    case -172:
                        // Long enough joined text, hash digits plus a looked-up string, forwards
                        // to qqypeb.
                        if ((hash.ToString() + qqytdy.bvtfwe(513513)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return qqypeb.Loop(pointless_number, key, product, out message);
                        }
                        step = -12;
                        break;
                    case -171:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -1;
                        break;
                    case -170:
                        // Hashes the remainder's text as formatted by a looked-up format string.
                        hash = remainder.ToString(qqytdy.bvtfwe(513505)).GetHashCode();
                        step = -13;
                        break;
                    case -169:
                        step = qqyolu.qpvdgh(103);
                        break;
                    case -168:
                        // True when the looked-up value is nonzero, otherwise false.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyolu.qpvdgh(97);
                        break;
                }
            }
        }
    }
}
