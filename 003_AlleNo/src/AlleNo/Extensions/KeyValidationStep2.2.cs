/*
 * This is the second validation link, following the same pattern as Step1 with its own constants.
 * The seed is reduced. If the result is below a threshold, the seed may be XORed and a remainder
 * is formatted and measured inside a state and action loop. The loop can end the whole chain with
 * an early bool. Otherwise the seed, key and product go on to KeyValidationStep3.Run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep2
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = null;
        // A negative looked-up divisor sign-extends to a huge ulong. A zero divisor throws and is
        // wrapped by KeyValidationEntry.
        seed %= (ulong)(long)gpqfnm.wbdrwz(972);
        // A seed at or above this threshold skips the loop entirely and goes straight to Step3.
        if ((decimal)seed < new decimal(gpqfnm.wbdrwz(514)))
        {
            // The seed is XORed only when its remainder falls below a second looked-up bound, and
            // that change carries through the rest of the chain.
            if (seed % (ulong)(long)gpqfnm.wbdrwz(973) < (ulong)(long)gpqfnm.wbdrwz(23))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(974);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(975);
            int action = IronXL.Range.ucnvql(97);
            int state = -27;
            bool forward = false;
            while (!forward)
            {
                state ^= gpqfnm.wbdrwz(1093);
                switch (state)
                {
                    case -144:
                        // The inner switch acts on action only while state matches this case. A
                        // default hit here changes state and restarts the loop without XORing
                        // action.
                        switch (action)
                        {
                            case -146:
                                text = remainder.ToString(gpqfnl.wbdrww(31790));
                                action = -1;
                                break;
                            case -145:
                                // text may still be null here. Concatenation treats it as empty,
                                // so the count covers just the fragment.
                                if (Enumerable.Count((text + gpqfnl.wbdrww(31760)).ToArray()) >= gpqfnm.wbdrwz(6))
                                {
                                    forward = true;
                                    continue;
                                }
                                action = -31;
                                break;
                            case -144:
                                action = -32;
                                break;
                            case -143:
                                // This early return skips KeyValidationStep3 through Step9 and
                                // gpqfke.swrsuf.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                state = gpqfam.nvnvnj(118);
                                continue;
                        }
                        break;
                    case -143:
                        state = -25;
                        continue;
                    case -142:
                        action = IronXL.Range.ucnvql(97);
                        state = -27;
                        continue;
                    case -141:
                        break;
                    default:
                        state = IronXL.Range.ucnvql(114);
                        continue;
                }
                // Reached only after an inner or outer break. Cases that use continue bypass this
                // update.
                action ^= gpqfnm.wbdrwz(1097);
                state = IronXL.Range.ucnvql(114);
            }
        }
        return KeyValidationStep3.Run(seed, licenseKey, product);
    }
}
