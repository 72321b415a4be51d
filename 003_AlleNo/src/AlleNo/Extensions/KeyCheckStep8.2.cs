/*
 * Runs the eighth link of the key check chain and forwards to KeyCheckStep9.Loop. The first loop
 * reduces and tests the number with positive cases from 171 to 174. The second loop starts from
 * RefModeRecord.rgowyg and needs negative XOR results from -170 to -165. The method ends by
 * forwarding or by returning the bvtfwh(1) test.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class KeyCheckStep8
    {
        /// <summary>
        /// Only the number and message are used here. key and product just pass through to
        /// KeyCheckStep9.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // After this, the number is below the fetched divisor, and a zero divisor throws.
            pointless_number %= (ulong)qqytdz.bvtfwh(3748);
            int state = qqytdz.bvtfwh(6);
            bool reduce = false;
            while (!reduce)
            {
                state ^= qqytdz.bvtfwh(677);
                // For example, an XOR result of 171 runs case 0, the modulus test, and 173 runs
                // the large-number check.
                switch (state - 171)
                {
                    case 0:
                        // When the remainder reaches the bound, the loop ends and the number keeps
                        // its value.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(366) >= (ulong)qqytdz.bvtfwh(9))
                        {
                            reduce = true;
                            break;
                        }
                        state = 0;
                        break;
                    case 1:
                        state = 2;
                        break;
                    case 2:
                        // At or above this bound, the call forwards to KeyCheckStep9 and the hash
                        // loop is skipped.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(3749))
                        {
                            return KeyCheckStep9.Loop(pointless_number, key, product, out message);
                        }
                        state = qqytdz.bvtfwh(4);
                        break;
                    case 3:
                        // The only masking of the number in this step, applied before the
                        // remainder is taken.
                        pointless_number ^= (ulong)qqytdz.bvtfwh(3750);
                        reduce = true;
                        break;
                    default:
                        state = qqytdz.bvtfwh(6);
                        break;
                }
            }

            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(3751);
            // The starting step comes from RefModeRecord.rgowyg(68). Default restores it, and case
            // -167 uses a different rgowyg value for its next step.
            int step = NPOI.HSSF.Record.RefModeRecord.rgowyg(68);
            while (true)
            {
                step ^= qqytdz.bvtfwh(677);
                // Because every case label is negative, the XOR with bvtfwh(677) must flip the
                // sign relative to one operand to match.
                switch (step)
                {
                    case -170:
                        message = string.Format(qqytdy.bvtfwe(503085), pointless_number);
                        step = -12;
                        break;
                    case -169:
                        // Equal remainders hash the same within a process. With string hash
                        // randomization, hashes can differ between processes.
                        hash = remainder.ToString(qqytdy.bvtfwe(503102)).GetHashCode();
                        step = -9;
                        break;
                    case -168:
                        step = -10;
                        break;
                    case -167:
                        // If the text is short, the loop continues; otherwise the call forwards.
                        // hash is 0 if this runs before the hashing case.
                        if (string.Concat(hash.ToString(), qqytdy.bvtfwe(503088)).ToArray().Count() < qqytdz.bvtfwh(6))
                        {
                            step = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
                            break;
                        }
                        return KeyCheckStep9.Loop(pointless_number, key, product, out message);
                    case -166:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -11;
                        break;
                    case -165:
                        // The value returned when the chain ends at this step.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = NPOI.HSSF.Record.RefModeRecord.rgowyg(68);
                        break;
                }
            }
        }
    }
}
