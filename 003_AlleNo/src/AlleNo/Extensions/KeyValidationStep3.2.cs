/*
 * This is the third validation link. It reduces the seed and, only below a threshold, may flip it
 * with an XOR before running the state and action loop. In that loop, state is XORed each pass to
 * pick between resetting, handling action, or doing nothing, and action is XORed after each
 * handled step. A return case ends the chain early. Otherwise the seed passes to
 * KeyValidationStep4.Run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep3
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = null;
        // The same divisor conversion applies: a negative int gives a divisor of at least 2^63,
        // and zero throws DivideByZeroException.
        seed %= (ulong)(long)gpqfnm.wbdrwz(976);
        if ((decimal)seed < new decimal(gpqfnm.wbdrwz(977)))
        {
            // This compares the remainder against another looked-up bound. Only a smaller
            // remainder triggers the XOR below.
            if (seed % (ulong)(long)gpqfnm.wbdrwz(524) < (ulong)(long)gpqfnm.wbdrwz(562))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(978);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(979);
            // The action start value comes from gpqfnt.wbdryt, and case -149 of the outer switch
            // restores it together with state.
            int action = gpqfnt.wbdryt(136);
            int state = -4;
            bool forward = false;
            while (!forward)
            {
                state ^= gpqfnm.wbdrwz(1097);
                switch (state)
                {
                    case -151:
                        state = -7;
                        continue;
                    case -150:
                        switch (action)
                        {
                            case -151:
                                // The remainder is formatted with a looked-up format string, and
                                // the resulting text is what the length test measures.
                                text = remainder.ToString(gpqfnl.wbdrww(31756));
                                action = -19;
                                break;
                            case -150:
                                // Reaching the length threshold sets forward. The continue then
                                // leaves the loop without XORing action.
                                if (Enumerable.Count((text + gpqfnl.wbdrww(31758)).ToArray()) >= gpqfnm.wbdrwz(6))
                                {
                                    forward = true;
                                    continue;
                                }
                                action = gpqfaq.vtueku(147);
                                break;
                            case -149:
                                action = -20;
                                break;
                            case -148:
                                // Returning here yields this bool as the final validation result
                                // for the call.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                state = IronXL.Range.ucnvql(100);
                                continue;
                        }
                        break;
                    case -149:
                        action = gpqfnt.wbdryt(136);
                        state = -4;
                        continue;
                    case -148:
                        break;
                    default:
                        state = IronXL.WorkSheet.gvvdyv(102);
                        continue;
                }
                // Runs after a handled action or the plain break case, then resets state to its
                // looked-up start value.
                action ^= gpqfnm.wbdrwz(472);
                state = IronXL.WorkSheet.gvvdyv(102);
            }
        }
        return KeyValidationStep4.Run(seed, licenseKey, product);
    }
}
