/*
 * Follows the same two-stage pattern as the other links. The value is reduced, and a first
 * XOR-keyed state machine decides to forward directly, to settle unchanged, or to settle with an
 * XOR applied. A second machine then hashes the remainder and either continues or returns. When it
 * continues, the value, text and context go to tvelch.jcfqrp, and text and context are never read
 * in this method.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcg
{
    internal static void bntdww(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        value %= (UInt64)tvelid.vlqgvg(815);
        int state = IronXL.WorkSheet.odpxkg(49);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The switch sees state XOR the key. The default branch restores the start value, and
            // the loop tries again until a branch sets settled.
            state ^= tvelid.vlqgvg(492);
            switch (state)
            {
                case -85:
                    state = tvekvf.hhxiko(59);
                    break;
                case -84:
                    // A value at or above this threshold skips the whole hash stage and goes
                    // straight to the next call.
                    if (value >= (UInt64)tvelid.vlqgvg(816))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = -6;
                    break;
                case -83:
                    if (value % (UInt64)tvelid.vlqgvg(817) >= (UInt64)tvelid.vlqgvg(40))
                        settled = true;
                    else
                        state = -7;
                    break;
                case -82:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = IronXL.WorkSheet.odpxkg(49);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(818);
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(819);
            int inner = tvelid.vlqgvg(8);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(37);
                switch (inner)
                {
                    case 90:
                        inner = 4;
                        break;
                    case 91:
                        hash = remainder.ToString(tvelic.vlqgvd(6520)).GetHashCode();
                        inner = tvelid.vlqgvg(5);
                        break;
                    case 92:
                        if ((hash.ToString() + tvelic.vlqgvd(6522)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = 3;
                        break;
                    case 93:
                        return;
                    default:
                        inner = tvelid.vlqgvg(8);
                        break;
                }
            }
        }
        tvelch.jcfqrp(value, text, context);
    }
}
