/*
 * Continues the chain: it reduces pointless_number and optionally XORs it, setting message along
 * the way. It then either forwards everything to qqypee.Loop or returns its own boolean. Two loops
 * advance by XOR-ing their control value with looked-up numbers and switching on the result. The
 * key and product arguments are passed on without being read.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqyped
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(4117);
            int state = qqytdz.bvtfwh(418);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(671);
                // With 180 subtracted, state values 180 to 183 pick cases 0 to 3; others reset
                // through default.
                switch (state - 180)
                {
                    case 0:
                        // A remainder reaching the threshold ends the first loop and leaves the
                        // number as reduced.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(1849) >= (ulong)qqytdz.bvtfwh(5))
                        {
                            ready = true;
                            break;
                        }
                        state = qqytdz.bvtfwh(43);
                        break;
                    case 1:
                        state = 24;
                        break;
                    case 2:
                        // Values at or above this bound return qqypee's result straight away.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4118))
                        {
                            return qqypee.Loop(pointless_number, key, product, out message);
                        }
                        state = 25;
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4119);
                        ready = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(418);
                        break;
                }
            }
            // The modulus here is looked up separately from the one used at entry.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(26);
            int step = qqyqih.xvbvsb(119);
            while (true)
            {
                step ^= qqytdz.bvtfwh(658);
                switch (step)
                {
                    case -180:
                        // Forwards to qqypee when the hash digits joined with a looked-up string
                        // reach the looked-up character count.
                        if ((hash.ToString() + qqytdy.bvtfwe(513495)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return qqypee.Loop(pointless_number, key, product, out message);
                        }
                        step = -27;
                        break;
                    case -179:
                        hash = remainder.ToString(qqytdy.bvtfwe(513582)).GetHashCode();
                        step = -25;
                        break;
                    case -178:
                        // Formats pointless_number into message with a looked-up format string.
                        message = string.Format(qqytdy.bvtfwe(513568), pointless_number);
                        step = -28;
                        break;
                    case -177:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(61);
                        break;
                    case -176:
                        step = -5;
                        break;
                    case -175:
                        // True whenever the looked-up value is nonzero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyqih.xvbvsb(119);
                        break;
                }
            }
        }
    }
}
