/*
 * Performs the stage after qqypbg and forwards to qqypbi.Loop, following the same two loops as its
 * neighbours. The seed loop draws values from RefModeRecord.rgowyg and
 * ScaleXNegateYPointMap.qvnuju and can forward, XOR the number, or finish. The complexity loop can
 * hash the remainder, format message, forward again, or return qqytdz.bvtfwh(1) != 0.
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;
using NPOI.HSSF.Record;

namespace AlleNo.Extensions
{
    internal static class qqypbh
    {
        /// <summary>
        /// key and product do not affect this stage. They only reach the next Loop.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // The incoming number is reduced modulo a looked-up value before any test.
            pointless_number %= (ulong)qqytdz.bvtfwh(3841);
            int seed = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
            bool scrambling = true;
            while (scrambling)
            {
                // Cases 0 to 3 need seed XOR the lookup to fall between -173 and -170, because of
                // the +173 offset.
                switch ((seed ^ qqytdz.bvtfwh(671)) + 173)
                {
                    case 0:
                        seed = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(70);
                        break;
                    case 1:
                        // Leaving here keeps the number unchanged for the hashing phase.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3842) >= (ulong)qqytdz.bvtfwh(6))
                            scrambling = false;
                        else
                            seed = -5;
                        break;
                    case 2:
                        // This limit comes from qqytdz.bvtfwh(1026), unlike the 38xx lookups used
                        // for the other values in this stage.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(1026))
                            return qqypbi.Loop(pointless_number, key, product, out message);
                        seed = -7;
                        break;
                    case 3:
                        // The number is XORed and the loop ends in one step.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3843);
                        scrambling = false;
                        break;
                    default:
                        seed = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
                        break;
                }
            }
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(3844);
            int complexity = qqytdz.bvtfwh(5);
            while (true)
            {
                // The XOR is applied before each dispatch. The value 0 stored by case 176 becomes
                // 0 XOR the lookup on the next pass.
                complexity ^= qqytdz.bvtfwh(682);
                switch (complexity)
                {
                    case 173:
                        // Formats the remainder with looked-up format text, then takes its string
                        // hash.
                        hash = rest.ToString(qqytdy.bvtfwe(503552)).GetHashCode();
                        complexity = 1;
                        break;
                    case 174:
                        // The character count of the hash text plus suffix decides whether to
                        // forward with the current number.
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503554))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbi.Loop(pointless_number, key, product, out message);
                        complexity = 31;
                        break;
                    case 175:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = 29;
                        break;
                    case 176:
                        message = string.Format(qqytdy.bvtfwe(503577), pointless_number);
                        complexity = 0;
                        break;
                    case 177:
                        complexity = 30;
                        break;
                    case 178:
                        // Returns the looked-up flag, ending this stage without forwarding.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqytdz.bvtfwh(5);
                        break;
                }
            }
        }
    }
}
