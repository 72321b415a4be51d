/*
 * Fourth link of the chain. It bounds the seed with its own modulus and, when the seed is under a
 * looked-up limit, may XOR a mask into it. It then runs a state-switch loop whose only exits
 * forward to vtthpw.ydedbp or return xmfnpt(0) != 0. The starting state comes from qrqttx, and the
 * loop reapplies that same value to state when it resets. The outer-switch case that reassigns
 * step also restores that initial state, so the loop can start its sequence again.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthpv
{
    internal static bool kvidlj(ulong seed, string licenseKey, vtthwh product)
    {
        string text = null;
        seed %= (ulong)vtthyg.xmfnpt(581);
        // As in the earlier links, the decimal widening avoids mixing ulong and int. Seeds at or
        // above the limit skip straight to the final return.
        if ((decimal)seed < vtthyg.xmfnpt(54))
        {
            if (seed % (ulong)vtthyg.xmfnpt(582) < (ulong)vtthyg.xmfnpt(583))
            {
                seed ^= (ulong)vtthyg.xmfnpt(584);
            }
            // The remainder is fixed before the loop starts, so later changes to step cannot
            // affect it.
            ulong remainder = seed % (ulong)vtthyg.xmfnpt(585);
            int step = vtthyg.xmfnpt(5);
            int state = IronXL.RangeAddress.qrqttx(42);
            while (true)
            {
                state ^= vtthyg.xmfnpt(1082);
                switch (state)
                {
                case -90:
                    state = -11;
                    continue;
                case -89:
                    switch (step)
                    {
                    case 89:
                        // The format pattern is looked up at run time. A pattern that ulong cannot
                        // use would throw FormatException here.
                        text = remainder.ToString(vtthyf.xmfnpq(31592));
                        step = 1;
                        break;
                    case 90:
                        if (string.Concat(text, vtthyf.xmfnpq(31594)).ToArray().Count() >= vtthyg.xmfnpt(6))
                        {
                            return vtthpw.ydedbp(seed, licenseKey, product);
                        }
                        // Failing the length test does not return. It sets step, which the XOR
                        // after the inner switch changes before the next pass.
                        step = vtthyg.xmfnpt(12);
                        break;
                    case 91:
                        step = 0;
                        break;
                    case 92:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = -5;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(1081);
                    break;
                case -88:
                    step = vtthyg.xmfnpt(5);
                    state = IronXL.RangeAddress.qrqttx(42);
                    continue;
                case -87:
                    step ^= vtthyg.xmfnpt(1081);
                    break;
                }
                state = IronXL.RangeAddress.qrqttx(57);
            }
        }
        // The seed passed on is the one after the modulo, with no mask applied on this path.
        return vtthpw.ydedbp(seed, licenseKey, product);
    }
}
