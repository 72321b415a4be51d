/*
 * Works out a bool from a seed by reducing it with looked-up constants and stepping a small state
 * machine over the reduced value. It hands off to vtthtn.qdknte either from inside the loop or at
 * once when the seed is out of range. The text and context are never read here, only forwarded.
 * The seed forwarded is the reduced, possibly XORed one, not the caller's original.
 */
using System.Linq;
using System;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal static class vtthtm
    {
        internal static bool vrrkko(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            // Every modulus, threshold and mask here comes from vtthyg.xmfnpt by index, and a
            // lookup of zero used as a divisor would throw DivideByZeroException.
            seed %= (ulong)vtthyg.xmfnpt(963);
            if ((decimal)seed < vtthyg.xmfnpt(964))
            {
                if (seed % (ulong)vtthyg.xmfnpt(822) < (ulong)vtthyg.xmfnpt(761))
                    seed ^= (ulong)vtthyg.xmfnpt(965);
                var reduced = seed % (ulong)vtthyg.xmfnpt(966);
                int branch = vtthyg.xmfnpt(7);
                int step = -6;
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(40);
                    switch (step)
                    {
                        case -89: step = -9; continue;
                        case -88:
                            switch (branch)
                            {
                                case 82:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29172));
                                    branch = 2;
                                    break;
                                case 83: branch = 5; break;
                                case 84:
                                    // string.Concat treats a null formatted as empty, so if case
                                    // 82 has not run yet, only the suffix's length is counted.
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29174)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtn.qdknte(seed, text, context);
                                    branch = vtthyg.xmfnpt(6);
                                    break;
                                case 85: return vtthyg.xmfnpt(0) != 0;
                                default: step = -7; continue;
                            }
                            branch ^= vtthyg.xmfnpt(515);
                            break;
                        case -87: branch = vtthyg.xmfnpt(7); step = -6; continue;
                        case -86: branch ^= vtthyg.xmfnpt(515); break;
                    }
                    step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                }
            }
            return vtthtn.qdknte(seed, text, context);
        }

    }
}
