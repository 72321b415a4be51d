/*
 * Runs the same reduction and state-machine test as the earlier links, with its own lookup
 * indices, continuing from vtthtp and ending by calling vtthtr.hdseuc. The method's own result
 * comes only from the looked-up value compared with zero. Every other exit is the call to the next
 * link, so the chain's result depends on which link stops first.
 */
using System.Linq;
using System;
using IronXL;
using AlleNo.Extensions;
namespace AlleNo.Extensions
{
    internal static class vtthtq
    {
        internal static bool ewwsmu(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(979);
            // Seeds at or above this threshold bypass the loop, so the remainder computed above is
            // exactly what vtthtr receives.
            if ((decimal)seed < vtthyg.xmfnpt(495))
            {
                if (seed % (ulong)vtthyg.xmfnpt(655) < (ulong)vtthyg.xmfnpt(516))
                    seed ^= (ulong)vtthyg.xmfnpt(980);
                var reduced = seed % (ulong)vtthyg.xmfnpt(981);
                int branch = vtthkb.jvhemn(69);
                int step = -10;
                for (; ; )
                {
                    step ^= vtthyg.xmfnpt(36);
                    switch (step)
                    {
                        case -87: step = -13; continue;
                        case -86: branch = vtthkb.jvhemn(69); step = -10; continue;
                        case -85:
                            switch (branch)
                            {
                                case -91:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29058));
                                    branch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(68);
                                    break;
                                case -90:
                                    // ToArray().Count() is the length of the concatenation in
                                    // UTF-16 chars, and a null formatted adds nothing to it.
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29070)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtr.hdseuc(seed, text, context);
                                    branch = -8;
                                    break;
                                case -89: branch = -9; break;
                                case -88: return vtthyg.xmfnpt(0) != 0;
                                default: step = -16; continue;
                            }
                            branch ^= vtthyg.xmfnpt(40);
                            break;
                        case -84: branch ^= vtthyg.xmfnpt(40); break;
                    }
                    step = RangeAddress.qrqttx(41);
                }
            }
            return vtthtr.hdseuc(seed, text, context);
        }
    }
}
