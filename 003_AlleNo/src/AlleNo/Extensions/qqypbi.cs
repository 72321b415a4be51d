/*
 * Carries the chain from qqypbh to qqypbj. The number is reduced, then a seed loop seeded by
 * qqyolu.qpvdgh may forward it, XOR it, or stop. A complexity loop then hashes the remainder, may
 * format message, may forward again, or returns a flag. key and product pass through unread.
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;

namespace AlleNo.Extensions
{
    internal static class qqypbi
    {
        /// <summary>
        /// On a forward, both the return value and message come from qqypbj.Loop.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // A zero modulus from the lookup would make this throw DivideByZeroException.
            pointless_number %= (ulong)qqytdz.bvtfwh(3845);
            int seed = qqyolu.qpvdgh(98);
            bool scrambling = true;
            while (scrambling)
            {
                // The +168 offset means cases 0 to 3 need seed XOR lookup between -168 and -165.
                switch ((seed ^ qqytdz.bvtfwh(671)) + 168)
                {
                    case 0:
                        // A forward returns before rest or the hash is computed.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3846))
                            return qqypbj.Loop(pointless_number, key, product, out message);
                        seed = -12;
                        break;
                    case 1:
                        // When the remainder is under the bound, seed becomes -10 and the loop
                        // runs again.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3847) >= (ulong)qqytdz.bvtfwh(28))
                            scrambling = false;
                        else
                            seed = -10;
                        break;
                    case 2:
                        seed = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(69);
                        break;
                    case 3:
                        // The XOR takes effect before rest is derived below.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3848);
                        scrambling = false;
                        break;
                    default:
                        seed = qqyolu.qpvdgh(98);
                        break;
                }
            }
            // rest is the number modulo qqytdz.bvtfwh(889), and it is used only for hashing.
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(889);
            int complexity = qqytdz.bvtfwh(846);
            while (true)
            {
                // complexity is XORed with qqytdz.bvtfwh(691) on every pass, so stored values are
                // remapped before the next dispatch.
                complexity ^= qqytdz.bvtfwh(691);
                switch (complexity)
                {
                    case 169:
                        message = string.Format(qqytdy.bvtfwe(503658), pointless_number);
                        complexity = 24;
                        break;
                    case 170:
                        complexity = qqytdz.bvtfwh(385);
                        break;
                    case 171:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = 29;
                        break;
                    case 172:
                        hash = rest.ToString(qqytdy.bvtfwe(503674)).GetHashCode();
                        complexity = 30;
                        break;
                    case 173:
                        // Counts characters: a hash of 100 gives "100", three characters, before
                        // the suffix.
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503676))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbj.Loop(pointless_number, key, product, out message);
                        complexity = 26;
                        break;
                    case 174:
                        // Returns the lookup-derived flag when no earlier forward happened.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqytdz.bvtfwh(846);
                        break;
                }
            }
        }
    }
}
