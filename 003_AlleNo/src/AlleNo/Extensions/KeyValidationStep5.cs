/*
 * This is the fifth validation link. The seed is reduced, and when it is below a threshold it may
 * be XORed before a loop over state and action formats a remainder and measures a string. The loop
 * returns a bool directly, ending the chain, or sets forward. Otherwise KeyValidationStep5 hands
 * the seed to KeyValidationStep6.Run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep5
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = null;
        // The divisor is converted int to long to ulong. A negative value therefore leaves smaller
        // seeds unchanged, and zero throws.
        seed %= (ulong)(long)gpqfnm.wbdrwz(984);
        // A seed at or above this threshold skips the XOR and the loop and goes directly to Step6.
        if ((decimal)seed < new decimal(gpqfnm.wbdrwz(40)))
        {
            if (seed % (ulong)(long)gpqfnm.wbdrwz(985) < (ulong)(long)gpqfnm.wbdrwz(986))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(987);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(988);
            int action = gpqfnm.wbdrwz(7);
            int state = -4;
            bool forward = false;
            while (!forward)
            {
                state ^= gpqfnm.wbdrwz(1092);
                switch (state)
                {
                    case -141:
                        state = -7;
                        continue;
                    case -140:
                        switch (action)
                        {
                            case 149:
                                text = remainder.ToString(gpqfnl.wbdrww(32201));
                                // The next action is looked up rather than fixed, then XORed at
                                // the bottom of the loop before the next dispatch.
                                action = gpqfnm.wbdrwz(23);
                                break;
                            case 150:
                                // The length of text plus a fragment must reach a looked-up count.
                                // Reaching it sets forward and leaves the loop.
                                if (Enumerable.Count((text + gpqfnl.wbdrww(32203)).ToArray()) >= gpqfnm.wbdrwz(6))
                                {
                                    forward = true;
                                    continue;
                                }
                                action = 9;
                                break;
                            case 151:
                                action = 6;
                                break;
                            case 152:
                                // Returning here makes this bool the result of
                                // KeyValidationEntry.Validate.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                // An unmatched action moves state and restarts the loop without
                                // changing action.
                                state = -1;
                                continue;
                        }
                        break;
                    case -139:
                        action = gpqfnm.wbdrwz(7);
                        state = -4;
                        continue;
                    case -138:
                        break;
                    default:
                        state = IronXL.Range.ucnvql(97);
                        continue;
                }
                action ^= gpqfnm.wbdrwz(1044);
                state = IronXL.Range.ucnvql(97);
            }
        }
        return KeyValidationStep6.Run(seed, licenseKey, product);
    }
}
