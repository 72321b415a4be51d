/*
 * Performs the same checks as its neighbours in the chain with its own constants. A first loop
 * reduces, compares and maybe XORs pointless_number. A second loop derives a hash, formats message
 * and decides between returning a boolean and calling qqypdz.Loop. Each loop picks its next case
 * by XOR-ing a control value with a looked-up number, and key and product are handed on without
 * use.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypdy
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(4094);
            int state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(65);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(677);
                // Only state values -173 to -170 match a case; default reloads the value from
                // ScaleXNegateYPointMap.qvnuju(65).
                switch (state + 173)
                {
                    case 0:
                        state = -3;
                        break;
                    case 1:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4096) >= (ulong)qqytdz.bvtfwh(22))
                        {
                            ready = true;
                            break;
                        }
                        state = -8;
                        break;
                    case 2:
                        // Large reduced values jump straight to qqypdz, skipping remainder and
                        // hash work.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4095))
                        {
                            return qqypdz.Loop(pointless_number, key, product, out message);
                        }
                        state = -6;
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4097);
                        ready = true;
                        break;
                    default:
                        state = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(65);
                        break;
                }
            }
            // The remainder's modulus is looked up separately from the one applied at entry.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3795);
            int step = qqyolu.qpvdgh(88);
            while (true)
            {
                step ^= qqytdz.bvtfwh(659);
                switch (step)
                {
                    case -174:
                        step = -29;
                        break;
                    case -173:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -26;
                        break;
                    case -172:
                        // Formats remainder with a looked-up format string and takes the hash of
                        // that text.
                        hash = remainder.ToString(qqytdy.bvtfwe(513365)).GetHashCode();
                        step = -25;
                        break;
                    case -171:
                        message = string.Format(qqytdy.bvtfwe(513367), pointless_number);
                        step = qqyqih.xvbvsb(111);
                        break;
                    case -170:
                        // Shorter joined text sends the loop on; text of the looked-up length or
                        // longer hands off to qqypdz.
                        if ((hash.ToString() + qqytdy.bvtfwe(513464)).ToArray().Count() < qqytdz.bvtfwh(6))
                        {
                            step = -28;
                            break;
                        }
                        return qqypdz.Loop(pointless_number, key, product, out message);
                    case -169:
                        // True unless the looked-up value is zero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyolu.qpvdgh(88);
                        break;
                }
            }
        }
    }
}
