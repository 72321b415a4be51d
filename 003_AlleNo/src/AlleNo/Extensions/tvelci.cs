/*
 * Takes a value, reduces it by a divisor from tvelid.vlqgvg, and steers it with two switch loops
 * whose states are XORed with a key on every pass. A value that meets the first threshold goes
 * straight to tvelcj.utiixp. Otherwise the value may be XORed, a remainder is hashed, and a length
 * test decides between continuing and returning. Text and context travel through unchanged.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelci
{
    internal static void eslcbl(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        value %= (UInt64)tvelid.vlqgvg(824);
        int state = tvelid.vlqgvg(48);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The state stored by a case is XORed with this key on the next pass, so assigned
            // literals are pre-XOR values rather than case labels.
            state ^= tvelid.vlqgvg(492);
            switch (state)
            {
                case 88:
                    if (value >= (UInt64)tvelid.vlqgvg(825))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = 14;
                    break;
                case 89:
                    // The value is settled without the scramble flag when this remainder test
                    // passes; otherwise the loop continues from a new state.
                    if (value % (UInt64)tvelid.vlqgvg(826) >= (UInt64)tvelid.vlqgvg(4))
                        settled = true;
                    else
                        state = 12;
                    break;
                case 90:
                    state = tvelid.vlqgvg(33);
                    break;
                case 91:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = tvelid.vlqgvg(48);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(827);
            // When the scramble flag was set, this remainder is taken from the XORed value.
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(828);
            int inner = tvekvf.hhxiko(58);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(38);
                switch (inner)
                {
                    case -93:
                        // If this length check runs before the hash case, hash is still zero at
                        // this point.
                        if ((hash.ToString() + tvelic.vlqgvd(6404)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = -6;
                        break;
                    case -92:
                        inner = -8;
                        break;
                    case -91:
                        hash = remainder.ToString(tvelic.vlqgvd(6413)).GetHashCode();
                        inner = -1;
                        break;
                    case -90:
                        return;
                    default:
                        inner = tvekvf.hhxiko(58);
                        break;
                }
            }
        }
        // Only reached when forwarding was chosen or the length check passed.
        tvelcj.utiixp(value, text, context);
    }
}
