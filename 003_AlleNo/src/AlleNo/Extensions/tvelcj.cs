/*
 * Reduces a value and runs it through two XOR-keyed switch loops before calling tvelck.vnbxtp with
 * the value, text and context. The first loop ends in one of three outcomes: forward directly,
 * settle, or settle with an XOR flag. Only the non-forward outcomes enter the second loop, which
 * hashes a remainder and then either continues or returns early.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcj
{
    internal static void utiixp(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        value %= (UInt64)tvelid.vlqgvg(829);
        int state = tvelid.vlqgvg(50);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The key is XORed into state on every pass. The default branch resets state to its
            // start value, and the loop repeats until settled is set.
            state ^= tvelid.vlqgvg(1080);
            switch (state)
            {
                case 85:
                    state = 12;
                    break;
                case 86:
                    if (value % (UInt64)tvelid.vlqgvg(831) >= (UInt64)tvelid.vlqgvg(39))
                        settled = true;
                    else
                        state = 1;
                    break;
                case 87:
                    // Meeting this threshold sets both flags, which leaves the loop and bypasses
                    // the hash stage.
                    if (value >= (UInt64)tvelid.vlqgvg(830))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = tvelid.vlqgvg(48);
                    break;
                case 88:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = tvelid.vlqgvg(50);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(832);
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(833);
            int inner = tvelid.vlqgvg(8);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(1081);
                switch (inner)
                {
                    case 93:
                        if ((hash.ToString() + tvelic.vlqgvd(6455)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = 59;
                        break;
                    case 94:
                        // The remainder is formatted with a string from tvelic.vlqgvd, and hashed;
                        // the hash is read by the length check.
                        hash = remainder.ToString(tvelic.vlqgvd(6460)).GetHashCode();
                        inner = 6;
                        break;
                    case 95:
                        inner = tvelid.vlqgvg(7);
                        break;
                    case 96:
                        // Returning here ends the chain, and tvelck.vnbxtp is not called.
                        return;
                    default:
                        inner = tvelid.vlqgvg(8);
                        break;
                }
            }
        }
        tvelck.vnbxtp(value, text, context);
    }
}
