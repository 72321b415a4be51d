/*
 * Called by gpqfgu.mdptnq. The method bounds value by a looked-up modulus and runs two keyed state
 * loops, which either pass value, text and context to gpqfgw.jhuyqh or format value into result
 * and return a looked-up boolean.
 */
#nullable enable
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class gpqfgv
{
    internal static bool jvbowp(ulong value, string? text, gpqflm context, out string? result)
    {
        result = null;
        int checksum = 0;
        value %= (ulong)gpqfnm.wbdrwz(638);
        int state = gpqfam.nvnvnj(111);
        while (true)
        {
            switch (state ^= gpqfnm.wbdrwz(1043))
            {
            case -151:
                if (value % (ulong)gpqfnm.wbdrwz(640) < (ulong)gpqfnm.wbdrwz(5))
                {
                    state = -25;
                    continue;
                }
                break;
            case -150:
                state = -31;
                continue;
            case -149:
                // The bound test here is written as "below keeps looping, otherwise forward". It
                // is the same split the at-or-above tests make, with the branches swapped.
                if (value < (ulong)gpqfnm.wbdrwz(639))
                {
                    state = gpqfaq.vtueku(149);
                    continue;
                }
                return gpqfgw.jhuyqh(value, text, context, out result);
            case -148:
                value ^= (ulong)gpqfnm.wbdrwz(641);
                break;
            default:
                state = gpqfam.nvnvnj(111);
                continue;
            }
            break;
        }
        // The modulus for remainder comes from a different lookup than the entry modulus, so
        // remainder can differ from value even when value is already small.
        ulong remainder = value % (ulong)gpqfnm.wbdrwz(577);
        int step = gpqfnm.wbdrwz(23);
        while (true)
        {
            switch (step ^= gpqfnm.wbdrwz(1098))
            {
            case 139:
                result.Substring(gpqfnm.wbdrwz(0), result.Length - gpqfnm.wbdrwz(1));
                step = 25;
                continue;
            case 140:
                step = 5;
                continue;
            case 141:
                if (checksum.ToString().ToArray().Concat(gpqfnl.wbdrww(24701)).Count() >= gpqfnm.wbdrwz(6))
                {
                    return gpqfgw.jhuyqh(value, text, context, out result);
                }
                step = gpqfnm.wbdrwz(4);
                continue;
            case 142:
                // When checksum is computed matters: case 141 compares the count using whatever
                // checksum holds at that moment.
                checksum = remainder.ToString(gpqfnl.wbdrww(24676)).GetHashCode();
                step = 4;
                continue;
            case 143:
                result = string.Format(gpqfnl.wbdrww(24678), value);
                step = 2;
                continue;
            case 144:
                return gpqfnm.wbdrwz(0) != 0;
            default:
                step = gpqfnm.wbdrwz(23);
                continue;
            }
        }
    }
}
