/*
 * Performs the stage after qqypbb and forwards to qqypbd.Loop. It has the same two phases. A
 * seed-driven loop reduces and may XOR the number or hand it on. A complexity-driven loop then
 * hashes the remainder, may format message, may forward, or returns a looked-up flag. Its starting
 * seed comes from ScaleXNegateYPointMap.qvnuju, and one branch reseeds through
 * RefModeRecord.rgowyg, rather than only through qqytdz.bvtfwh.
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;
using NPOI.HSSF.Record;

namespace AlleNo.Extensions
{
    internal static class qqypbc
    {
        /// <summary>
        /// key and product pass through unchanged to the next stage.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // Reduces the incoming number again with this stage's own modulus. The forwarded value
            // can therefore be smaller than the one received.
            pointless_number %= (ulong)qqytdz.bvtfwh(3818);
            int seed = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
            bool scrambling = true;
            while (scrambling)
            {
                // Here the XOR result is offset by +180, not -180. Cases 0 to 3 are reached only
                // when the XOR comes out between -180 and -177.
                switch ((seed ^ qqytdz.bvtfwh(691)) + 180)
                {
                    case 0:
                        // Leaving the loop here skips the XOR in case 3.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3820) >= (ulong)qqytdz.bvtfwh(9))
                            scrambling = false;
                        else
                            seed = -4;
                        break;
                    case 1:
                        seed = -2;
                        break;
                    case 2:
                        // Returns straight from the seed loop, so neither hashing nor formatting
                        // happens in this stage.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3819))
                            return qqypbd.Loop(pointless_number, key, product, out message);
                        seed = NPOI.HSSF.Record.RefModeRecord.rgowyg(57);
                        break;
                    case 3:
                        // Case 3 both alters the number and ends the loop. rest is therefore
                        // derived from the altered number.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3821);
                        scrambling = false;
                        break;
                    default:
                        seed = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
                        break;
                }
            }
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(3822);
            int complexity = qqytdz.bvtfwh(383);
            while (true)
            {
                // Each pass XORs complexity before the switch. A stored value like 30 is
                // dispatched next as 30 XOR the lookup.
                complexity ^= qqytdz.bvtfwh(681);
                switch (complexity)
                {
                    case 178:
                        message = string.Format(qqytdy.bvtfwe(503437), pointless_number);
                        complexity = qqytdz.bvtfwh(43);
                        break;
                    case 179:
                        // Forwarding here depends on the length of the hash text plus suffix, not
                        // on the hash's value.
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503454))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbd.Loop(pointless_number, key, product, out message);
                        complexity = 30;
                        break;
                    case 180:
                        // The string hash of the formatted remainder is not promised to match
                        // across processes or runtimes.
                        hash = rest.ToString(qqytdy.bvtfwe(503446)).GetHashCode();
                        complexity = 31;
                        break;
                    case 181:
                        complexity = 25;
                        break;
                    case 182:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = 27;
                        break;
                    case 183:
                        // Exits this method's state loop. This and the forwarding returns are the
                        // loop's only ways out.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqytdz.bvtfwh(383);
                        break;
                }
            }
        }
    }
}
