/*
 * Runs the third stage of the Product-based chain. It bounds the number with a modulus, lets a
 * state machine decide whether to XOR it, and then either returns a fixed boolean or hands the
 * number, Key and Product to mafgvk.Loop. The stage shares nothing with the others beyond its
 * arguments; each call starts with fresh locals, and Message is null unless the formatting step
 * runs or the next stage sets it.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvj
    {
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = null;
            int _hash = 0;
            // Each stage reduces modulo its own divisor, so the value seen by mafgvk is bounded by
            // this one.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3888);
            int _step_value = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
            while (true)
            {
                _step_value = _step_value ^ maflmq.lhgaqa(876);
                // The state is XORed and then shifted by 153 before the switch, so only four XORed
                // values lead to real work.
                switch (_step_value + 153)
                {
                case 0:
                    if (pointless_number >= (ulong)maflmq.lhgaqa(3889))
                    {
                        return mafgvk.Loop(pointless_number, Key, Product, out Message);
                    }
                    _step_value = mafllw.wpymoq.cmdinf(70);
                    continue;
                case 1:
                    _step_value = -5;
                    continue;
                case 2:
                    if (pointless_number % (ulong)maflmq.lhgaqa(3208) < (ulong)maflmq.lhgaqa(26))
                    {
                        _step_value = -7;
                        continue;
                    }
                    break;
                case 3:
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(703);
                    break;
                // An unknown state goes back to the initial value fetched from
                // AttributeTable.fcdhnr.
                default:
                    _step_value = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
                    continue;
                }
                break;
            }
            ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3890);
            int _case_value = mafllw.wpymoq.cmdinf(78);
            while (true)
            {
                _case_value = _case_value ^ maflmq.lhgaqa(983);
                switch (_case_value)
                {
                // _hash is still 0 unless the -155 state has already run, and "0" prints as a
                // single character. So the path taken here depends on the order in which the
                // states are visited.
                case -158:
                    if ((_hash.ToString() + maflmp.lhgapx(520118)).ToCharArray().Count() >= maflmq.lhgaqa(6))
                    {
                        return mafgvk.Loop(pointless_number, Key, Product, out Message);
                    }
                    _case_value = -7;
                    continue;
                case -157:
                    Message = string.Format(maflmp.lhgapx(520109), pointless_number);
                    _case_value = mafllw.wpymoq.cmdinf(62);
                    continue;
                case -156:
                    _case_value = -2;
                    continue;
                case -155:
                    // This is the only line that changes _hash. It hashes the formatted _result,
                    // which is the number reduced modulo another divisor.
                    _hash = _result.ToString(maflmp.lhgapx(520094)).GetHashCode();
                    _case_value = -8;
                    continue;
                case -154:
                    return maflmq.lhgaqa(1) != 0;
                }
                // This is reached only when the XORed state matches no case; it restarts the
                // sequence from the value returned by cmdinf(78).
                _case_value = mafllw.wpymoq.cmdinf(78);
            }
        }
    }
}
