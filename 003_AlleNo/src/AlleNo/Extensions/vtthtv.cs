/*
 * Applies the chain's reduction to the seed from vtthtu. The loop exits either with a looked-up
 * bool or with a call to vtthtw.rgofrq, which is also reached directly when the seed fails the
 * threshold. Text and context travel through unread, and formatted is local. Of everything
 * computed here, only the possibly XORed seed goes on to the next link.
 */
using AlleNo.Extensions;
using IronXL;
using System.Linq;
using System;
namespace AlleNo.Extensions
{
    internal static class vtthtv
    {
        internal static bool pogwxr(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(997);
            if ((decimal)seed < vtthyg.xmfnpt(998))
            {
                if (seed % (ulong)vtthyg.xmfnpt(999) < (ulong)vtthyg.xmfnpt(517))
                    seed ^= (ulong)vtthyg.xmfnpt(1000);
                var reduced = seed % (ulong)vtthyg.xmfnpt(1001);
                int branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                int step = -6;
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(495);
                    switch (step)
                    {
                        case -86:
                            switch (branch)
                            {
                                case -84:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29389));
                                    branch = -1;
                                    break;
                                case -83:
                                    // A null formatted counts as empty in string.Concat, so
                                    // reaching this case before case -84 tests only the suffix's
                                    // length.
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29391)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtw.rgofrq(seed, text, context);
                                    branch = -3;
                                    break;
                                case -82: branch = RangeAddress.qrqttx(49); break;
                                case -81: return vtthyg.xmfnpt(0) != 0;
                                // Unmatched branch values redirect step without the branch XOR.
                                default: step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62); continue;
                            }
                            branch ^= vtthyg.xmfnpt(1042);
                            break;
                        case -85: step = -4; continue;
                        case -84:
                            // Restarts from the initial branch and step, matching the values set
                            // before the loop.
                            branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                            step = -6;
                            continue;
                        case -83: branch ^= vtthyg.xmfnpt(1042); break;
                    }
                    step = RangeAddress.qrqttx(56);
                }
            }
            return vtthtw.rgofrq(seed, text, context);
        }
    }
}
