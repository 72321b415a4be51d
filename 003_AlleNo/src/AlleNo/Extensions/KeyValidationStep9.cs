/*
 * This is the last validation link. It reduces the seed and, below a threshold, may XOR it and run
 * the same kind of state and action loop as the earlier steps. A return inside the loop gives the
 * final answer directly. Otherwise the seed, key and product go to gpqfke.swrsuf, whose bool
 * becomes the result of KeyValidationEntry.Validate.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep9
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = null;
        // A negative looked-up divisor acts as at least 2^63 after conversion. A zero one throws,
        // and Entry wraps the exception.
        seed %= (ulong)(long)gpqfnm.wbdrwz(1002);
        if ((decimal)seed < new decimal(gpqfnm.wbdrwz(1003)))
        {
            // The XOR below is applied only when this remainder falls under the second looked-up
            // bound.
            if (seed % (ulong)(long)gpqfnm.wbdrwz(174) < (ulong)(long)gpqfnm.wbdrwz(485))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(1004);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(1005);
            int action = gpqfnm.wbdrwz(6);
            int state = gpqfnm.wbdrwz(1003);
            bool forward = false;
            while (!forward)
            {
                state ^= gpqfnm.wbdrwz(1091);
                switch (state)
                {
                    case 145:
                        action = gpqfnm.wbdrwz(6);
                        state = gpqfnm.wbdrwz(1003);
                        continue;
                    case 146:
                        switch (action)
                        {
                            case 147:
                                // This tests the character count of text plus a fragment. Meeting
                                // the count sets forward and leaves the loop.
                                if (Enumerable.Count((text + gpqfnl.wbdrww(32094)).ToArray()) >= gpqfnm.wbdrwz(6))
                                {
                                    forward = true;
                                    continue;
                                }
                                action = 0;
                                break;
                            case 148:
                                action = 2;
                                break;
                            case 149:
                                text = remainder.ToString(gpqfnl.wbdrww(32055));
                                action = gpqfnm.wbdrwz(8);
                                break;
                            case 150:
                                // Returning here skips gpqfke.swrsuf and gives this bool as the
                                // validation result.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                state = 30;
                                continue;
                        }
                        break;
                    case 147:
                        state = 28;
                        continue;
                    case 148:
                        break;
                    default:
                        state = gpqfnm.wbdrwz(1084);
                        continue;
                }
                // After a break, action is XORed and state reset. Paths that use continue bypass
                // both.
                action ^= gpqfnm.wbdrwz(1093);
                state = gpqfnm.wbdrwz(1084);
            }
        }
        // The final decision comes from gpqfke.swrsuf, which receives the seed after every
        // reduction and XOR made along the chain.
        return gpqfke.swrsuf(seed, licenseKey, product);
    }
}
