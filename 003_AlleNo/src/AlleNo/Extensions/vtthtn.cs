/*
 * Continues the chain begun in vtthtm by taking the seed forwarded from there and reducing it
 * again with its own looked-up modulus, threshold and mask. It then either steps a state machine
 * that may return directly or pass the seed on, or goes straight to vtthto.ikskbo. The text and
 * context pass through untouched, and only the seed changes along the chain.
 */
using System;
using AlleNo.Extensions;
using System.Linq;
using IronXL;
namespace AlleNo.Extensions
{
    internal static class vtthtn
    {
        internal static bool qdknte(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(967);
            // The decimal cast lets the ulong seed be compared exactly with the int lookup; seeds
            // at or above the threshold skip the loop entirely.
            if ((decimal)seed < vtthyg.xmfnpt(45))
            {
                if (seed % (ulong)vtthyg.xmfnpt(968) < (ulong)vtthyg.xmfnpt(59))
                    seed ^= (ulong)vtthyg.xmfnpt(969);
                var reduced = seed % (ulong)vtthyg.xmfnpt(970);
                int branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                int step = RangeAddress.qrqttx(48);
                for (; ; )
                {
                    // Each pass XORs step with a fixed mask and switches on the result. Cases
                    // ending in continue keep the step they just set for the next XOR, while the
                    // others fall to the reassignment after the switch.
                    step ^= vtthyg.xmfnpt(1081);
                    switch (step)
                    {
                        case -81: step = -12; continue;
                        case -80:
                            switch (branch)
                            {
                                case -85:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29162));
                                    branch = -7;
                                    break;
                                case -84:
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29140)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthto.ikskbo(seed, text, context);
                                    branch = -5;
                                    break;
                                case -83: branch = -8; break;
                                case -82: return vtthyg.xmfnpt(0) != 0;
                                default: step = -22; continue;
                            }
                            branch ^= vtthyg.xmfnpt(52);
                            break;
                        case -79:
                            branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                            step = RangeAddress.qrqttx(48);
                            continue;
                        case -78: branch ^= vtthyg.xmfnpt(52); break;
                    }
                    step = vtthkb.jvhemn(74);
                }
            }
            return vtthto.ikskbo(seed, text, context);
        }
    }
}
