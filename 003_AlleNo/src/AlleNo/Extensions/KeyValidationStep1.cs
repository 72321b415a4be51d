/*
 * First of three validation links started by KeyValidator.Validate. Unlike the KeyCheckStep links,
 * they return a bool. The seed is reduced by a looked-up modulo. Seeds at or above a bound go
 * straight to KeyValidationStep2. Others may be XORed and then enter a two-level dispatch loop
 * that either hands on to KeyValidationStep2 or returns a result of its own. The loop has no
 * break, so it ends only through a return.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep1
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = default(string);
        seed %= (ulong)gpqfnm.wbdrwz(474);
        // The ulong seed converts exactly to decimal for this comparison.
        if (seed < new decimal(gpqfnm.wbdrwz(475)))
        {
            if (seed % (ulong)gpqfnm.wbdrwz(48) < (ulong)gpqfnm.wbdrwz(476))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(477);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(478);
            int route = IronXL.Range.ucnvql(114);
            int dispatch = -2;
            // The outer dispatch chooses between running the inner route switch, XORing route and
            // restarting. An inner route value with no case sets dispatch to -1 and goes round
            // again.
            while (true)
            {
                dispatch ^= gpqfnm.wbdrwz(890);
                switch (dispatch)
                {
                    case -144:
                        switch (route)
                        {
                            case -142:
                                text = remainder.ToString(gpqfnl.wbdrww(26105));
                                route = -32;
                                break;
                            case -141:
                                route = -25;
                                break;
                            case -140:
                                // text is null until the formatting case runs. Concatenating null
                                // gives just the suffix, so in that case only the suffix's length
                                // is compared.
                                if ((text + gpqfnl.wbdrww(26107)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                                {
                                    return KeyValidationStep2.Run(seed, licenseKey, product);
                                }
                                route = gpqfaq.vtueku(141);
                                break;
                            case -139:
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                dispatch = -1;
                                continue;
                        }
                        route ^= gpqfnm.wbdrwz(1099);
                        dispatch = IronXL.WorkSheet.gvvdyv(107);
                        continue;
                    case -143:
                        dispatch = -4;
                        continue;
                    case -142:
                        route = IronXL.Range.ucnvql(114);
                        dispatch = -2;
                        continue;
                    case -141:
                        route ^= gpqfnm.wbdrwz(1099);
                        dispatch = IronXL.WorkSheet.gvvdyv(107);
                        continue;
                    default:
                        dispatch = IronXL.WorkSheet.gvvdyv(107);
                        continue;
                }
            }
        }
        return KeyValidationStep2.Run(seed, licenseKey, product);
    }
}
