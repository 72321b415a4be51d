/*
 * Runs the stage between qqypbc and qqypbe with the shared signature and two-phase shape. It
 * reduces the number, then steps a seed loop that can forward to qqypbe.Loop, XOR the number, or
 * exit. A complexity loop follows, seeded through qqyqih.xvbvsb, whose cases hash the remainder,
 * set message, forward, or return a flag from qqytdz.bvtfwh(1).
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;

namespace AlleNo.Extensions
{
    internal static class qqypbd
    {
        /// <summary>
        /// Beyond the out message, this method keeps no state. Each call starts fresh from its
        /// arguments.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // A zero modulus from the lookup would make this % throw DivideByZeroException.
            pointless_number %= (ulong)qqytdz.bvtfwh(3823);
            int seed = qqytdz.bvtfwh(8);
            bool scrambling = true;
            while (scrambling)
            {
                // The dispatch value is seed XOR a lookup minus 169. Default restores seed to
                // qqytdz.bvtfwh(8).
                switch ((seed ^ qqytdz.bvtfwh(681)) - 169)
                {
                    case 0:
                        seed = 5;
                        break;
                    case 1:
                        // A forward here returns the next stage's bool and message as this call's
                        // own.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3824))
                            return qqypbe.Loop(pointless_number, key, product, out message);
                        seed = qqytdz.bvtfwh(16);
                        break;
                    case 2:
                        // Only a remainder below the looked-up bound sends control back to case 0
                        // to keep looping.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(297) >= (ulong)qqytdz.bvtfwh(18))
                            scrambling = false;
                        else
                            seed = 0;
                        break;
                    case 3:
                        // The XOR happens on the already reduced number, before rest is taken.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3825);
                        scrambling = false;
                        break;
                    default:
                        seed = qqytdz.bvtfwh(8);
                        break;
                }
            }
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(414);
            // complexity starts from qqyqih.xvbvsb(109). The dispatch cases are negative, so the
            // XORed values are expected below zero.
            int complexity = qqyqih.xvbvsb(109);
            while (true)
            {
                complexity ^= qqytdz.bvtfwh(691);
                switch (complexity)
                {
                    case -168:
                        // Compares a character count against a looked-up threshold. A hash of 7
                        // gives "7", one character, before the suffix is added.
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503528))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbe.Loop(pointless_number, key, product, out message);
                        complexity = -22;
                        break;
                    case -167:
                        // Formats the current, possibly XORed, number into message.
                        message = string.Format(qqytdy.bvtfwe(503535), pointless_number);
                        complexity = -17;
                        break;
                    case -166:
                        complexity = -23;
                        break;
                    case -165:
                        hash = rest.ToString(qqytdy.bvtfwe(503536)).GetHashCode();
                        complexity = qqyqih.xvbvsb(112);
                        break;
                    case -164:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = -18;
                        break;
                    case -163:
                        // The returned flag depends only on the lookup, not on key or product.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqyqih.xvbvsb(109);
                        break;
                }
            }
        }
    }
}
