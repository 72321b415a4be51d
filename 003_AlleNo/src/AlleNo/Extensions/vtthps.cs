/*
 * Scales the seed down, may XOR a mask into it, and then hands it with the same licenseKey and
 * product to vtthpt.jkvsrt. The hand-off happens either directly or from inside a state-switch
 * loop. This method heads a chain of four more calls, running through vtthpt, vtthpu and vtthpv to
 * vtthpw.ydedbp, and each link receives the seed exactly as the previous link left it. Every
 * divisor, threshold, mask and switch key is a value looked up through vtthyg.xmfnpt or a similar
 * call, so those values alone decide which branch runs.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class vtthps
{
    internal static bool tvosks(ulong seed, string licenseKey, vtthwh product)
    {
        string text = null;
        // A looked-up divisor of zero throws DivideByZeroException here. A negative int is not
        // rejected: the cast turns it into a very large ulong.
        seed %= (ulong)vtthyg.xmfnpt(568);
        // C# cannot compare a ulong with an int directly, so both sides are widened to decimal. A
        // negative threshold then makes this test false for every seed.
        if ((decimal)seed < vtthyg.xmfnpt(26))
        {
            if (seed % (ulong)vtthyg.xmfnpt(569) < (ulong)vtthyg.xmfnpt(24))
            {
                seed ^= (ulong)vtthyg.xmfnpt(570);
            }
            // The remainder is taken after the optional XOR and is read only by the step that
            // formats text.
            ulong remainder = seed % (ulong)vtthyg.xmfnpt(571);
            int step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(54);
            int state = -6;
            // Each pass XORs state with a fixed value before switching, so the order in which
            // cases run is set by that value, not by their layout. Every way out of this loop is a
            // return.
            while (true)
            {
                state ^= vtthyg.xmfnpt(52);
                switch (state)
                {
                case -84:
                    step = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(54);
                    state = -6;
                    continue;
                case -83:
                    switch (step)
                    {
                    case -82:
                        step = IronXL.RangeAddress.qrqttx(49);
                        break;
                    case -81:
                        // Concat treats a null text as empty, so this compares the character count
                        // of text plus a looked-up suffix with a threshold. Meeting the threshold
                        // moves on to the next link.
                        if (string.Concat(text, vtthyf.xmfnpq(31445)).ToArray().Count() >= vtthyg.xmfnpt(6))
                        {
                            return vtthpt.jkvsrt(seed, licenseKey, product);
                        }
                        step = -29;
                        break;
                    case -80:
                        text = remainder.ToString(vtthyf.xmfnpq(31430));
                        step = -3;
                        break;
                    case -79:
                        // This is the only exit in the loop that does not continue the chain.
                        return vtthyg.xmfnpt(0) != 0;
                    default:
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                        continue;
                    }
                    step ^= vtthyg.xmfnpt(1042);
                    break;
                case -82:
                    state = -5;
                    continue;
                case -81:
                    step ^= vtthyg.xmfnpt(1042);
                    break;
                }
                state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
            }
        }
        // Seeds that fail the threshold test skip the loop, and they reach the next link changed
        // only by the modulo.
        return vtthpt.jkvsrt(seed, licenseKey, product);
    }
}
