/*
 * Reduces the seed forwarded by vtthto, optionally XORs it, and runs a step/branch state machine
 * over the remainder. The machine either returns a bool on its own or hands the seed, text and
 * context to vtthtq.ewwsmu. That call is also the fall-through when the seed is not below the
 * threshold. Text and context are carried unchanged.
 */
using System;
using IronXL;
using System.Linq;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal static class vtthtp
    {
        internal static bool yixeuf(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(975);
            if ((decimal)seed < vtthyg.xmfnpt(976))
            {
                // The XOR happens only for seeds whose remainder under a second modulus is below a
                // second lookup. It changes both the seed that is forwarded and the one reduced
                // next.
                if (seed % (ulong)vtthyg.xmfnpt(482) < (ulong)vtthyg.xmfnpt(43))
                    seed ^= (ulong)vtthyg.xmfnpt(977);
                var reduced = seed % (ulong)vtthyg.xmfnpt(978);
                int branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62);
                // step starts at zero, so the first dispatch value is the mask itself, since zero
                // XOR the mask is the mask.
                int step = 0;
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(1083);
                    switch (step)
                    {
                        case 81:
                            switch (branch)
                            {
                                case -90: branch = vtthkb.jvhemn(69); break;
                                case -89:
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29100)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtq.ewwsmu(seed, text, context);
                                    branch = -6;
                                    break;
                                case -88:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29062));
                                    branch = -12;
                                    break;
                                case -87: return vtthyg.xmfnpt(0) != 0;
                                default: step = 7; continue;
                            }
                            // branch is XORed with this mask after each handled case, so the
                            // literal values assigned above select the next case only after
                            // passing through the XOR.
                            branch ^= vtthyg.xmfnpt(1082);
                            break;
                        case 82: step = vtthyg.xmfnpt(4); continue;
                        case 83:
                            branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62);
                            step = 0;
                            continue;
                        case 84: branch ^= vtthyg.xmfnpt(1082); break;
                    }
                    step = vtthyg.xmfnpt(8);
                }
            }
            return vtthtq.ewwsmu(seed, text, context);
        }
    }
}
