/*
 * This is the eighth validation link. It reduces the seed and, when the result is below a
 * threshold, possibly XORs it and runs a state and action loop. That loop formats a remainder into
 * text, tests the length of text plus a fragment, and either returns a bool or sets forward.
 * Without a return, control moves to KeyValidationStep9.Run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep8
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = null;
        // The divisor conversion means a negative value leaves smaller seeds untouched and zero
        // throws DivideByZeroException.
        seed %= (ulong)(long)gpqfnm.wbdrwz(998);
        if ((decimal)seed < new decimal(gpqfnm.wbdrwz(999)))
        {
            // This compares the remainder modulo lookup 45 with lookup 44. Only a smaller
            // remainder leads to the XOR.
            if (seed % (ulong)(long)gpqfnm.wbdrwz(45) < (ulong)(long)gpqfnm.wbdrwz(44))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(1000);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(1001);
            int action = gpqfnm.wbdrwz(1);
            int state = 3;
            bool forward = false;
            while (!forward)
            {
                state ^= gpqfnm.wbdrwz(1095);
                switch (state)
                {
                    case 138:
                        // Case 138 restores both the start action and the start state, so the
                        // dispatch begins again from scratch.
                        action = gpqfnm.wbdrwz(1);
                        state = 3;
                        continue;
                    case 139:
                        state = 5;
                        continue;
                    case 140:
                        switch (action)
                        {
                            case 135:
                                action = gpqfnm.wbdrwz(33);
                                break;
                            case 136:
                                // A null text counts as empty here. Reaching the count sets
                                // forward and exits the loop.
                                if (Enumerable.Count((text + gpqfnl.wbdrww(32097)).ToArray()) >= gpqfnm.wbdrwz(6))
                                {
                                    forward = true;
                                    continue;
                                }
                                action = 2;
                                break;
                            case 137:
                                text = remainder.ToString(gpqfnl.wbdrww(32090));
                                action = 0;
                                break;
                            case 138:
                                // This early return ends validation with this bool before Step9.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                state = gpqfnm.wbdrwz(7);
                                continue;
                        }
                        break;
                    case 141:
                        break;
                    default:
                        state = gpqfnm.wbdrwz(5);
                        continue;
                }
                // A continue in any case skips this update, so only breaks change action here.
                action ^= gpqfnm.wbdrwz(1089);
                state = gpqfnm.wbdrwz(5);
            }
        }
        return KeyValidationStep9.Run(seed, licenseKey, product);
    }
}
