/*
 * Covers the stage after qqypbf and forwards to qqypbh.Loop. It reduces the number, and a seed
 * loop may forward, XOR the number, or stop. A complexity loop, XORed with qqytdz.bvtfwh(492) each
 * pass, then hashes the remainder, may format message, may forward, or returns a looked-up flag.
 * key and product are carried along unread.
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;

namespace AlleNo.Extensions
{
    internal static class qqypbg
    {
        /// <summary>
        /// No shared fields are involved. The result depends only on the arguments and on the
        /// lookup methods.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // A lookup result of 0 here would make the % throw DivideByZeroException.
            pointless_number %= (ulong)qqytdz.bvtfwh(3836);
            int seed = qqytdz.bvtfwh(8);
            bool scrambling = true;
            while (scrambling)
            {
                // seed XOR lookup 681, minus 170, selects the case. Default restores seed to
                // qqytdz.bvtfwh(8).
                switch ((seed ^ qqytdz.bvtfwh(681)) - 170)
                {
                    case 0:
                        // The reduced number, not the original argument, is handed to the next
                        // stage.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3837))
                            return qqypbh.Loop(pointless_number, key, product, out message);
                        seed = qqytdz.bvtfwh(1);
                        break;
                    case 1:
                        seed = 7;
                        break;
                    case 2:
                        // The bound and the modulus both come from lookups. The loop repeats
                        // through seed 1 until this test passes or a forward occurs.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3838) >= (ulong)qqytdz.bvtfwh(18))
                            scrambling = false;
                        else
                            seed = 1;
                        break;
                    case 3:
                        // Changes the number that rest and any later forward will use.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3839);
                        scrambling = false;
                        break;
                    default:
                        seed = qqytdz.bvtfwh(8);
                        break;
                }
            }
            // rest feeds only the hash computation in case 171.
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(3840);
            int complexity = qqytdz.bvtfwh(5);
            while (true)
            {
                // Each pass XORs before dispatch, so stored values like 3 or 4 map to other cases
                // next time.
                complexity ^= qqytdz.bvtfwh(492);
                switch (complexity)
                {
                    case 170:
                        complexity = 3;
                        break;
                    case 171:
                        hash = rest.ToString(qqytdy.bvtfwe(503590)).GetHashCode();
                        complexity = 4;
                        break;
                    case 172:
                        message = string.Format(qqytdy.bvtfwe(503608), pointless_number);
                        complexity = 7;
                        break;
                    case 173:
                        // Forwarding depends on the text length of hash plus suffix, compared with
                        // qqytdz.bvtfwh(6).
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503561))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbh.Loop(pointless_number, key, product, out message);
                        complexity = qqytdz.bvtfwh(4);
                        break;
                    case 174:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = 6;
                        break;
                    case 175:
                        // Ends the stage with the looked-up flag, leaving message as set so far.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqytdz.bvtfwh(5);
                        break;
                }
            }
        }
    }
}
