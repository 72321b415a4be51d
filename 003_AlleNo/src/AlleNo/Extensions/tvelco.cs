/*
 * Runs a reduced value through two XOR-keyed switch loops and then calls tvelcp.rhkrtt with the
 * value, text and context. The first loop chooses among forwarding, settling, and settling with an
 * XOR flag. The second loop, run only when not forwarding, hashes a remainder and either continues
 * or returns early. Text and context are only passed through.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelco
{
    internal static void wxdtfl(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        // Reducing first keeps the value below the divisor for the tests that follow.
        value %= (UInt64)tvelid.vlqgvg(852);
        int state = tvelid.vlqgvg(19);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // Each switch sees state XORed with this key, so literals such as 54 are pre-XOR
            // values.
            state ^= tvelid.vlqgvg(492);
            switch (state)
            {
                case 94:
                    // Passing this remainder test settles the value with neither flag set.
                    if (value % (UInt64)tvelid.vlqgvg(854) >= (UInt64)tvelid.vlqgvg(49))
                        settled = true;
                    else
                        state = 54;
                    break;
                case 95:
                    if (value >= (UInt64)tvelid.vlqgvg(853))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = tvelid.vlqgvg(40);
                    break;
                case 96:
                    state = 55;
                    break;
                case 97:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = tvelid.vlqgvg(19);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(855);
            // This remainder is the only input the hash case reads.
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(314);
            int inner = tvekvf.hhxiko(60);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(38);
                switch (inner)
                {
                    case -93:
                        if ((hash.ToString() + tvelic.vlqgvd(6632)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = -6;
                        break;
                    case -92:
                        hash = remainder.ToString(tvelic.vlqgvd(6545)).GetHashCode();
                        inner = IronXL.WorkSheet.odpxkg(51);
                        break;
                    case -91:
                        inner = -7;
                        break;
                    case -90:
                        // Early return, so tvelcp.rhkrtt is not called.
                        return;
                    default:
                        inner = tvekvf.hhxiko(60);
                        break;
                }
            }
        }
        tvelcp.rhkrtt(value, text, context);
    }
}
