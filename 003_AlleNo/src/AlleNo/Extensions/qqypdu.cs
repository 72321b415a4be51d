/*
 * One stage of a chain of near-identical methods: it narrows pointless_number with a modulus and
 * may XOR it. It then either hands all arguments to qqypdv.Loop or returns a boolean of its own.
 * Control moves through two loops whose next case comes from XOR-ing a variable with values from
 * qqytdz.bvtfwh and ScaleXNegateYPointMap.qvnuju. The key and product parameters are forwarded
 * untouched.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypdu
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(4077);
            int state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(677);
                // Adding 173 maps state values -173 to -170 onto cases 0 to 3; default restores
                // the starting value so the cycle can repeat.
                switch (state + 173)
                {
                    case 0:
                        // Any reduced value at or above this bound is forwarded at once, without
                        // the second loop.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4078))
                        {
                            return qqypdv.Loop(pointless_number, key, product, out message);
                        }
                        state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(61);
                        break;
                    case 1:
                        // A remainder at or above the threshold ends the first loop with the
                        // number unchanged.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4079) >= (ulong)qqytdz.bvtfwh(22))
                        {
                            ready = true;
                            break;
                        }
                        state = -8;
                        break;
                    case 2:
                        state = -5;
                        break;
                    case 3:
                        // This case also ends the first loop, so the XOR is applied at most once
                        // per call.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4080);
                        ready = true;
                        break;
                    default:
                        state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
                        break;
                }
            }
            // remainder feeds only the hash step below.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(2939);
            int step = qqytdz.bvtfwh(4);
            while (true)
            {
                step ^= qqytdz.bvtfwh(682);
                switch (step)
                {
                    case 168:
                        if ((hash.ToString() + qqytdy.bvtfwe(513341)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return qqypdv.Loop(pointless_number, key, product, out message);
                        }
                        step = 3;
                        break;
                    case 169:
                        step = 6;
                        break;
                    case 170:
                        // The hash comes from remainder formatted with a looked-up format string.
                        hash = remainder.ToString(qqytdy.bvtfwe(513332)).GetHashCode();
                        step = 7;
                        break;
                    case 171:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 2;
                        break;
                    case 172:
                        message = string.Format(qqytdy.bvtfwe(513334), pointless_number);
                        step = 4;
                        break;
                    case 173:
                        // The only exit besides forwarding; its value is true whenever the
                        // looked-up number is nonzero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(4);
                        break;
                }
            }
        }
    }
}
