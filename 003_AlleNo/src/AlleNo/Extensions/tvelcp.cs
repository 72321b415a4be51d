/*
 * Reduces a value by a divisor from tvelid.vlqgvg and sends it through a first XOR-keyed switch
 * loop, which forwards, settles, or settles with an XOR flag. When it does not forward, a second
 * loop hashes a remainder and then continues or returns early. Continuing passes the value, text
 * and context to tvelcq.ajvehu.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcp
{
    internal static void rhkrtt(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        value %= (UInt64)tvelid.vlqgvg(856);
        int state = tvekvf.hhxiko(59);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The key is XORed into state on each pass, and the default branch restores the start
            // value so the loop can try again.
            state ^= tvelid.vlqgvg(45);
            switch (state)
            {
                case -89:
                    state = -14;
                    break;
                case -88:
                    if (value % (UInt64)tvelid.vlqgvg(858) >= (UInt64)tvelid.vlqgvg(5))
                        settled = true;
                    else
                        state = -1;
                    break;
                case -87:
                    // At or above this threshold, forward is set and the hash loop is skipped.
                    if (value >= (UInt64)tvelid.vlqgvg(857))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = -3;
                    break;
                case -86:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = tvekvf.hhxiko(59);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(859);
            // When scramble was set, this remainder is taken from the XORed value.
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(860);
            int inner = IronXL.WorkSheet.odpxkg(56);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(1082);
                switch (inner)
                {
                    case -91:
                        inner = tvekvf.hhxiko(60);
                        break;
                    case -90:
                        // If the hash case has not run yet, hash is still zero for this length
                        // count.
                        if ((hash.ToString() + tvelic.vlqgvd(6555)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = -11;
                        break;
                    case -89:
                        hash = remainder.ToString(tvelic.vlqgvd(6528)).GetHashCode();
                        inner = -5;
                        break;
                    case -88:
                        // Returns early, so no later link in the chain runs.
                        return;
                    default:
                        inner = IronXL.WorkSheet.odpxkg(56);
                        break;
                }
            }
        }
        tvelcq.ajvehu(value, text, context);
    }
}
