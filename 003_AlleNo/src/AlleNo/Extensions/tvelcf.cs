/*
 * Reduces a 64-bit value, passes it through two XOR-driven state machines, then hands the value,
 * text and context to tvelcg.bntdww. The first machine does one of three things: it forwards at
 * once, it settles, or it settles and flags the value for an XOR. The second machine runs only
 * when the first did not forward. It hashes a remainder and then either continues or returns
 * early, which ends the chain here. Text and context are only passed along.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcf
{
    internal static void shksoz(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        // Bounds value by the divisor from tvelid.vlqgvg before any test. For example, a divisor
        // of 10 would turn 37 into 7.
        value %= (UInt64)tvelid.vlqgvg(811);
        int state = tvekvf.hhxiko(63);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The case taken is state XORed with this key. Literals stored into state in the cases
            // are therefore pre-XOR values, not case labels.
            state ^= tvelid.vlqgvg(1080);
            switch (state)
            {
                case -87:
                    if (value % (UInt64)tvelid.vlqgvg(18) >= (UInt64)tvelid.vlqgvg(7))
                        settled = true;
                    else
                        state = IronXL.RangeAddress.kusdaz(83);
                    break;
                case -86:
                    state = -13;
                    break;
                case -85:
                    if (value >= (UInt64)tvelid.vlqgvg(812))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = -16;
                    break;
                case -84:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = tvekvf.hhxiko(63);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(813);
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(814);
            int inner = IronXL.RangeAddress.kusdaz(85);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(22);
                switch (inner)
                {
                    case -89:
                        inner = -1;
                        break;
                    case -88:
                        hash = remainder.ToString(tvelic.vlqgvd(6473)).GetHashCode();
                        inner = -15;
                        break;
                    case -87:
                        // Counts the characters of the hash text plus a suffix. If this case runs
                        // before the hash case, hash is still zero.
                        if ((hash.ToString() + tvelic.vlqgvd(6475)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = tvekvf.hhxiko(63);
                        break;
                    case -86:
                        // Returning here skips the call below, so no later link runs.
                        return;
                    default:
                        inner = IronXL.RangeAddress.kusdaz(85);
                        break;
                }
            }
        }
        tvelcg.bntdww(value, text, context);
    }
}
