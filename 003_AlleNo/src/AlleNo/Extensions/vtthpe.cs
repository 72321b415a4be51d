/*
 * Sixth link of the bool chain, called by vtthpd.csrske and forwarding to vtthpf.dirffv. Its start
 * codes come from qrqttx and mxdyxb, but the loop behaves as in the earlier links. An outer keyed
 * dispatch chooses the inner action switch, a reset, a pass-through or an advance. The inner cases
 * format the reduced seed, check the text length, and either forward the seed or return the fixed
 * bool.
 */
namespace AlleNo.Extensions
{
    internal static class vtthpe
    {
        internal static bool bclvpc(ulong seed, string key, vtthwh context)
        {
            string text = null;
            seed %= (ulong)vtthyg.xmfnpt(498);
            // A seed at or above this bound skips the loop and is forwarded to dirffv with only
            // the modulus applied.
            if ((decimal)seed < vtthyg.xmfnpt(499))
            {
                if (seed % (ulong)vtthyg.xmfnpt(500) < (ulong)vtthyg.xmfnpt(501))
                {
                    seed ^= (ulong)vtthyg.xmfnpt(502);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(503);
                int action = IronXL.RangeAddress.qrqttx(50);
                int dispatch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                while (true)
                {
                    bool advance = false;
                    dispatch ^= vtthyg.xmfnpt(515);
                    switch (dispatch)
                    {
                        case -85:
                            switch (action)
                            {
                                case -81:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(text + vtthyf.xmfnpq(31486))) >= vtthyg.xmfnpt(6))
                                    {
                                        return vtthpf.dirffv(seed, key, context);
                                    }
                                    action = -21;
                                    advance = true;
                                    break;
                                case -80:
                                    action = -23;
                                    advance = true;
                                    break;
                                case -79:
                                    // Setting text here is what lets the length test in case -81
                                    // count more than its suffix.
                                    text = reduced.ToString(vtthyf.xmfnpq(31467));
                                    action = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(68);
                                    advance = true;
                                    break;
                                case -78:
                                    // The only exit that skips dirffv; the chain's result is then
                                    // the fixed expression.
                                    return vtthyg.xmfnpt(0) != 0;
                                default:
                                    dispatch = -6;
                                    break;
                            }
                            break;
                        case -84:
                            action = IronXL.RangeAddress.qrqttx(50);
                            dispatch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                            break;
                        case -83:
                            dispatch = -5;
                            break;
                        case -82:
                            advance = true;
                            break;
                        default:
                            dispatch = IronXL.RangeAddress.qrqttx(56);
                            break;
                    }
                    if (advance)
                    {
                        // Advance XORs action with xmfnpt(1084) and resets dispatch to the code
                        // from qrqttx(56), the same code the default case uses.
                        action ^= vtthyg.xmfnpt(1084);
                        dispatch = IronXL.RangeAddress.qrqttx(56);
                    }
                }
            }
            return vtthpf.dirffv(seed, key, context);
        }
    }
}
