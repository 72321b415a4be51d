/*
 * Turns the int argument into a double by running a loop over the Step stages. Each pass runs one
 * stage, which picks the next stage before it breaks. Helper methods on hkochf, hkocwy and hkoagw
 * supply the values that decide those moves. The result comes from hkocwy.eudxrp, from the number
 * held in valueBits, or from those bits read as a double. Finish may then divide it before
 * returning. All state is local to the call.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class hkobuc
    {
        /// <summary>
        /// Stages of the loop in lnkglz; step holds the current stage.
        /// </summary>
        private enum Step
        {
            Start,
            Mix,
            Rekey,
            Scramble,
            Select,
            Advance,
            Resume,
            Dispatch,
            Finish
        }

        public static double lnkglz(int sxf)
        {
            double result = default;
            // Widening to long keeps the sign of sxf and gives the 64 bits that the left shift and
            // Int64BitsToDouble need.
            long valueBits = sxf;
            int state = 0;
            int selector = 0;
            int key = 0;
            Step step = Step.Start;
            // The loop has no exit condition; its only return is in Finish.
            while (true)
            {
                switch (step)
                {
                case Step.Start:
                    state = hkochf.slgehi(35);
                    selector = 12;
                    step = Step.Mix;
                    break;
                case Step.Mix:
                    selector ^= hkocwy.eudxrm(151);
                    step = Step.Rekey;
                    break;
                case Step.Rekey:
                    key = hkoagw.tmgkuv(29);
                    step = Step.Scramble;
                    break;
                case Step.Scramble:
                {
                    // The key is mixed with a helper value, then offset by 89, so only a mixed key
                    // of -89 to -86 picks a named stage; for example, -89 gives branch 0 and goes
                    // to Select.
                    int mixed = key ^ hkocwy.eudxrm(145);
                    key = mixed;
                    int branch = key + 89;
                    switch (branch)
                    {
                    case 0:
                        step = Step.Select;
                        break;
                    case 1:
                        step = Step.Resume;
                        break;
                    case 2:
                        // Rerunning Scramble with this fixed key makes the next branch depend only
                        // on -6 and the helper value.
                        key = -6;
                        step = Step.Scramble;
                        break;
                    case 3:
                        step = Step.Mix;
                        break;
                    default:
                        step = Step.Rekey;
                        break;
                    }
                    break;
                }
                case Step.Select:
                {
                    // The route is the selector minus 85, so only selectors 85 to 88 are routed;
                    // for example, 87 gives route 2 and goes to Dispatch.
                    int route = selector - 85;
                    switch (route)
                    {
                    case 0:
                        selector = hkocwy.eudxrm(0);
                        step = Step.Mix;
                        break;
                    case 1:
                        step = Step.Start;
                        break;
                    case 2:
                        step = Step.Dispatch;
                        break;
                    case 3:
                        step = Step.Advance;
                        break;
                    default:
                        key = -5;
                        step = Step.Scramble;
                        break;
                    }
                    break;
                }
                case Step.Advance:
                    state ^= hkocwy.eudxrm(197);
                    step = Step.Resume;
                    break;
                case Step.Resume:
                    selector = hkocwy.eudxrm(4);
                    key = hkochf.slgehi(44);
                    step = Step.Scramble;
                    break;
                case Step.Dispatch:
                    // Only states -89 to -84 are handled here; any other state sets selector to 2
                    // and goes back through Mix.
                    switch (state)
                    {
                    case -89:
                        result = hkocwy.eudxrp(0);
                        state = -14;
                        step = Step.Advance;
                        break;
                    case -88:
                        // If sxf lacks any bit of this mask, the shifted long is read as the raw
                        // bit pattern of a double, not converted as a number, and the method
                        // finishes at once.
                        if ((sxf & hkocwy.eudxrm(3)) != hkocwy.eudxrm(3))
                        {
                            result = BitConverter.Int64BitsToDouble(valueBits << hkocwy.eudxrm(91));
                            step = Step.Finish;
                            break;
                        }
                        state = -16;
                        step = Step.Advance;
                        break;
                    case -87:
                        state = -13;
                        step = Step.Advance;
                        break;
                    case -86:
                        // This is a numeric conversion, so an sxf of 5 gives 5.0.
                        result = valueBits;
                        state = hkoagw.tmgkuv(32);
                        step = Step.Advance;
                        break;
                    case -85:
                        // Shifting the long to the right keeps the sign, so a negative sxf stays
                        // negative.
                        valueBits >>= hkocwy.eudxrm(3);
                        state = -3;
                        step = Step.Advance;
                        break;
                    case -84:
                        step = Step.Finish;
                        break;
                    default:
                        selector = 2;
                        step = Step.Mix;
                        break;
                    }
                    break;
                case Step.Finish:
                    // The division happens only when sxf has every bit of this mask set, whichever
                    // stage set the result.
                    if ((sxf & hkocwy.eudxrm(0)) == hkocwy.eudxrm(0))
                    {
                        result /= hkocwy.eudxrp(7);
                    }
                    return result;
                }
            }
        }
    }
}
