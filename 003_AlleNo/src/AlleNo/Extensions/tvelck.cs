/*
 * Runs a reduced value through a first XOR-keyed state machine, which forwards, settles, or
 * settles with an XOR flag. When it does not forward, a second machine hashes a remainder of the
 * value and then either lets it continue or returns. Continuing passes the value, text and context
 * to tvelcl.wibbcu, and text and context are only forwarded.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelck
{
    internal static void vnbxtp(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        // Reduces value first, so every threshold and remainder test below works on the bounded
        // value.
        value %= (UInt64)tvelid.vlqgvg(834);
        int state = tvekvf.hhxiko(60);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The case chosen is the stored state XORed with this key, so literals like -7 are
            // pre-XOR values.
            state ^= tvelid.vlqgvg(1081);
            switch (state)
            {
                case -94:
                    state = -7;
                    break;
                case -93:
                    if (value >= (UInt64)tvelid.vlqgvg(835))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = -1;
                    break;
                case -92:
                    if (value % (UInt64)tvelid.vlqgvg(836) >= (UInt64)tvelid.vlqgvg(39))
                        settled = true;
                    else
                        state = IronXL.WorkSheet.odpxkg(55);
                    break;
                case -91:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = tvekvf.hhxiko(60);
                    break;
            }
        }
        if (!forward)
        {
            // The flag set in the first loop decides whether value is XORed here, before its
            // remainder is taken.
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(393);
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(837);
            int inner = tvelid.vlqgvg(0);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(1082);
                switch (inner)
                {
                    case 92:
                        // The hash text and a suffix are turned into a character array and
                        // counted. If the hash case has not run yet, hash is still zero.
                        if ((hash.ToString() + tvelic.vlqgvd(6433)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = 2;
                        break;
                    case 93:
                        hash = remainder.ToString(tvelic.vlqgvd(6446)).GetHashCode();
                        inner = tvelid.vlqgvg(1);
                        break;
                    case 94:
                        inner = 3;
                        break;
                    case 95:
                        // Early return, so tvelcl.wibbcu and the methods it calls are not reached.
                        return;
                    default:
                        inner = tvelid.vlqgvg(0);
                        break;
                }
            }
        }
        tvelcl.wibbcu(value, text, context);
    }
}
