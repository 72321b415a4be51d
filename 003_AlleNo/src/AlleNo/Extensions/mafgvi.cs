/*
 * Runs the second stage of the Product-based chain. It reduces the number with its own modulus,
 * runs a state machine that may XOR it, and then either returns a fixed boolean or forwards the
 * number, Key and Product to mafgvj.Loop. Like the other stages, its path depends on values
 * returned by maflmq.lhgaqa and mafllw.wpymoq.cmdinf rather than on Key or Product, which are only
 * passed along.
 */
using System;
using System.Linq;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvi
    {
        internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            Message = null;
            int _hash = 0;
            // After this step the number is always smaller than the divisor, whatever value came
            // in from mafgvh.
            pointless_number = pointless_number % (ulong)maflmq.lhgaqa(3885);
            int _step_value = maflmq.lhgaqa(21);
            while (true)
            {
                _step_value = _step_value ^ maflmq.lhgaqa(983);
                // Here the switch subtracts 150 from the XORed state, so only XORed values from
                // 150 to 153 reach a real case. Anything else resets the state.
                switch (_step_value - 150)
                {
                case 0:
                    if (pointless_number % (ulong)maflmq.lhgaqa(3187) < (ulong)maflmq.lhgaqa(5))
                    {
                        _step_value = maflmq.lhgaqa(6);
                        continue;
                    }
                    break;
                case 1:
                    if (pointless_number >= (ulong)maflmq.lhgaqa(3886))
                    {
                        return mafgvj.Loop(pointless_number, Key, Product, out Message);
                    }
                    _step_value = 12;
                    continue;
                case 2:
                    _step_value = 2;
                    continue;
                case 3:
                    pointless_number = pointless_number ^ (ulong)maflmq.lhgaqa(3887);
                    break;
                // Resetting to the starting value lets the loop retry the same sequence instead of
                // leaving it.
                default:
                    _step_value = maflmq.lhgaqa(21);
                    continue;
                }
                break;
            }
            ulong _result = pointless_number % (ulong)maflmq.lhgaqa(3695);
            int _case_value = mafllw.wpymoq.cmdinf(70);
            while (true)
            {
                // The second machine switches on the XORed state itself, with no offset. Cases
                // -154 to -150 are the only ones handled.
                _case_value = _case_value ^ maflmq.lhgaqa(985);
                switch (_case_value)
                {
                case -154:
                    _case_value = -5;
                    continue;
                case -153:
                    // String hash codes are not guaranteed to be stable across processes, so _hash
                    // can differ between runs. Only its printed length is used afterwards.
                    _hash = _result.ToString(maflmp.lhgapx(520140)).GetHashCode();
                    _case_value = -11;
                    continue;
                case -152:
                    if ((_hash.ToString() + maflmp.lhgapx(520142)).ToCharArray().Count() < maflmq.lhgaqa(6))
                    {
                        _case_value = -12;
                        continue;
                    }
                    return mafgvj.Loop(pointless_number, Key, Product, out Message);
                case -151:
                    // This is the only place in this stage that sets Message. It formats the
                    // current number into a string obtained from maflmp.lhgapx.
                    Message = string.Format(maflmp.lhgapx(520133), pointless_number);
                    _case_value = mafllw.wpymoq.cmdinf(66);
                    continue;
                case -150:
                    return maflmq.lhgaqa(1) != 0;
                }
                _case_value = mafllw.wpymoq.cmdinf(70);
            }
        }
    }
}
