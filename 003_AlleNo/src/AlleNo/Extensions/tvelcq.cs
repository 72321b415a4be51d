/*
 * Reduces a value and runs two XOR-driven state machines before calling tvelcr.gykmwu. The first
 * machine forwards immediately, settles, or settles with an XOR flag. The second machine, entered
 * only without forwarding, hashes a remainder and uses the length of the hash text to choose
 * between continuing and returning early. Text and context are carried through unread.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions;

internal static class tvelcq
{
    internal static void ajvehu(UInt64 value, String text, tvelgg context)
    {
        int hash = default;
        // The modulo bounds value before the threshold and remainder tests.
        value %= (UInt64)tvelid.vlqgvg(861);
        int state = tvekvf.hhxiko(59);
        bool scramble = false;
        bool forward = false;
        bool settled = false;
        while (!settled)
        {
            // The switch matches state after this XOR, so literals stored in state are pre-XOR
            // values.
            state ^= tvelid.vlqgvg(512);
            switch (state)
            {
                case -88:
                    state = -2;
                    break;
                case -87:
                    // When this remainder test passes, the value settles with neither flag set and
                    // enters the hash stage unchanged.
                    if (value % (UInt64)tvelid.vlqgvg(863) >= (UInt64)tvelid.vlqgvg(8))
                        settled = true;
                    else
                        state = tvekvf.hhxiko(69);
                    break;
                case -86:
                    if (value >= (UInt64)tvelid.vlqgvg(862))
                    {
                        forward = true;
                        settled = true;
                    }
                    else
                        state = -1;
                    break;
                case -85:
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
                value ^= (UInt64)tvelid.vlqgvg(864);
            UInt64 remainder = value % (UInt64)tvelid.vlqgvg(865);
            int inner = tvelid.vlqgvg(523);
            while (!forward)
            {
                inner ^= tvelid.vlqgvg(512);
                switch (inner)
                {
                    case 94:
                        if ((hash.ToString() + tvelic.vlqgvd(6581)).ToArray().Count() >= tvelid.vlqgvg(6))
                            forward = true;
                        else
                            inner = 55;
                        break;
                    case 95:
                        inner = 9;
                        break;
                    case 96:
                        // The hash is taken from the remainder formatted with a string from
                        // tvelic.vlqgvd.
                        hash = remainder.ToString(tvelic.vlqgvd(6578)).GetHashCode();
                        inner = 8;
                        break;
                    case 97:
                        // Early return, so tvelcr.gykmwu is not reached.
                        return;
                    default:
                        inner = tvelid.vlqgvg(523);
                        break;
                }
            }
        }
        tvelcr.gykmwu(value, text, context);
    }
}
