/*
 * First stage of a nine-method chain that passes a seed, a key and a vtthwh context along. It
 * reduces the seed, then sends it straight to vtthua.qaiwao, or for small values first runs a
 * state loop that can also end the chain.
 */
namespace AlleNo.Extensions;

internal static class vtthtz
{
    internal static bool swdpbc(ulong seed, string key, vtthwh context)
    {
        // The reduction happens in place, so vtthua.qaiwao receives the reduced and possibly XORed
        // seed, never the caller's original.
        seed %= (ulong)(long)vtthyg.xmfnpt(1014);
        if ((decimal)seed < vtthyg.xmfnpt(63))
        {
            if (seed % (ulong)(long)vtthyg.xmfnpt(1015) < (ulong)(long)vtthyg.xmfnpt(1016))
            {
                seed ^= (ulong)vtthyg.xmfnpt(1017);
            }
            ulong num = seed % (ulong)(long)vtthyg.xmfnpt(1018);
            string text = null;
            int step = vtthyg.xmfnpt(4);
            int state = vtthyg.xmfnpt(42);
            // Only the returns leave this loop. Each break exits the inner switch, after which
            // state is reassigned and XORed again on the next pass.
            while (true)
            {
                state ^= vtthyg.xmfnpt(515);
                switch (state)
                {
                case 88:
                    step = vtthyg.xmfnpt(4);
                    state = vtthyg.xmfnpt(42);
                    continue;
                case 89:
                    switch (step)
                    {
                    case 92:
                        if (string.Concat(text, vtthyf.xmfnpq(29605)).Length >= vtthyg.xmfnpt(6))
                        {
                            return vtthua.qaiwao(seed, key, context);
                        }
                        step = 4;
                        break;
                    case 93:
                        text = num.ToString(vtthyf.xmfnpq(29590));
                        step = vtthyg.xmfnpt(12);
                        break;
                    case 94:
                        step = 5;
                        break;
                    case 95:
                        // Stops the chain here with a result fixed by xmfnpt(0).
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = 14;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(1081);
                    break;
                case 90:
                    state = 12;
                    continue;
                case 91:
                    step ^= vtthyg.xmfnpt(1081);
                    break;
                }
                state = vtthyg.xmfnpt(55);
            }
        }
        return vtthua.qaiwao(seed, key, context);
    }
}
