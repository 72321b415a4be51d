/*
 * Reduces the seed received from vtthtv and runs the same flattened test as its neighbours,
 * forwarding to vtthtx.okbxqn. The two outcomes carry different things. The early return yields a
 * looked-up bool, while every hand-off passes on the reduced, possibly XORed seed with the
 * original text and context.
 */
using System;
using AlleNo.Extensions;
using System.Linq;
using IronXL;
namespace AlleNo.Extensions
{
    internal static class vtthtw
    {
        internal static bool rgofrq(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(1002);
            // Only a seed below this lookup enters the loop; otherwise the hand-off at the end
            // runs directly.
            if ((decimal)seed < vtthyg.xmfnpt(1003))
            {
                if (seed % (ulong)vtthyg.xmfnpt(65) < (ulong)vtthyg.xmfnpt(1004))
                    seed ^= (ulong)vtthyg.xmfnpt(1005);
                var reduced = seed % (ulong)vtthyg.xmfnpt(1006);
                int branch = vtthyg.xmfnpt(7);
                int step = -10;
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(1084);
                    switch (step)
                    {
                        case -84:
                            switch (branch)
                            {
                                case 88:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29336));
                                    branch = 6;
                                    break;
                                case 89: branch = 5; break;
                                case 90:
                                    // The character count of formatted plus the suffix, compared
                                    // against xmfnpt(6), decides between forwarding now and moving
                                    // branch on.
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29338)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtx.okbxqn(seed, text, context);
                                    branch = 7;
                                    break;
                                case 91: return vtthyg.xmfnpt(0) != 0;
                                default: step = RangeAddress.qrqttx(57); continue;
                            }
                            branch ^= vtthyg.xmfnpt(47);
                            break;
                        case -83: branch = vtthyg.xmfnpt(7); step = -10; continue;
                        case -82: step = -9; continue;
                        case -81: branch ^= vtthyg.xmfnpt(47); break;
                    }
                    // Every path that breaks from the switch ends here with a fresh step from
                    // vtthkb.jvhemn.
                    step = vtthkb.jvhemn(69);
                }
            }
            return vtthtx.okbxqn(seed, text, context);
        }
    }
}
