/*
 * Third stage, called by vtthua.qaiwao with the already reduced seed. It narrows the seed once
 * more and passes it, with key and context unchanged, to vtthuc.duljqg, either directly or from
 * inside a switch-driven loop.
 */
namespace AlleNo.Extensions;

internal static class vtthub
{
    internal static bool cyjsqt(ulong seed, string key, vtthwh context)
    {
        seed %= (ulong)(long)vtthyg.xmfnpt(1025);
        if ((decimal)seed < vtthyg.xmfnpt(515))
        {
            if (seed % (ulong)(long)vtthyg.xmfnpt(1026) < (ulong)(long)vtthyg.xmfnpt(505))
            {
                seed ^= (ulong)vtthyg.xmfnpt(1027);
            }
            ulong num = seed % (ulong)(long)vtthyg.xmfnpt(1028);
            string text = null;
            int step = vtthyg.xmfnpt(7);
            // state and step act as two registers: each pass XORs state with a constant to pick
            // the outer case, and the dispatch case picks its branch from step.
            int state = -16;
            while (true)
            {
                state ^= vtthyg.xmfnpt(1084);
                switch (state)
                {
                case -90:
                    state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55);
                    continue;
                case -89:
                    step = vtthyg.xmfnpt(7);
                    state = -16;
                    continue;
                case -88:
                    switch (step)
                    {
                    case 84:
                        text = num.ToString(vtthyf.xmfnpq(29583));
                        step = 5;
                        break;
                    case 85:
                        if (string.Concat(text, vtthyf.xmfnpq(29577)).Length >= vtthyg.xmfnpt(6))
                        {
                            // Returning the next stage's result makes the outcome of the whole
                            // chain flow back through this method unchanged.
                            return vtthuc.duljqg(seed, key, context);
                        }
                        step = 7;
                        break;
                    case 86:
                        step = vtthyg.xmfnpt(4);
                        break;
                    case 87:
                        // Returns without calling vtthuc.duljqg, so the remaining stages are
                        // skipped.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = -2;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(40);
                    break;
                // Here only step is advanced; state is then reassigned after the switch.
                case -87:
                    step ^= vtthyg.xmfnpt(40);
                    break;
                }
                state = IronXL.RangeAddress.qrqttx(41);
            }
        }
        return vtthuc.duljqg(seed, key, context);
    }
}
