/*
 * Runs one stage of a chain of static Loop methods that share one signature. The number is first
 * reduced by a modulus looked up through qqytdz.bvtfwh. A loop driven by seed then either forwards
 * all arguments to qqypbc.Loop, XORs the number, or moves on. A second loop driven by complexity
 * hashes the remainder, may format message, may forward again, or returns a flag. key and product
 * are never read here, only passed along.
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;
using NPOI.HSSF.Record;

namespace AlleNo.Extensions
{
    internal static class qqypbb
    {
        /// <summary>
        /// The result is either whatever qqypbc.Loop returns, with its message, or qqytdz.bvtfwh(1)
        /// != 0.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            // An out parameter must be assigned before any return, including the early forwards
            // below.
            message = null;
            int hash = 0;
            // If the looked-up modulus were 0, this % would throw DivideByZeroException.
            pointless_number %= (ulong)qqytdz.bvtfwh(3814);
            int seed = qqytdz.bvtfwh(16);
            bool scrambling = true;
            while (scrambling)
            {
                // seed is XORed with a looked-up value and shifted by 180 to pick a case. Any
                // other result falls to default, which restores the starting seed.
                switch ((seed ^ qqytdz.bvtfwh(691)) - 180)
                {
                    case 0:
                        // The forward passes the already reduced number, not the caller's original
                        // value.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3815))
                            return qqypbc.Loop(pointless_number, key, product, out message);
                        seed = 6;
                        break;
                    case 1:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(2317) >= (ulong)qqytdz.bvtfwh(28))
                            scrambling = false;
                        else
                            seed = 4;
                        break;
                    case 2:
                        seed = 5;
                        break;
                    case 3:
                        // Case 3 changes the number before rest is taken, so every later step sees
                        // the XORed value.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3816);
                        scrambling = false;
                        break;
                    default:
                        seed = qqytdz.bvtfwh(16);
                        break;
                }
            }
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(3817);
            int complexity = qqytdz.bvtfwh(447);
            while (true)
            {
                // complexity is XORed at the top of every pass, so a value a case stores, such as
                // 28, is dispatched next as 28 XOR the lookup.
                complexity ^= qqytdz.bvtfwh(700);
                switch (complexity)
                {
                    case 180:
                        hash = rest.ToString(qqytdy.bvtfwe(503459)).GetHashCode();
                        complexity = 28;
                        break;
                    case 181:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = qqytdz.bvtfwh(33);
                        break;
                    case 182:
                        // Counts the characters of the hash's decimal text followed by a looked-up
                        // suffix. A hash of -12345 alone gives 6 characters.
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503461))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbc.Loop(pointless_number, key, product, out message);
                        complexity = 29;
                        break;
                    case 183:
                        // message gets a value only here or through a forwarded call.
                        message = string.Format(qqytdy.bvtfwe(503484), pointless_number);
                        complexity = 31;
                        break;
                    case 184:
                        complexity = 18;
                        break;
                    case 185:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqytdz.bvtfwh(447);
                        break;
                }
            }
        }
    }
}
