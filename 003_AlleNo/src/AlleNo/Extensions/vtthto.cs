/*
 * Another link of the same chain, called from vtthtn and calling vtthtp.yixeuf. The incoming seed
 * is reduced modulo a looked-up value, checked against a threshold and possibly XORed with a mask.
 * A flattened loop then decides between returning a bool and forwarding. Only the seed is changed;
 * text and context are handed on as received.
 */
using System.Linq;
using System;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal static class vtthto
    {
        internal static bool ikskbo(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(971);
            if ((decimal)seed < vtthyg.xmfnpt(62))
            {
                if (seed % (ulong)vtthyg.xmfnpt(36) < (ulong)vtthyg.xmfnpt(972))
                    seed ^= (ulong)vtthyg.xmfnpt(973);
                // reduced is used only to build formatted; the method forwards seed, not reduced.
                var reduced = seed % (ulong)vtthyg.xmfnpt(974);
                int branch = vtthyg.xmfnpt(5);
                int step = vtthyg.xmfnpt(20);
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(1082);
                    switch (step)
                    {
                        case 92: branch = vtthyg.xmfnpt(5); step = vtthyg.xmfnpt(20); continue;
                        case 93: step = 14; continue;
                        case 94:
                            switch (branch)
                            {
                                case 90: branch = 3; break;
                                case 91:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29129));
                                    branch = 5;
                                    break;
                                case 92:
                                    // If this runs before case 91 has set formatted, the null
                                    // counts as empty, so only the suffix's length is tested.
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29131)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtp.yixeuf(seed, text, context);
                                    branch = vtthyg.xmfnpt(7);
                                    break;
                                case 93: return vtthyg.xmfnpt(0) != 0;
                                // An unmatched branch sets step and continues, which skips both
                                // the branch XOR below and the step reassignment after the outer
                                // switch.
                                default: step = 15; continue;
                            }
                            branch ^= vtthyg.xmfnpt(1084);
                            break;
                        case 95: branch ^= vtthyg.xmfnpt(1084); break;
                    }
                    step = vtthyg.xmfnpt(42);
                }
            }
            return vtthtp.yixeuf(seed, text, context);
        }
    }
}
