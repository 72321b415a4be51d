/*
 * Reduces a value and runs it through two switch loops whose states are XORed with a key on every
 * pass. The first loop forwards directly, settles, or settles with an XOR flag. Only the
 * non-forward outcomes enter the second loop, which hashes a remainder and then either continues
 * or returns early. Continuing passes the value, text and context to tvelct.wpvnvc, and this
 * method leaves text and context untouched.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcs
{
    internal static void xjfgds(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        // A divisor of 10, for example, would turn 37 into 7 before any comparison.
        value %= (UInt64)tvelid.vlqgvg(870);
        int state = IronXL.WorkSheet.odpxkg(55);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The literals stored in the cases become case labels only after this XOR on the next
            // pass.
            state ^= tvelid.vlqgvg(1081);
            switch (state)
            {
                case -91:
                    if (value >= (UInt64)tvelid.vlqgvg(871))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = -3;
                    break;
                case -90:
                    // When this remainder test passes, the value settles without forwarding or the
                    // scramble flag.
                    if (value % (UInt64)tvelid.vlqgvg(474) >= (UInt64)tvelid.vlqgvg(6))
                        settled = true;
                    else
                        state = IronXL.WorkSheet.odpxkg(57);
                    break;
                case -89:
                    state = -4;
                    break;
                case -88:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = IronXL.WorkSheet.odpxkg(55);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(872);
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(873);
            int inner = IronXL.RangeAddress.kusdaz(78);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(38);
                switch (inner)
                {
                    case -86:
                        inner = -10;
                        break;
                    case -85:
                        // The remainder, formatted and hashed here, is the only thing the length
                        // check below looks at.
                        hash = remainder.ToString(tvelic.vlqgvd(6225)).GetHashCode();
                        inner = -16;
                        break;
                    case -84:
                        if ((hash.ToString() + tvelic.vlqgvd(6227)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                        break;
                    case -83:
                        // Returns early, so tvelct.wpvnvc is never called for this input.
                        return;
                    default:
                        inner = IronXL.RangeAddress.kusdaz(78);
                        break;
                }
            }
        }
        tvelct.wpvnvc(value, text, context);
    }
}
