/*
 * Runs one stage of a chained check: it reduces the incoming number, walks two small state
 * machines and then either returns a fixed boolean or passes the same number, Key and Product on
 * to mafgvi.Loop. The state values come from maflmq.lhgaqa, mafllw.wpymoq.cmdinf and
 * AttributeTable.fcdhnr, so which branch runs depends entirely on what those helpers return.
 * Message is written here only by the string.Format step; on the other paths it comes back from
 * the next stage.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvh
    {
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            // Message is set first so the out parameter is assigned on every return path,
            // including the ones that return before any formatting.
            Message = null;
            int _hash = 0;
            // The modulo keeps the number below the divisor, so the later comparisons and XOR work
            // on a bounded value.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3880);
            int _step_value = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
            // Each pass XORs the state with a fixed value and switches on the result plus 157.
            // Cases that continue go round again with a new state, while cases that break leave
            // the switch, and the break after it then ends the loop.
            while (true)
            {
                _step_value = _step_value ^ maflmq.lhgaqa(984);
                switch (_step_value + 157)
                {
                case 0:
                    if (pointless_number >= (ulong)maflmq.lhgaqa(3881))
                    {
                        return mafgvi.Loop(pointless_number, Key, Product, out Message);
                    }
                    _step_value = -14;
                    continue;
                case 1:
                    _step_value = mafllw.wpymoq.cmdinf(72);
                    continue;
                case 2:
                    if (pointless_number % (ulong)maflmq.lhgaqa(3882) < (ulong)maflmq.lhgaqa(26))
                    {
                        _step_value = -15;
                        continue;
                    }
                    break;
                case 3:
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3883);
                    break;
                // A state that matches no case is reset to the starting value, so the sequence
                // starts over instead of ending.
                default:
                    _step_value = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
                    continue;
                }
                break;
            }
            ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3884);
            int _case_value = mafllw.wpymoq.cmdinf(72);
            while (true)
            {
                // Every case here either continues or returns, so the reset after the switch runs
                // only when the XORed state matches none of them.
                _case_value = _case_value ^ maflmq.lhgaqa(3279);
                switch (_case_value)
                {
                case -148:
                    _hash = _result.ToString(maflmp.lhgapx(520171)).GetHashCode();
                    _case_value = -15;
                    continue;
                case -147:
                    _case_value = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(74);
                    continue;
                case -146:
                    // Count() over the char array equals the string length. An int prints as 1 to
                    // 11 characters (for example, -2147483648 is 11), so only the number of digits
                    // in the hash matters here, not its value.
                    if ((_hash.ToString() + maflmp.lhgapx(520165)).ToCharArray().Count() < maflmq.lhgaqa(6))
                    {
                        _case_value = -16;
                        continue;
                    }
                    return mafgvi.Loop(pointless_number, Key, Product, out Message);
                case -145:
                    Message = string.Format(maflmp.lhgapx(520156), pointless_number);
                    _case_value = -17;
                    continue;
                case -144:
                    return maflmq.lhgaqa(1) != 0;
                }
                _case_value = mafllw.wpymoq.cmdinf(72);
            }
        }
    }
}
