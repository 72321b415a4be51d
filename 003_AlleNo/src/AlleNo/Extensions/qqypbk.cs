/*
 * Handles the stage from qqypbj to qqypbl. It reduces the number, then a seed loop drawing values
 * from RefModeRecord.rgowyg can forward, XOR the number, or stop. A complexity loop XORed with
 * qqytdz.bvtfwh(492) then hashes the remainder, may format message, may forward, or returns
 * qqytdz.bvtfwh(1) != 0.
 */
using System;
using System.Linq;
using Org.BouncyCastle.Math.EC;
using NPOI.HSSF.Record;

namespace AlleNo.Extensions
{
    internal static class qqypbk
    {
        /// <summary>
        /// key and product reach qqypbl.Loop exactly as received.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            // A zero modulus here would throw DivideByZeroException before any branch runs.
            pointless_number %= (ulong)qqytdz.bvtfwh(3853);
            int seed = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
            bool scrambling = true;
            while (scrambling)
            {
                // The seed XOR lookup 658, plus 174, selects the case. Out-of-range values restore
                // the starting seed.
                switch ((seed ^ qqytdz.bvtfwh(658)) + 174)
                {
                    case 0:
                        seed = NPOI.HSSF.Record.RefModeRecord.rgowyg(68);
                        break;
                    case 1:
                        // A forward here skips both the XOR and the hashing phase.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3854))
                            return qqypbl.Loop(pointless_number, key, product, out message);
                        seed = -1;
                        break;
                    case 2:
                        // The remainder test either ends the loop or sets seed to -2 and repeats.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(3855) >= (ulong)qqytdz.bvtfwh(5))
                            scrambling = false;
                        else
                            seed = -2;
                        break;
                    case 3:
                        // The number is changed before rest is computed.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3856);
                        scrambling = false;
                        break;
                    default:
                        seed = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
                        break;
                }
            }
            // rest depends on the number after any XOR from case 3.
            ulong rest = pointless_number % (ulong)qqytdz.bvtfwh(3857);
            int complexity = qqytdz.bvtfwh(846);
            while (true)
            {
                // complexity is XORed each pass, so the constants stored below are inputs to the
                // next XOR, not case labels.
                complexity ^= qqytdz.bvtfwh(492);
                switch (complexity)
                {
                    case 179:
                        complexity = 26;
                        break;
                    case 180:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        complexity = 17;
                        break;
                    case 181:
                        // A hash of 42 gives "42", two characters, before the suffix is counted.
                        if (((string.Concat(hash.ToString(), qqytdy.bvtfwe(503645))).ToArray()).Count() >= qqytdz.bvtfwh(6))
                            return qqypbl.Loop(pointless_number, key, product, out message);
                        complexity = 30;
                        break;
                    case 182:
                        hash = rest.ToString(qqytdy.bvtfwe(503637)).GetHashCode();
                        complexity = 28;
                        break;
                    case 183:
                        message = string.Format(qqytdy.bvtfwe(503639), pointless_number);
                        complexity = qqytdz.bvtfwh(382);
                        break;
                    case 184:
                        // Returns the lookup-derived flag when this stage did not forward.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        complexity = qqytdz.bvtfwh(846);
                        break;
                }
            }
        }
    }
}
