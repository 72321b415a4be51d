/*
 * Takes the seed from vtthtt, reduces it, and either forwards it at once to vtthtv.pogwxr or runs
 * a step/branch loop. The loop formats the remainder, measures the result, and then forwards or
 * returns a looked-up bool. The values steering the loop come from lookups on vtthyg, RangeAddress
 * and EmbeddedAttribute, so its path cannot be read from the literals alone.
 */
using AlleNo.Extensions;
using System.Linq;
using System;
using IronXL;
namespace AlleNo.Extensions
{
    internal static class vtthtu
    {
        internal static bool wxyadi(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(993);
            if ((decimal)seed < vtthyg.xmfnpt(481))
            {
                if (seed % (ulong)vtthyg.xmfnpt(506) < (ulong)vtthyg.xmfnpt(994))
                    seed ^= (ulong)vtthyg.xmfnpt(995);
                var reduced = seed % (ulong)vtthyg.xmfnpt(996);
                int branch = RangeAddress.qrqttx(56);
                int step = -4;
                for (; ; )
                {
                    // The mask applies at the top of every pass, including after continue, so
                    // literal step values are inputs to the XOR, not case labels.
                    step ^= vtthyg.xmfnpt(960);
                    switch (step)
                    {
                        case -86: step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62); continue;
                        case -85:
                            switch (branch)
                            {
                                case -87:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29210));
                                    branch = -1;
                                    break;
                                case -86: branch = -2; break;
                                case -85:
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29188)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtv.pogwxr(seed, text, context);
                                    branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                                    break;
                                case -84: return vtthyg.xmfnpt(0) != 0;
                                default: step = -3; continue;
                            }
                            branch ^= vtthyg.xmfnpt(1083);
                            break;
                        // Resets branch and step to the values they held before the loop,
                        // restarting the machine.
                        case -84: branch = RangeAddress.qrqttx(56); step = -4; continue;
                        case -83: branch ^= vtthyg.xmfnpt(1083); break;
                    }
                    step = RangeAddress.qrqttx(42);
                }
            }
            return vtthtv.pogwxr(seed, text, context);
        }
    }
}
