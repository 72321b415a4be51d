/*
 * Runs the fourth stage of the Product-based chain. It reduces the number, runs a state machine
 * that may XOR it, and then either returns a fixed boolean or forwards the number, Key and Product
 * to mafgvl.Loop. The offsets and XOR masks differ from the neighbouring stages, but the steps are
 * the same: bound the number, possibly XOR it, hash a formatted remainder, and compare a string
 * length.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvk
    {
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = null;
            int _hash = 0;
            // Bounding the number first keeps the remainder tests below within range for this
            // stage's divisor.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3891);
            int _step_value = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
            while (true)
            {
                _step_value = _step_value ^ maflmq.lhgaqa(995);
                // The switch value is the XORed state plus 154. Cases 0 to 3 cover the checks, the
                // XOR and two plain state changes.
                switch (_step_value + 154)
                {
                case 0:
                    if (pointless_number % (ulong)maflmq.lhgaqa(3893) < (ulong)maflmq.lhgaqa(25))
                    {
                        _step_value = mafllw.wpymoq.cmdinf(77);
                        continue;
                    }
                    break;
                case 1:
                    _step_value = -5;
                    continue;
                case 2:
                    // A number at or above the threshold skips the hashing part and goes straight
                    // to the next stage.
                    if (pointless_number >= (ulong)maflmq.lhgaqa(3892))
                    {
                        return mafgvl.Loop(pointless_number, Key, Product, out Message);
                    }
                    _step_value = -6;
                    continue;
                case 3:
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3894);
                    break;
                default:
                    _step_value = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
                    continue;
                }
                break;
            }
            ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3895);
            int _case_value = mafllw.wpymoq.cmdinf(71);
            while (true)
            {
                // Each case returns or sets a new state. The assignment after the switch is used
                // only when no case matches.
                _case_value = _case_value ^ maflmq.lhgaqa(876);
                switch (_case_value)
                {
                case -157:
                    _hash = _result.ToString(maflmp.lhgapx(520088)).GetHashCode();
                    _case_value = mafllw.wpymoq.cmdinf(66);
                    continue;
                case -156:
                    // The test here is inverted compared with mafgvh and mafgvi: a long enough
                    // string forwards to the next stage, while a shorter one moves to another
                    // state.
                    if ((_hash.ToString() + maflmp.lhgapx(520090)).ToCharArray().Count() >= maflmq.lhgaqa(6))
                    {
                        return mafgvl.Loop(pointless_number, Key, Product, out Message);
                    }
                    _case_value = -10;
                    continue;
                case -155:
                    // The number written into Message is the one after the modulo and any XOR in
                    // the first loop, not the value that was passed in.
                    Message = string.Format(maflmp.lhgapx(520081), pointless_number);
                    _case_value = -12;
                    continue;
                case -154:
                    _case_value = -11;
                    continue;
                case -153:
                    return maflmq.lhgaqa(1) != 0;
                }
                _case_value = mafllw.wpymoq.cmdinf(71);
            }
        }
    }
}
