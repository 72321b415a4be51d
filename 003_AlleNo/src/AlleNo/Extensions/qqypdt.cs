/*
 * Reduces pointless_number by a looked-up modulus, then runs two XOR-driven dispatch loops. These
 * loops either forward the number, key and product to qqypdu.Loop or return a boolean directly.
 * Which cases run depends only on the values returned by qqytdz.bvtfwh, qqyqih.xvbvsb and
 * qqyolu.qpvdgh. key and product are never read here, only passed on.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypdt
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // Afterwards the value is below that modulus; a zero modulus throws
            // DivideByZeroException.
            pointless_number %= (ulong)qqytdz.bvtfwh(4072);
            int state = qqyqih.xvbvsb(130);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(666);
                // Cases 0 to 3 match state values -170 to -167; any other value falls to default,
                // which reloads the start value before the next XOR.
                switch (state + 170)
                {
                    case 0:
                        state = -28;
                        break;
                    case 1:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4074) >= (ulong)qqytdz.bvtfwh(16))
                        {
                            ready = true;
                            break;
                        }
                        state = qqyqih.xvbvsb(112);
                        break;
                    case 2:
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4073))
                        {
                            // Returning here ends this method; the result and message come wholly
                            // from qqypdu.
                            return qqypdu.Loop(pointless_number, key, product, out message);
                        }
                        state = -27;
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4075);
                        ready = true;
                        break;
                    default:
                        state = qqyqih.xvbvsb(130);
                        break;
                }
            }
            // Computed after the optional XOR above, so it uses the final pointless_number.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(4076);
            int step = qqyolu.qpvdgh(81);
            // No loop condition: only a return statement ends this loop.
            while (true)
            {
                step ^= qqytdz.bvtfwh(681);
                switch (step)
                {
                    case -179:
                        message = string.Format(qqytdy.bvtfwe(513236), pointless_number);
                        step = qqyqih.xvbvsb(111);
                        break;
                    case -178:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -2;
                        break;
                    case -177:
                        // Counts the characters of the hash's decimal text joined with a looked-up
                        // string; a long enough result forwards to qqypdu.
                        if ((hash.ToString() + qqytdy.bvtfwe(513316)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return qqypdu.Loop(pointless_number, key, product, out message);
                        }
                        step = -31;
                        break;
                    case -176:
                        hash = remainder.ToString(qqytdy.bvtfwe(513339)).GetHashCode();
                        step = -29;
                        break;
                    case -175:
                        step = -3;
                        break;
                    case -174:
                        // True exactly when the looked-up value is nonzero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyolu.qpvdgh(81);
                        break;
                }
            }
        }
    }
}
