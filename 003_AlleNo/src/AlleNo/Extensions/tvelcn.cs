/*
 * Reduces the value, then uses an XOR-keyed state machine to decide whether to forward to
 * tvelco.wxdtfl at once, settle, or settle with an XOR flag. Without forwarding, a second machine
 * hashes a formatted remainder and checks the length of its text. That check either allows the
 * call to tvelco.wxdtfl or leads to an early return. Text and context are handed on untouched.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcn
{
    internal static void xcviof(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        value %= (UInt64)tvelid.vlqgvg(847);
        int state = IronXL.WorkSheet.odpxkg(51);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The XOR key is applied each pass, and the default branch resets state to its start
            // value until some branch sets settled.
            state ^= tvelid.vlqgvg(27);
            switch (state)
            {
                case -91:
                    // A value at or above this threshold forwards directly and avoids the hash
                    // stage.
                    if (value >= (UInt64)tvelid.vlqgvg(848))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = tvekvf.hhxiko(69);
                    break;
                case -90:
                    state = -4;
                    break;
                case -89:
                    if (value % (UInt64)tvelid.vlqgvg(849) >= (UInt64)tvelid.vlqgvg(19))
                        settled = true;
                    else
                        state = -14;
                    break;
                case -88:
                    scramble = true;
                    settled = true;
                    break;
                default:
                    state = IronXL.WorkSheet.odpxkg(51);
                    break;
            }
        }
        if (!forward)
        {
            if (scramble)
                value ^= (UInt64)tvelid.vlqgvg(850);
            // When the scramble flag is set, the remainder is taken from the XORed value.
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(851);
            int inner = tvekvf.hhxiko(59);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(512);
                switch (inner)
                {
                    case -86:
                        // The hash is taken from the remainder formatted with a string from
                        // tvelic.vlqgvd.
                        hash = remainder.ToString(tvelic.vlqgvd(6654)).GetHashCode();
                        inner = IronXL.WorkSheet.odpxkg(56);
                        break;
                    case -85:
                        inner = -3;
                        break;
                    case -84:
                        if ((hash.ToString() + tvelic.vlqgvd(6648)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = -5;
                        break;
                    case -83:
                        // Returning ends the chain here without calling tvelco.wxdtfl.
                        return;
                    default:
                        inner = tvekvf.hhxiko(59);
                        break;
                }
            }
        }
        tvelco.wxdtfl(value, text, context);
    }
}
