/*
 * Bounds a value, then lets an XOR-keyed switch loop choose to forward, settle, or settle with an
 * XOR flag. Unless forwarding was chosen, a second loop hashes the remainder and either proceeds
 * or returns early. When it proceeds, the value, text and context go to tvelcs.xjfgds. Neither
 * text nor context is read in this method.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcr
{
    internal static void gykmwu(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        value %= (UInt64)tvelid.vlqgvg(866);
        int state = tvelid.vlqgvg(4);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // State is XORed with this key each pass, and the default branch resets it until some
            // branch sets settled.
            state ^= tvelid.vlqgvg(1081);
            switch (state)
            {
                case 93:
                    // Values at or above this threshold go straight to the call below.
                    if (value >= (UInt64)tvelid.vlqgvg(867))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = 5;
                    break;
                case 94:
                    if (value % (UInt64)tvelid.vlqgvg(868) >= (UInt64)tvelid.vlqgvg(49))
                        settled = true;
                    else
                        state = 59;
                    break;
                case 95:
                    state = tvelid.vlqgvg(7);
                    break;
                case 96:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = tvelid.vlqgvg(4);
                    break;
            }
        }
        if (!forward)
        {
            // The XOR runs only after the scramble branch and before the remainder is taken.
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(869);
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(756);
            int inner = tvelid.vlqgvg(8);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(1081);
                switch (inner)
                {
                    case 93:
                        // A zero hash is counted here if the hash case has not yet run.
                        if ((hash.ToString() + tvelic.vlqgvd(6567)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = tvelid.vlqgvg(929);
                        break;
                    case 94:
                        hash = remainder.ToString(tvelic.vlqgvd(6572)).GetHashCode();
                        inner = 6;
                        break;
                    case 95:
                        inner = 4;
                        break;
                    case 96:
                        // Returning here stops the chain before tvelcs.xjfgds.
                        return;
                    default:
                        inner = tvelid.vlqgvg(8);
                        break;
                }
            }
        }
        tvelcs.xjfgds(value, text, context);
    }
}
