/*
 * Bounds a value by a divisor and feeds it to two switch loops keyed by XOR. The first loop
 * forwards immediately, settles, or settles with a flag that XORs the value. The second loop runs
 * only without forwarding and either hands off or returns after a hash-based length test. On
 * hand-off, the value, text and context go to tvelcn.xcviof.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcm
{
    internal static void qffffw(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        // The divisor comes from tvelid.vlqgvg. For example, a divisor of 10 would reduce 37 to 7.
        value %= (UInt64)tvelid.vlqgvg(842);
        int state = tvelid.vlqgvg(0);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // Case labels are matched against state after this XOR, so assigned literals are
            // pre-XOR values.
            state ^= tvelid.vlqgvg(1081);
            switch (state)
            {
                case 90:
                    if (value % (UInt64)tvelid.vlqgvg(844) >= (UInt64)tvelid.vlqgvg(5))
                        settled = true;
                    else
                        state = 6;
                    break;
                case 91:
                    if (value >= (UInt64)tvelid.vlqgvg(843))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = 1;
                    break;
                case 92:
                    state = 7;
                    break;
                case 93:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = tvelid.vlqgvg(0);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(845);
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(846);
            int inner = tvelid.vlqgvg(39);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(45);
                switch (inner)
                {
                    case 92:
                        inner = 9;
                        break;
                    case 93:
                        // If the hash case has not yet run, hash is still zero when this length is
                        // counted.
                        if ((hash.ToString() + tvelic.vlqgvd(6605)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = 10;
                        break;
                    case 94:
                        hash = remainder.ToString(tvelic.vlqgvd(6645)).GetHashCode();
                        inner = tvelid.vlqgvg(19);
                        break;
                    case 95:
                        return;
                    default:
                        inner = tvelid.vlqgvg(39);
                        break;
                }
            }
        }
        // Reached only by forwarding or by passing the length check.
        tvelcn.xcviof(value, text, context);
    }
}
