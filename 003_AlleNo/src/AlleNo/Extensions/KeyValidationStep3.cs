/*
 * Last validation link, called by KeyValidationStep2. Its forwarding exits call gpqffn.hibtls with
 * the seed, key and product instead of another numbered link. The bound test, the optional XOR,
 * the nested switch loop and the null-text length check follow the two earlier links, but with
 * positive labels and different constants.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyValidationStep3
{
    internal static bool Run(ulong seed, string licenseKey, gpqflm product)
    {
        string text = default(string);
        seed %= (ulong)gpqfnm.wbdrwz(484);
        if (seed < new decimal(gpqfnm.wbdrwz(32)))
        {
            // The XOR is applied only when the remainder is below the threshold. Seeds at or above
            // it pass on changed only by the modulo.
            if (seed % (ulong)gpqfnm.wbdrwz(485) < (ulong)gpqfnm.wbdrwz(257))
            {
                seed ^= (ulong)gpqfnm.wbdrwz(486);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(487);
            int route = gpqfnm.wbdrwz(1084);
            int dispatch = 27;
            while (true)
            {
                dispatch ^= gpqfnm.wbdrwz(423);
                switch (dispatch)
                {
                    case 148:
                        // Only moves dispatch on and touches neither route nor text.
                        dispatch = 24;
                        continue;
                    case 149:
                        switch (route)
                        {
                            case 146:
                                // If the formatting case has not yet run, text is still null and
                                // only the suffix's length counts.
                                if ((text + gpqfnl.wbdrww(26035)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                                {
                                    return gpqffn.hibtls(seed, licenseKey, product);
                                }
                                route = gpqfnm.wbdrwz(1063);
                                break;
                            case 147:
                                route = 26;
                                break;
                            case 148:
                                text = remainder.ToString(gpqfnl.wbdrww(26022));
                                route = 27;
                                break;
                            case 149:
                                return gpqfnm.wbdrwz(0) != 0;
                            default:
                                // A route with no case leaves route as it is and sends dispatch to
                                // a looked-up value for another pass.
                                dispatch = gpqfnm.wbdrwz(50);
                                continue;
                        }
                        route ^= gpqfnm.wbdrwz(1098);
                        dispatch = gpqfnm.wbdrwz(524);
                        continue;
                    case 150:
                        route = gpqfnm.wbdrwz(1084);
                        dispatch = 27;
                        continue;
                    case 151:
                        route ^= gpqfnm.wbdrwz(1098);
                        dispatch = gpqfnm.wbdrwz(524);
                        continue;
                    default:
                        dispatch = gpqfnm.wbdrwz(524);
                        continue;
                }
            }
        }
        // Seeds at or above the bound reach gpqffn.hibtls directly and skip the loop.
        return gpqffn.hibtls(seed, licenseKey, product);
    }
}
