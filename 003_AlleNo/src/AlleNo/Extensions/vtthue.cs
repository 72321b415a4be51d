/*
 * Sixth stage, between vtthud.ntxoyu and vtthuf.pklfdz, following the same pattern: reduce, maybe
 * XOR, then forward. Key and context are never read here, only passed through.
 */
namespace AlleNo.Extensions;

internal static class vtthue
{
    internal static bool vjjkrz(ulong seed, string key, vtthwh context)
    {
        seed %= (ulong)(long)vtthyg.xmfnpt(1036);
        // A seed left at or above the bound from xmfnpt(25) skips the whole block and goes to the
        // final forward call.
        if ((decimal)seed < vtthyg.xmfnpt(25))
        {
            if (seed % (ulong)(long)vtthyg.xmfnpt(1037) < (ulong)(long)vtthyg.xmfnpt(1038))
            {
                seed ^= (ulong)vtthyg.xmfnpt(1039);
            }
            ulong num = seed % (ulong)(long)vtthyg.xmfnpt(1040);
            string text = null;
            int step = IronXL.RangeAddress.qrqttx(56);
            int state = 8;
            // Each pass begins by XORing state with the same constant, so assigning state at the
            // end of a pass selects which case the next pass runs.
            while (true)
            {
                state ^= vtthyg.xmfnpt(1083);
                switch (state)
                {
                case 89:
                    step = IronXL.RangeAddress.qrqttx(56);
                    state = 8;
                    continue;
                case 90:
                    state = 14;
                    continue;
                case 91:
                    switch (step)
                    {
                    case -84:
                        if (string.Concat(text, vtthyf.xmfnpq(3138)).Length >= vtthyg.xmfnpt(6))
                        {
                            return vtthuf.pklfdz(seed, key, context);
                        }
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55);
                        break;
                    case -83:
                        text = num.ToString(vtthyf.xmfnpq(3132));
                        step = -4;
                        break;
                    case -82:
                        step = -2;
                        break;
                    case -81:
                        // Leaves with a fixed result instead of continuing the chain.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = 13;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(40);
                    break;
                case 92:
                    step ^= vtthyg.xmfnpt(40);
                    break;
                }
                state = vtthyg.xmfnpt(55);
            }
        }
        // The seed forwarded here carries every change made above.
        return vtthuf.pklfdz(seed, key, context);
    }
}
