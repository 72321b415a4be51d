/*
 * Fifth stage, called from vtthuc.duljqg and forwarding to vtthue.vjjkrz. The seed is reduced,
 * conditionally XORed, and then passed on directly or routed through a loop whose only exits are a
 * forward call or an early fixed result.
 */
namespace AlleNo.Extensions;

internal static class vtthud
{
    internal static bool ntxoyu(ulong seed, string key, vtthwh context)
    {
        seed %= (ulong)(long)vtthyg.xmfnpt(1032);
        if ((decimal)seed < vtthyg.xmfnpt(1033))
        {
            // Both the modulus and the threshold of this test come from vtthyg.xmfnpt, so the set
            // of seeds that get XORed depends entirely on those table values.
            if (seed % (ulong)(long)vtthyg.xmfnpt(27) < (ulong)(long)vtthyg.xmfnpt(545))
            {
                seed ^= (ulong)vtthyg.xmfnpt(1034);
            }
            ulong num = seed % (ulong)(long)vtthyg.xmfnpt(1035);
            string text = null;
            int step = IronXL.RangeAddress.qrqttx(56);
            int state = 7;
            while (true)
            {
                state ^= vtthyg.xmfnpt(1042);
                switch (state)
                {
                case 82:
                    state = vtthyg.xmfnpt(0);
                    continue;
                case 83:
                    step = IronXL.RangeAddress.qrqttx(56);
                    state = 7;
                    continue;
                case 84:
                    switch (step)
                    {
                    case -85:
                        step = -6;
                        break;
                    case -84:
                        // text holds num rendered with the supplied format, and it is what the
                        // length check measures.
                        text = num.ToString(vtthyf.xmfnpq(3158));
                        step = -4;
                        break;
                    case -83:
                        if (string.Concat(text, vtthyf.xmfnpq(3152)).Length >= vtthyg.xmfnpt(6))
                        {
                            return vtthue.vjjkrz(seed, key, context);
                        }
                        step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55);
                        break;
                    case -82:
                        // Ends the chain with a value from xmfnpt(0), so vtthue.vjjkrz and every
                        // later stage are not called.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = 1;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(960);
                    break;
                case 85:
                    step ^= vtthyg.xmfnpt(960);
                    break;
                }
                state = vtthyg.xmfnpt(4);
            }
        }
        return vtthue.vjjkrz(seed, key, context);
    }
}
