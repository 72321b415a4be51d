/*
 * Passes the seed, string and context on to tvekyx.opnqcv or returns, depending on two XOR-decoded
 * switch loops. The seed is cut by a modulus. The first loop can forward it when it meets a bound,
 * or end, possibly flagging an extra XOR. The second loop formats the remainder, hashes it, and
 * forwards when text built from the hash is long enough; another of its cases returns.
 */
using System;

namespace AlleNo.Extensions;

internal static class tvekyw
{
    internal static void cdcoom(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // Every later comparison sees a seed below this modulus, and a zero modulus throws.
        seed %= (ulong)(long)tvelid.vlqgvg(447);
        bool mix = false;
        bool ready = false;
        int state = tvelid.vlqgvg(49);
        while (!ready)
        {
            // The fixed key means the same assigned value always leads to the same label.
            state ^= tvelid.vlqgvg(1081);
            switch (state)
            {
            case 85:
                if (seed % (ulong)(long)tvelid.vlqgvg(449) >= (ulong)(long)tvelid.vlqgvg(7))
                {
                    // This break leaves only the switch; the while test then ends the loop without
                    // mixing.
                    ready = true;
                    break;
                }
                state = 3;
                break;
            case 86:
                state = 13;
                break;
            case 87:
                if (seed >= (ulong)(long)tvelid.vlqgvg(448))
                {
                    tvekyx.opnqcv(seed, text, context);
                    return;
                }
                state = tvelid.vlqgvg(50);
                break;
            case 88:
                mix = true;
                ready = true;
                break;
            // An unmatched state reloads the initial value.
            default:
                state = tvelid.vlqgvg(49);
                break;
            }
        }
        // The cast sign-extends negative keys; for example, -3 becomes 18446744073709551613.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(450);
        }
        // The remainder drives only the hash; the seed itself is what gets forwarded.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(451);
        int innerState = tvekvf.hhxiko(63);
        // This loop ends only through a return.
        while (true)
        {
            innerState ^= tvelid.vlqgvg(1081);
            switch (innerState)
            {
            case -87:
                hash = remainder.ToString(tvelic.vlqgvd(230)).GetHashCode();
                innerState = -15;
                break;
            case -86:
                // Count over ToArray is the string length, which is 1 plus the suffix length while
                // hash is still 0.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(157))) >= tvelid.vlqgvg(6))
                {
                    tvekyx.opnqcv(seed, text, context);
                    return;
                }
                innerState = IronXL.RangeAddress.kusdaz(78);
                break;
            case -85:
                innerState = -16;
                break;
            case -84:
                return;
            default:
                innerState = tvekvf.hhxiko(63);
                break;
            }
        }
    }
}
