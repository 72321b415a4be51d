/*
 * Reduces a value and passes it through an XOR-keyed state machine that forwards at once, settles,
 * or settles with an XOR flag. When it does not forward, a second machine hashes a remainder and
 * checks the length of the hash text, then either continues or returns early. Continuing hands the
 * value, text and context to tvelcu.yhtwui, and text and context are only forwarded.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelct
{
    internal static void wpvnvc(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        // The modulo bounds value before the remainder and threshold tests below.
        value %= (UInt64)tvelid.vlqgvg(874);
        int state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The case taken is state XORed with this key, and the default branch restores the
            // start value.
            state ^= tvelid.vlqgvg(1081);
            switch (state)
            {
                case -88:
                    if (value % (UInt64)tvelid.vlqgvg(876) >= (UInt64)tvelid.vlqgvg(19))
                        settled = true;
                    else
                        state = -16;
                    break;
                case -87:
                    state = tvekvf.hhxiko(63);
                    break;
                case -86:
                    // Meeting this threshold sets forward and bypasses the XOR and hash steps.
                    if (value >= (UInt64)tvelid.vlqgvg(875))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = -13;
                    break;
                case -85:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(877);
            // When the scramble flag was set, this remainder reflects the XORed value.
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(214);
            int inner = tvekvf.hhxiko(69);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(27);
                switch (inner)
                {
                    case -91:
                        inner = -1;
                        break;
                    case -90:
                        // If this case runs before the hash case, hash is still zero.
                        if ((hash.ToString() + tvelic.vlqgvd(6499)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = tvekvf.hhxiko(63);
                        break;
                    case -89:
                        hash = remainder.ToString(tvelic.vlqgvd(6504)).GetHashCode();
                        inner = -4;
                        break;
                    case -88:
                        // Early return, so the chain stops before tvelcu.yhtwui.
                        return;
                    default:
                        inner = tvekvf.hhxiko(69);
                        break;
                }
            }
        }
        tvelcu.yhtwui(value, text, context);
    }
}
