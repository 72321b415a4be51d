/*
 * This is the first of nine validation links, each receiving the seed, key and product from the
 * one before. It reduces the seed. Only when the result is below a threshold does it possibly XOR
 * the seed and run a two-level loop over state and action. That loop either returns a bool at
 * once, ending the chain, or sets forward. Otherwise control reaches KeyValidationStep2.Run. Step9
 * finishes by returning gpqfke.swrsuf's result.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep1
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = null;
        // The divisor passes through long to ulong, so a negative value acts as a number of at
        // least 2^63. A zero divisor throws, and KeyValidationEntry wraps the exception in a
        // LicensingException.
        seed %= (ulong)(long)gpqfnm.wbdrwz(968);
        // Both operands are converted to decimal, which holds every ulong and int exactly, so the
        // comparison is exact.
        if ((decimal)seed < new decimal(gpqfnm.wbdrwz(969)))
        {
            if (seed % (ulong)(long)gpqfnm.wbdrwz(481) < (ulong)(long)gpqfnm.wbdrwz(7))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(970);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(971);
            int action = IronXL.WorkSheet.gvvdyv(107);
            int state = -6;
            bool forward = false;
            // A continue inside the inner switch restarts this while loop and skips the action XOR
            // at the bottom. A break leaves both switches, so the XOR and the state reset run.
            while (!forward)
            {
                state ^= gpqfnm.wbdrwz(1093);
                switch (state)
                {
                    case -151:
                        state = -1;
                        continue;
                    case -150:
                        action = IronXL.WorkSheet.gvvdyv(107);
                        state = -6;
                        continue;
                    case -149:
                        switch (action)
                        {
                            case -147:
                                // text stays null until this case runs. A null is concatenated as
                                // an empty string, so the later length test still works before it.
                                text = remainder.ToString(gpqfnl.wbdrww(31817));
                                action = -1;
                                break;
                            case -146:
                                action = IronXL.Range.ucnvql(97);
                                break;
                            case -145:
                                // This counts characters of text plus a fragment. Meeting the
                                // threshold sets forward, and the continue then ends the loop.
                                if (Enumerable.Count((text + gpqfnl.wbdrww(31794)).ToArray()) >= gpqfnm.wbdrwz(6))
                                {
                                    forward = true;
                                    continue;
                                }
                                action = -32;
                                break;
                            case -144:
                                // Returning here ends validation with this bool. Step2 to Step9
                                // and gpqfke.swrsuf are not reached.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                state = -4;
                                continue;
                        }
                        break;
                    case -148:
                        break;
                    default:
                        state = IronXL.WorkSheet.gvvdyv(107);
                        continue;
                }
                // Every pass that breaks out of the inner switch XORs action and reloads the start
                // state, so the next pass dispatches on the new action.
                action ^= gpqfnm.wbdrwz(1097);
                state = IronXL.WorkSheet.gvvdyv(107);
            }
        }
        return KeyValidationStep2.Run(seed, licenseKey, product);
    }
}
