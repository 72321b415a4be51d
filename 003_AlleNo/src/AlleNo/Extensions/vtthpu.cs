/*
 * Third link of the chain. It reduces the seed modulo a looked-up value and, below a threshold,
 * possibly XORs it. It then runs a state-switch loop that can forward the seed, licenseKey and
 * product to vtthpv.kvidlj or return xmfnpt(0) != 0. Seeds at or above the threshold bypass the
 * loop and are forwarded unchanged apart from the modulo. State and step are both XOR-driven, so
 * the written order of the cases says nothing about the order in which they run.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthpu
{
    internal static bool fdmrjv(ulong seed, string licenseKey, vtthwh product)
    {
        string text = null;
        // Each link applies its own modulus, so the seed received here is already bounded by the
        // previous link's divisor, and this reduction bounds it further.
        seed %= (ulong)vtthyg.xmfnpt(577);
        if ((decimal)seed < vtthyg.xmfnpt(41))
        {
            if (seed % (ulong)vtthyg.xmfnpt(578) < (ulong)vtthyg.xmfnpt(551))
            {
                seed ^= (ulong)vtthyg.xmfnpt(579);
            }
            // The divisor comes from a different lookup than the earlier thresholds, so remainder
            // can range up to that divisor minus one.
            ulong remainder = seed % (ulong)vtthyg.xmfnpt(580);
            int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(68);
            int state = 11;
            while (true)
            {
                // State is XORed on every pass, including passes that end with the fixed
                // reassignment after the switch.
                state ^= vtthyg.xmfnpt(1083);
                switch (state)
                {
                case 92:
                    step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(68);
                    state = 11;
                    continue;
                case 93:
                    switch (step)
                    {
                    case -85:
                        // Because Concat treats null as empty, a null text contributes no
                        // characters. Only the looked-up suffix is then counted against the
                        // threshold.
                        if (string.Concat(text, vtthyf.xmfnpq(31361)).ToArray().Count() >= vtthyg.xmfnpt(6))
                        {
                            return vtthpv.kvidlj(seed, licenseKey, product);
                        }
                        step = IronXL.RangeAddress.qrqttx(57);
                        break;
                    case -84:
                        text = remainder.ToString(vtthyf.xmfnpq(31602));
                        step = -15;
                        break;
                    case -83:
                        step = -9;
                        break;
                    case -82:
                        // This returns the xmfnpt(0) != 0 result and stops the chain before
                        // vtthpv.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = 8;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(36);
                    break;
                case 94:
                    state = vtthyg.xmfnpt(43);
                    continue;
                case 95:
                    step ^= vtthyg.xmfnpt(36);
                    break;
                }
                state = vtthyg.xmfnpt(48);
            }
        }
        return vtthpv.kvidlj(seed, licenseKey, product);
    }
}
