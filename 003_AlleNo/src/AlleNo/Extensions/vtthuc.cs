/*
 * Fourth stage, reached from vtthub.cyjsqt, with the same layout as the earlier stages. Two of its
 * start values come from vtthkb.jvhemn and its case labels are negative, so any change must keep
 * the labels consistent with the XOR constants.
 */
namespace AlleNo.Extensions;

internal static class vtthuc
{
    internal static bool duljqg(ulong seed, string key, vtthwh context)
    {
        seed %= (ulong)(long)vtthyg.xmfnpt(1029);
        // When the reduced seed is at or above the bound, the loop is skipped entirely and the
        // seed goes straight to vtthud.ntxoyu.
        if ((decimal)seed < vtthyg.xmfnpt(884))
        {
            if (seed % (ulong)(long)vtthyg.xmfnpt(495) < (ulong)(long)vtthyg.xmfnpt(1004))
            {
                seed ^= (ulong)vtthyg.xmfnpt(1030);
            }
            ulong num = seed % (ulong)(long)vtthyg.xmfnpt(1031);
            string text = null;
            int step = vtthkb.jvhemn(77);
            int state = -21;
            while (true)
            {
                state ^= vtthyg.xmfnpt(1084);
                switch (state)
                {
                case -81:
                    state = -10;
                    continue;
                // Restores step and state to their starting values, so the loop resumes from the
                // same point it began at.
                case -80:
                    step = vtthkb.jvhemn(77);
                    state = -21;
                    continue;
                case -79:
                    switch (step)
                    {
                    case -91:
                        // num is rendered with a format string taken from vtthyf.xmfnpq; the
                        // resulting text is used only in the later length comparison.
                        text = num.ToString(vtthyf.xmfnpq(3195));
                        step = -23;
                        break;
                    case -90:
                        if (string.Concat(text, vtthyf.xmfnpq(3173)).Length >= vtthyg.xmfnpt(6))
                        {
                            return vtthud.ntxoyu(seed, key, context);
                        }
                        step = -25;
                        break;
                    case -89:
                        step = -24;
                        break;
                    case -88:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = IronXL.RangeAddress.qrqttx(48);
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(387);
                    break;
                case -78:
                    step ^= vtthyg.xmfnpt(387);
                    break;
                }
                state = IronXL.RangeAddress.qrqttx(50);
            }
        }
        return vtthud.ntxoyu(seed, key, context);
    }
}
