/*
 * Continues the seed chain from vtthtx into vtthtz.swdpbc. It reduces the seed with its own
 * modulus, may XOR it, and runs a step/branch loop. The loop formats the remainder, tests the
 * formatted length, and then forwards or returns a looked-up bool. Text and context are forwarded
 * without being read.
 */
using IronXL;
using System.Linq;
using System;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal static class vtthty
    {
        internal static bool jgfexj(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(1010);
            // A seed at or above this threshold goes straight to vtthtz with no XOR applied.
            if ((decimal)seed < vtthyg.xmfnpt(128))
            {
                if (seed % (ulong)vtthyg.xmfnpt(40) < (ulong)vtthyg.xmfnpt(1011))
                    seed ^= (ulong)vtthyg.xmfnpt(1012);
                var reduced = seed % (ulong)vtthyg.xmfnpt(1013);
                int branch = vtthyg.xmfnpt(16);
                int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(960);
                    switch (step)
                    {
                        case -90:
                            switch (branch)
                            {
                                case 80: branch = 12; break;
                                case 81:
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29646)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtz.swdpbc(seed, text, context);
                                    branch = 15;
                                    break;
                                case 82:
                                    // formatted holds the remainder rendered with a looked-up
                                    // format string, and it is read only by the length test in
                                    // case 81.
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29627));
                                    branch = 13;
                                    break;
                                case 83: return vtthyg.xmfnpt(0) != 0;
                                default: step = -7; continue;
                            }
                            branch ^= vtthyg.xmfnpt(47);
                            break;
                        case -89: step = -10; continue;
                        case -88:
                            branch = vtthyg.xmfnpt(16);
                            step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                            continue;
                        case -87: branch ^= vtthyg.xmfnpt(47); break;
                    }
                    // Paths ending in break take this lookup as the next step, while those ending
                    // in continue skip it.
                    step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(70);
                }
            }
            return vtthtz.swdpbc(seed, text, context);
        }
    }
}
