/*
 * Continues from vtthtw with the chain's seed reduction and loop. It calls vtthty.jgfexj when the
 * formatted remainder is long enough or when the seed misses the threshold. The initial branch
 * comes from EmbeddedAttribute.mxdyxb, while step starts at the literal 6. Case 92 restores both
 * before continuing. Text and context are forwarded as received.
 */
using System;
using IronXL;
using System.Linq;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal static class vtthtx
    {
        internal static bool okbxqn(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(1007);
            if ((decimal)seed < vtthyg.xmfnpt(550))
            {
                // Seeds whose remainder under this modulus is below the lookup are XORed with a
                // mask. The XORed seed is both reduced next and forwarded.
                if (seed % (ulong)vtthyg.xmfnpt(998) < (ulong)vtthyg.xmfnpt(56))
                    seed ^= (ulong)vtthyg.xmfnpt(1008);
                var reduced = seed % (ulong)vtthyg.xmfnpt(1009);
                int branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                int step = 6;
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(31);
                    switch (step)
                    {
                        case 91:
                            switch (branch)
                            {
                                case -87:
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29651)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthty.jgfexj(seed, text, context);
                                    branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                                    break;
                                case -86: branch = -8; break;
                                case -85:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29644));
                                    branch = -5;
                                    break;
                                case -84: return vtthyg.xmfnpt(0) != 0;
                                // There is no branch XOR on this path: only step changes before
                                // the loop goes round again.
                                default: step = 4; continue;
                            }
                            branch ^= vtthyg.xmfnpt(1042);
                            break;
                        case 92:
                            branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                            step = 6;
                            continue;
                        case 93: step = 5; continue;
                        case 94: branch ^= vtthyg.xmfnpt(1042); break;
                    }
                    // After a break, step is replaced by this lookup and is XORed again at the top
                    // of the loop.
                    step = vtthyg.xmfnpt(6);
                }
            }
            return vtthty.jgfexj(seed, text, context);
        }
    }
}
