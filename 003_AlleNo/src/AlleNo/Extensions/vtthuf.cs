/*
 * Seventh stage, reached from vtthue.vjjkrz. It reduces the seed by its own modulus; for small
 * results it runs a loop that either forwards to vtthug.iwbfwq or returns early, otherwise it
 * forwards at once.
 */
namespace AlleNo.Extensions;

internal static class vtthuf
{
    internal static bool pklfdz(ulong seed, string key, vtthwh context)
    {
        seed %= (ulong)(long)vtthyg.xmfnpt(1041);
        if ((decimal)seed < vtthyg.xmfnpt(501))
        {
            // This test uses the same table lookups as other stages, so changing a vtthyg entry
            // can shift behaviour in several stages at once. For example, xmfnpt(1042) is also the
            // XOR constant of the loop in vtthud.ntxoyu.
            if (seed % (ulong)(long)vtthyg.xmfnpt(1042) < (ulong)(long)vtthyg.xmfnpt(1021))
            {
                seed ^= (ulong)vtthyg.xmfnpt(1043);
            }
            ulong num = seed % (ulong)(long)vtthyg.xmfnpt(1044);
            string text = null;
            int step = vtthkb.jvhemn(92);
            int state = 15;
            while (true)
            {
                state ^= vtthyg.xmfnpt(515);
                switch (state)
                {
                case 86:
                    state = vtthyg.xmfnpt(0);
                    continue;
                // Resetting step to vtthkb.jvhemn(92) and state to 15 repeats the loop's opening
                // assignments exactly.
                case 87:
                    step = vtthkb.jvhemn(92);
                    state = 15;
                    continue;
                case 88:
                    switch (step)
                    {
                    case -79:
                        step = -26;
                        break;
                    case -78:
                        text = num.ToString(vtthyf.xmfnpq(3134));
                        step = -28;
                        break;
                    case -77:
                        if (string.Concat(text, vtthyf.xmfnpq(3128)).Length >= vtthyg.xmfnpt(6))
                        {
                            return vtthug.iwbfwq(seed, key, context);
                        }
                        // A failed length check keeps control in the loop; step is then XORed
                        // again after the switch.
                        step = IronXL.RangeAddress.qrqttx(47);
                        break;
                    case -76:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = 1;
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(495);
                    break;
                case 89:
                    step ^= vtthyg.xmfnpt(495);
                    break;
                }
                state = vtthyg.xmfnpt(16);
            }
        }
        return vtthug.iwbfwq(seed, key, context);
    }
}
