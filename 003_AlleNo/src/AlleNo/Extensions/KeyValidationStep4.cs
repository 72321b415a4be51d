/*
 * This is the fourth validation link. It reduces the seed, and only when the result is below a
 * threshold does it optionally XOR the seed and run a nested dispatch on state and action. The
 * nested dispatch either returns a bool that becomes the overall result, or sets forward and falls
 * out. Any path that does not return calls KeyValidationStep5.Run with the current seed.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep4
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = null;
        // A negative looked-up divisor behaves as a value of at least 2^63. A zero one throws, and
        // Entry wraps the exception.
        seed %= (ulong)(long)gpqfnm.wbdrwz(980);
        if ((decimal)seed < new decimal(gpqfnm.wbdrwz(402)))
        {
            // The XOR is applied only when this remainder is below the looked-up bound, and the
            // change is visible to every later step.
            if (seed % (ulong)(long)gpqfnm.wbdrwz(660) < (ulong)(long)gpqfnm.wbdrwz(981))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(982);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(983);
            int action = gpqfnm.wbdrwz(748);
            int state = -7;
            bool forward = false;
            while (!forward)
            {
                state ^= gpqfnm.wbdrwz(1095);
                switch (state)
                {
                    case -140:
                        state = -6;
                        continue;
                    case -139:
                        // The action cases here are positive while the state cases are negative.
                        // Each side is matched after its own XOR, so the two ranges do not
                        // interact.
                        switch (action)
                        {
                            case 151:
                                // A null text concatenates as empty, so the test can run before
                                // the formatting case.
                                if (Enumerable.Count((text + gpqfnl.wbdrww(32235)).ToArray()) >= gpqfnm.wbdrwz(6))
                                {
                                    forward = true;
                                    continue;
                                }
                                action = 29;
                                break;
                            case 152:
                                action = 31;
                                break;
                            case 153:
                                text = remainder.ToString(gpqfnl.wbdrww(32222));
                                action = 16;
                                break;
                            case 154:
                                // This early exit bypasses Step5 to Step9 and the final check in
                                // gpqfke.swrsuf.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                state = IronXL.Range.ucnvql(119);
                                continue;
                        }
                        break;
                    case -138:
                        action = gpqfnm.wbdrwz(748);
                        state = -7;
                        continue;
                    case -137:
                        break;
                    default:
                        state = IronXL.Range.ucnvql(100);
                        continue;
                }
                // Only paths that break out of the inner switch reach this point. Every continue
                // skips it and the state reset.
                action ^= gpqfnm.wbdrwz(472);
                state = IronXL.Range.ucnvql(100);
            }
        }
        return KeyValidationStep5.Run(seed, licenseKey, product);
    }
}
