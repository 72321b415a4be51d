/*
 * Second stage of the chain, reached from vtthtz.swdpbc: it applies its own modulus, bound and XOR
 * to the seed, then hands seed, key and context to vtthub.cyjsqt unless its state loop returns
 * first.
 */
namespace AlleNo.Extensions;

internal static class vtthua
{
    internal static bool qaiwao(ulong seed, string key, vtthwh context)
    {
        seed %= (ulong)(long)vtthyg.xmfnpt(1019);
        if ((decimal)seed < vtthyg.xmfnpt(1020))
        {
            // Only seeds already under the outer bound get here, and of those only the ones whose
            // residue is below the inner bound are XORed.
            if (seed % (ulong)(long)vtthyg.xmfnpt(1021) < (ulong)(long)vtthyg.xmfnpt(1022))
            {
                seed ^= (ulong)vtthyg.xmfnpt(1023);
            }
            // num is a second residue used only to build text; the seed itself is not changed by
            // it.
            ulong num = seed % (ulong)(long)vtthyg.xmfnpt(1024);
            string text = null;
            int step = vtthyg.xmfnpt(55);
            int state = -26;
            while (true)
            {
                state ^= vtthyg.xmfnpt(387);
                switch (state)
                {
                case -90:
                    state = -23;
                    continue;
                case -89:
                    step = vtthyg.xmfnpt(55);
                    state = -26;
                    continue;
                case -88:
                    switch (step)
                    {
                    case 85:
                        // Because string.Concat treats a null text as empty, this length test
                        // still works if it runs before text is formatted.
                        if (string.Concat(text, vtthyf.xmfnpq(29584)).Length >= vtthyg.xmfnpt(6))
                        {
                            return vtthub.cyjsqt(seed, key, context);
                        }
                        step = 0;
                        break;
                    case 86:
                        step = 14;
                        break;
                    case 87:
                        text = num.ToString(vtthyf.xmfnpq(29581));
                        step = vtthyg.xmfnpt(42);
                        break;
                    case 88:
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = IronXL.RangeAddress.qrqttx(50);
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(31);
                    break;
                case -87:
                    step ^= vtthyg.xmfnpt(31);
                    break;
                }
                state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(53);
            }
        }
        return vtthub.cyjsqt(seed, key, context);
    }
}
