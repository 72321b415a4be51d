/*
 * This is the sixth validation link. It reduces the seed and, only below a looked-up threshold,
 * may XOR it and run a state and action loop. Its outer state cases are positive, starting from
 * the literal 0. A return case inside ends validation early. Otherwise the seed, possibly changed,
 * passes on to KeyValidationStep7.Run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep6
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = null;
        // A zero divisor throws DivideByZeroException, which KeyValidationEntry rethrows as a
        // LicensingException.
        seed %= (ulong)(long)gpqfnm.wbdrwz(989);
        if ((decimal)seed < new decimal(gpqfnm.wbdrwz(990)))
        {
            // This bound reuses lookup 977, which Step3 uses as its threshold.
            if (seed % (ulong)(long)gpqfnm.wbdrwz(991) < (ulong)(long)gpqfnm.wbdrwz(977))
            {
                // A negative int sign-extends before the XOR, which also flips the seed's upper 32
                // bits.
                seed ^= (ulong)gpqfnm.wbdrwz(992);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(993);
            int action = gpqfam.nvnvnj(111);
            int state = 0;
            bool forward = false;
            while (!forward)
            {
                state ^= gpqfnm.wbdrwz(1044);
                switch (state)
                {
                    case 142:
                        switch (action)
                        {
                            case -148:
                                // text is null until case -146 formats the remainder, and a null
                                // concatenates as empty.
                                if (Enumerable.Count((text + gpqfnl.wbdrww(32167)).ToArray()) >= gpqfnm.wbdrwz(6))
                                {
                                    forward = true;
                                    continue;
                                }
                                action = -31;
                                break;
                            case -147:
                                action = -29;
                                break;
                            case -146:
                                text = remainder.ToString(gpqfnl.wbdrww(32152));
                                action = -30;
                                break;
                            case -145:
                                // This exit returns a bool that ends the chain before Step7.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                state = 1;
                                continue;
                        }
                        break;
                    case 143:
                        state = 30;
                        continue;
                    case 144:
                        action = gpqfam.nvnvnj(111);
                        state = 0;
                        continue;
                    case 145:
                        // This case does nothing itself. It leads to the action XOR and state
                        // reset at the bottom of the loop.
                        break;
                    default:
                        state = gpqfnm.wbdrwz(74);
                        continue;
                }
                // Cases that use continue skip both this XOR and the reset.
                action ^= gpqfnm.wbdrwz(1095);
                state = gpqfnm.wbdrwz(74);
            }
        }
        return KeyValidationStep7.Run(seed, licenseKey, product);
    }
}
