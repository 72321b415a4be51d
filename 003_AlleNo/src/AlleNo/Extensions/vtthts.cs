/*
 * Repeats the chain's pattern for the seed passed from vtthtr: a modulo, a threshold check and a
 * conditional XOR. A state machine follows whose exits are a direct bool or a call to
 * vtthtt.wiahio. Its starting step and branch come from RangeAddress.qrqttx rather than literals,
 * and case -90 resets both to those same lookups. Text and context reach the next link untouched.
 */
using System;
using System.Linq;
using AlleNo.Extensions;
using IronXL;
namespace AlleNo.Extensions
{
    internal static class vtthts
    {
        internal static bool xyrhcw(ulong seed, string text, vtthwh context)
        {
            string formatted = default(string);
            seed %= (ulong)vtthyg.xmfnpt(985);
            if ((decimal)seed < vtthyg.xmfnpt(501))
            {
                if (seed % (ulong)vtthyg.xmfnpt(986) < (ulong)vtthyg.xmfnpt(12))
                    seed ^= (ulong)vtthyg.xmfnpt(987);
                var reduced = seed % (ulong)vtthyg.xmfnpt(988);
                int branch = RangeAddress.qrqttx(48);
                int step = RangeAddress.qrqttx(50);
                for (; ; )
                {
                    // The mask is applied at the top of every pass. continue keeps the step just
                    // set for this XOR, while break replaces it with the value assigned after the
                    // switch.
                    step ^= vtthyg.xmfnpt(387);
                    switch (step)
                    {
                        case -92:
                            switch (branch)
                            {
                                case -79:
                                    if (string.Concat(formatted, vtthyf.xmfnpq(29251)).ToArray().Count() >= vtthyg.xmfnpt(6))
                                        return vtthtt.wiahio(seed, text, context);
                                    branch = -17;
                                    break;
                                case -78:
                                    formatted = reduced.ToString(vtthyf.xmfnpq(29221));
                                    branch = -22;
                                    break;
                                case -77: branch = RangeAddress.qrqttx(50); break;
                                case -76: return vtthyg.xmfnpt(0) != 0;
                                // An unmatched branch jumps to a new step without XORing branch.
                                default: step = -23; continue;
                            }
                            branch ^= vtthyg.xmfnpt(1081);
                            break;
                        case -91: step = -22; continue;
                        case -90:
                            branch = RangeAddress.qrqttx(48);
                            step = RangeAddress.qrqttx(50);
                            continue;
                        case -89: branch ^= vtthyg.xmfnpt(1081); break;
                    }
                    step = vtthkb.jvhemn(74);
                }
            }
            return vtthtt.wiahio(seed, text, context);
        }
    }
}
