/*
 * This is the seventh validation link, with the same reduce, compare, optional XOR and nested loop
 * shape as the others. The nested loop dispatches on state first, then on action, and can return a
 * bool that ends validation. When it sets forward instead, or the seed is not below the threshold,
 * control continues to KeyValidationStep8.Run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep7
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = null;
        // A negative looked-up divisor becomes at least 2^63 after conversion, and a zero divisor
        // throws.
        seed %= (ulong)(long)gpqfnm.wbdrwz(994);
        if ((decimal)seed < new decimal(gpqfnm.wbdrwz(51)))
        {
            // The seed is XORed only when its remainder is under this bound, and the result flows
            // into Step8.
            if (seed % (ulong)(long)gpqfnm.wbdrwz(995) < (ulong)(long)gpqfnm.wbdrwz(815))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(996);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(997);
            int action = IronXL.Range.ucnvql(100);
            int state = gpqfnm.wbdrwz(748);
            bool forward = false;
            while (!forward)
            {
                state ^= gpqfnm.wbdrwz(1095);
                switch (state)
                {
                    case 141:
                        switch (action)
                        {
                            case -141:
                                // This counts the characters of text plus a fragment. forward is
                                // set once the looked-up count is reached.
                                if (Enumerable.Count((text + gpqfnl.wbdrww(32131)).ToArray()) >= gpqfnm.wbdrwz(6))
                                {
                                    forward = true;
                                    continue;
                                }
                                action = -7;
                                break;
                            case -140:
                                // The format string is looked up, so the length measured above
                                // depends on it.
                                text = remainder.ToString(gpqfnl.wbdrww(32118));
                                action = -4;
                                break;
                            case -139:
                                action = IronXL.WorkSheet.gvvdyv(102);
                                break;
                            case -138:
                                // Returning here makes this bool the validation result, and Step8,
                                // Step9 and gpqfke.swrsuf do not run.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                state = 0;
                                continue;
                        }
                        break;
                    case 142:
                        action = IronXL.Range.ucnvql(100);
                        state = gpqfnm.wbdrwz(748);
                        continue;
                    case 143:
                        state = 1;
                        continue;
                    case 144:
                        break;
                    default:
                        state = gpqfnm.wbdrwz(6);
                        continue;
                }
                // Runs only after a break out of the inner switch. It moves action on and resets
                // state.
                action ^= gpqfnm.wbdrwz(1091);
                state = gpqfnm.wbdrwz(6);
            }
        }
        return KeyValidationStep8.Run(seed, licenseKey, product);
    }
}
