/*
 * Second validation link, called by KeyValidationStep1 and passing to KeyValidationStep3. Like the
 * first link, it bounds the seed and XORs it when its remainder is below a threshold. It then runs
 * nested outer and inner switches whose only exits are the two returns: one forwards to
 * KeyValidationStep3, the other returns whether a lookup is nonzero.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep2
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = default(string);
        seed %= (ulong)gpqfnm.wbdrwz(479);
        // Seeds not below this bound skip the loop and go straight to KeyValidationStep3 with
        // their reduced value.
        if (seed < new decimal(gpqfnm.wbdrwz(33)))
        {
            if (seed % (ulong)gpqfnm.wbdrwz(480) < (ulong)gpqfnm.wbdrwz(481))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(482);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(483);
            int route = gpqfnm.wbdrwz(748);
            int dispatch = -2;
            while (true)
            {
                dispatch ^= gpqfnm.wbdrwz(1091);
                switch (dispatch)
                {
                    case -146:
                        switch (route)
                        {
                            case 137:
                                text = remainder.ToString(gpqfnl.wbdrww(26069));
                                route = gpqfnm.wbdrwz(1084);
                                break;
                            case 138:
                                if ((text + gpqfnl.wbdrww(26071)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                                {
                                    return KeyValidationStep3.Run(seed, licenseKey, product);
                                }
                                route = 27;
                                break;
                            case 139:
                                route = 28;
                                break;
                            case 140:
                                // This result does not depend on the key or the seed. It is the
                                // lookup's value tested for nonzero.
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                dispatch = -1;
                                continue;
                        }
                        // After each inner case that breaks, route is XORed with a mask and
                        // dispatch is set to a looked-up value before the next pass.
                        route ^= gpqfnm.wbdrwz(766);
                        dispatch = gpqfaq.vtueku(141);
                        continue;
                    case -145:
                        dispatch = -32;
                        continue;
                    case -144:
                        route = gpqfnm.wbdrwz(748);
                        dispatch = -2;
                        continue;
                    case -143:
                        route ^= gpqfnm.wbdrwz(766);
                        dispatch = gpqfaq.vtueku(141);
                        continue;
                    default:
                        dispatch = gpqfaq.vtueku(141);
                        continue;
                }
            }
        }
        return KeyValidationStep3.Run(seed, licenseKey, product);
    }
}
