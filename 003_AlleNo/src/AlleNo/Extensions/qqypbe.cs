/*
 * Handles the stage after qqypbd and forwards to qqypbf.Loop. The number is reduced by a looked-up
 * modulus, then a seed loop may forward, XOR the number, or end. Next, a complexity loop seeded by
 * qqyolu.qpvdgh hashes the remainder, may format message, may forward again, or returns a
 * looked-up flag. key and product only flow through to the next stage.
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;

namespace AlleNo.Extensions
{
    internal static class qqypbe
    {
        /// <summary>
        /// On a forward, message is whatever qqypbf.Loop assigns. Otherwise it is null or the
        /// formatted text.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(3826);
            // The starting seed is qqytdz.bvtfwh(1). The default branch restores this same value.
            int seed = qqytdz.bvtfwh(1);
            bool scrambling = true;
            while (scrambling)
            {
                // The offset here is -178, and the XOR uses lookup 666. The cases therefore need
                // seed XOR lookup between 178 and 181.
                switch ((seed ^ qqytdz.bvtfwh(666)) - 178)
                {
                    case 0:
                        // A number at or above the looked-up limit leaves this stage at once.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3827))
                            return qqypbf.Loop(pointless_number, key, product, out message);
                        seed = 6;
                        break;
                    case 1:
                        seed = 1;
                        break;
                    case 2:
                        // The loop ends here without the XOR, or else seed changes and the loop
                        // runs again.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3828) >= (ulong)qqytdz.bvtfwh(16))
                            scrambling = false;
                        else
                            seed = 7;
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3829);
                        scrambling = false;
                        break;
                    default:
                        seed = qqytdz.bvtfwh(1);
                        break;
                }
            }
            // rest is the number taken modulo another looked-up value. It is only used to build
            // the hash below.
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(3830);
            int complexity = qqyolu.qpvdgh(81);
            while (true)
            {
                // The XOR is applied before the switch on each pass. Stored values such as -30 are
                // remapped on the next pass.
                complexity ^= qqytdz.bvtfwh(671);
                switch (complexity)
                {
                    case -179:
                        message = string.Format(qqytdy.bvtfwe(503538), pointless_number);
                        complexity = -30;
                        break;
                    case -178:
                        complexity = -29;
                        break;
                    case -177:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = -1;
                        break;
                    case -176:
                        // Forwards when the hash text plus suffix is long enough, using the number
                        // after any XOR.
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503491))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbf.Loop(pointless_number, key, product, out message);
                        complexity = qqyqih.xvbvsb(118);
                        break;
                    case -175:
                        // The string hash depends on the format text from qqytdy.bvtfwe and is not
                        // guaranteed stable across processes.
                        hash = rest.ToString(qqytdy.bvtfwe(503514)).GetHashCode();
                        complexity = -3;
                        break;
                    case -174:
                        // Returns the looked-up flag, which ends this stage of the chain.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqyolu.qpvdgh(81);
                        break;
                }
            }
        }
    }
}
