/*
 * Runs the stage from qqypbi to qqypbk. Its first loop, seeded through
 * ScaleXNegateYPointMap.qvnuju, reduces the number and can forward, XOR it, or end. Its second
 * loop, starting from qqytdz.bvtfwh(1), hashes the remainder, may format message, may forward, or
 * returns a flag. Only the number is changed along the way. key and product go on unchanged.
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;

namespace AlleNo.Extensions
{
    internal static class qqypbj
    {
        /// <summary>
        /// The returned bool and message are either produced here or come straight from
        /// qqypbk.Loop.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // Reduces the number with this stage's modulus. Later tests and forwards use the
            // reduced value.
            pointless_number %= (ulong)qqytdz.bvtfwh(3849);
            int seed = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
            bool scrambling = true;
            while (scrambling)
            {
                // With the +179 offset, the cases match seed XOR lookup from -179 to -176. Default
                // restores the starting seed.
                switch ((seed ^ qqytdz.bvtfwh(691)) + 179)
                {
                    case 0:
                        // The forward is taken when the reduced number reaches the looked-up
                        // limit.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3850))
                            return qqypbk.Loop(pointless_number, key, product, out message);
                        seed = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
                        break;
                    case 1:
                        // Passing this check ends the loop with the number not XORed.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3851) >= (ulong)qqytdz.bvtfwh(5))
                            scrambling = false;
                        else
                            seed = -29;
                        break;
                    case 2:
                        seed = -4;
                        break;
                    case 3:
                        // The XOR alters the number that rest and any later forward see.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3852);
                        scrambling = false;
                        break;
                    default:
                        seed = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
                        break;
                }
            }
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(528);
            int complexity = qqytdz.bvtfwh(1);
            while (true)
            {
                // The XOR happens before each dispatch, so the value 1 stored by case 175 is
                // dispatched as 1 XOR the lookup.
                complexity ^= qqytdz.bvtfwh(691);
                switch (complexity)
                {
                    case 175:
                        message = string.Format(qqytdy.bvtfwe(503667), pointless_number);
                        complexity = 1;
                        break;
                    case 176:
                        // Forwarding depends only on the length of hash plus suffix, not on
                        // message.
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503620))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbk.Loop(pointless_number, key, product, out message);
                        complexity = 28;
                        break;
                    case 177:
                        complexity = qqytdz.bvtfwh(5);
                        break;
                    case 178:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = 7;
                        break;
                    case 179:
                        // The hash of the formatted remainder is not promised to stay the same
                        // across processes.
                        hash = rest.ToString(qqytdy.bvtfwe(503643)).GetHashCode();
                        complexity = 3;
                        break;
                    case 180:
                        // Returns the looked-up flag and ends this stage.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqytdz.bvtfwh(1);
                        break;
                }
            }
        }
    }
}
