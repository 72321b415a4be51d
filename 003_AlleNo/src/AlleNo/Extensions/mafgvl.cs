/*
 * Runs the last Loop stage of the Product-based chain. Its state machines have the same steps as
 * the earlier stages, with positive offsets. When it forwards, it calls mafgvm.Exit instead of
 * another Loop, so every forwarding path from mafgvh ends there. Otherwise it returns a fixed
 * boolean, with Message either null or set by its own format step.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvl
    {
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = null;
            int _hash = 0;
            // As in the earlier stages, the modulo keeps the number below the divisor before any
            // comparison.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3896);
            int _step_value = maflmq.lhgaqa(376);
            while (true)
            {
                _step_value = _step_value ^ maflmq.lhgaqa(984);
                // Subtracting 160 maps the XORed state onto cases 0 to 3. Every other value resets
                // the state to lhgaqa(376).
                switch (_step_value - 160)
                {
                case 0:
                    _step_value = 55;
                    continue;
                case 1:
                    if (pointless_number >= (ulong)maflmq.lhgaqa(3897))
                    {
                        // Forwarding here passes control to mafgvm.Exit, which mixes in the
                        // current time.
                        return mafgvm.Exit(pointless_number, Key, Product, out Message);
                    }
                    _step_value = 53;
                    continue;
                case 2:
                    if (pointless_number % (ulong)maflmq.lhgaqa(3041) < (ulong)maflmq.lhgaqa(7))
                    {
                        _step_value = maflmq.lhgaqa(368);
                        continue;
                    }
                    break;
                case 3:
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3898);
                    break;
                default:
                    _step_value = maflmq.lhgaqa(376);
                    continue;
                }
                break;
            }
            ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3899);
            // Unlike the first loop, these cases switch on the raw XORed state, expecting values
            // 158 to 162.
            int _case_value = maflmq.lhgaqa(26);
            while (true)
            {
                _case_value = _case_value ^ maflmq.lhgaqa(975);
                switch (_case_value)
                {
                case 158:
                    Message = string.Format(maflmp.lhgapx(520066), pointless_number);
                    _case_value = 52;
                    continue;
                case 159:
                    _hash = _result.ToString(maflmp.lhgapx(520051)).GetHashCode();
                    _case_value = 55;
                    continue;
                case 160:
                    _case_value = 54;
                    continue;
                case 161:
                    // The string length compared here is the digit count of _hash plus the length
                    // of the fixed suffix.
                    if ((_hash.ToString() + maflmp.lhgapx(520045)).ToCharArray().Count() < maflmq.lhgaqa(6))
                    {
                        _case_value = maflmq.lhgaqa(8);
                        continue;
                    }
                    return mafgvm.Exit(pointless_number, Key, Product, out Message);
                case 162:
                    return maflmq.lhgaqa(1) != 0;
                }
                // This resets an unmatched state to the starting value, so the loop runs again
                // until some case returns.
                _case_value = maflmq.lhgaqa(26);
            }
        }
    }
}
