/*
 * Reduces a value, then lets an XOR-keyed switch loop choose to forward, settle, or settle with an
 * XOR flag. Unless forwarding was chosen, a second loop hashes a remainder and either continues or
 * returns early. When it continues, the value, text and context go to tvelcm.qffffw. This method
 * reads neither text nor context.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcl
{
    internal static void wibbcu(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        value %= (UInt64)tvelid.vlqgvg(838);
        int state = tvelid.vlqgvg(0);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // State is XORed with this key before each switch, and the default branch restores the
            // start value.
            state ^= tvelid.vlqgvg(1082);
            switch (state)
            {
                case 92:
                    // If this remainder passes, the value settles without forwarding or the XOR
                    // flag.
                    if (value % (UInt64)tvelid.vlqgvg(840) >= (UInt64)tvelid.vlqgvg(49))
                        settled = true;
                    else
                        state = 2;
                    break;
                case 93:
                    // A value at or above this threshold sets forward and skips the hash loop
                    // entirely.
                    if (value >= (UInt64)tvelid.vlqgvg(839))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = 1;
                    break;
                case 94:
                    state = tvelid.vlqgvg(6);
                    break;
                case 95:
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
                value ^= (UInt64)tvelid.vlqgvg(841);
            // The remainder uses a divisor from tvelid.vlqgvg, taken after the optional XOR.
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(739);
            int inner = IronXL.WorkSheet.odpxkg(49);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(38);
                switch (inner)
                {
                    case -91:
                        if ((hash.ToString() + tvelic.vlqgvd(6611)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = -12;
                        break;
                    case -90:
                        inner = IronXL.WorkSheet.odpxkg(56);
                        break;
                    case -89:
                        hash = remainder.ToString(tvelic.vlqgvd(6616)).GetHashCode();
                        inner = -7;
                        break;
                    case -88:
                        // Returns without forwarding, so the chain stops at this link.
                        return;
                    default:
                        inner = IronXL.WorkSheet.odpxkg(49);
                        break;
                }
            }
        }
        tvelcm.qffffw(value, text, context);
    }
}
