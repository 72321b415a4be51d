/*
 * Reduces the value, chooses through an XOR-keyed state machine whether to forward, settle, or
 * settle with an XOR flag, and runs a hash-and-check loop unless forwarding was chosen. It
 * finishes by passing the value, text and context to tvelci.eslcbl. An early return inside the
 * second loop is the only way this method stops the chain. Neither text nor context is read here.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelch
{
    internal static void jcfqrp(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        // The modulo runs first, so the threshold comparison below works on the reduced value.
        value %= (UInt64)tvelid.vlqgvg(820);
        int state = tvelid.vlqgvg(5);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            state ^= tvelid.vlqgvg(1082);
            switch (state)
            {
                case 94:
                    state = 3;
                    break;
                case 95:
                    if (value >= (UInt64)tvelid.vlqgvg(643))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = tvelid.vlqgvg(1051);
                    break;
                case 96:
                    // This branch settles with neither flag set, so the value reaches the hash
                    // stage unaltered.
                    if (value % (UInt64)tvelid.vlqgvg(821) >= (UInt64)tvelid.vlqgvg(30))
                        settled = true;
                    else
                        state = 60;
                    break;
                case 97:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = tvelid.vlqgvg(5);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(822);
            // The remainder is fixed before the inner loop, and only the hash case reads it.
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(823);
            int inner = IronXL.WorkSheet.odpxkg(55);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(512);
                switch (inner)
                {
                    case -90:
                        if ((hash.ToString() + tvelic.vlqgvd(6506)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = -1;
                        break;
                    case -89:
                        inner = -15;
                        break;
                    case -88:
                        hash = remainder.ToString(tvelic.vlqgvd(6419)).GetHashCode();
                        inner = -16;
                        break;
                    case -87:
                        // Early return, so tvelci.eslcbl is not called for this input.
                        return;
                    default:
                        inner = IronXL.WorkSheet.odpxkg(55);
                        break;
                }
            }
        }
        tvelci.eslcbl(value, text, context);
    }
}
