/*
 * Runs the fourth step of the chain. It mixes the seed the same way as its neighbours but draws
 * some starting values from other helper classes. The seed is reduced by a looked-up modulus, and
 * a state loop then chooses skip, plain or mix. A non-skipped step formats a remainder of the
 * seed, hashes that text and checks a string length, and it can return, which cuts the chain
 * short. Otherwise the seed is handed to HashChainStep05.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep04
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // A zero modulus throws here; a negative looked-up int turns into a huge ulong through
            // the cast.
            seed %= (ulong)vtthyg.xmfnpt(790);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // The initial state comes from a different helper than the XOR key. The case that runs
            // is determined by the XOR result, not by this value on its own.
            int state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(52);
                switch (state)
                {
                    case -83:
                        state = -8;
                        break;
                    case -82:
                        if (seed >= (ulong)vtthyg.xmfnpt(791))
                        {
                            // When the reduced seed reaches this bound, the hash work is skipped
                            // but the forward call still runs.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = -6;
                        break;
                    case -81:
                        if (seed % (ulong)vtthyg.xmfnpt(792) >= (ulong)vtthyg.xmfnpt(48))
                            deciding = false;
                        else
                            state = vtthkb.jvhemn(92);
                        break;
                    case -80:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(793);
                // The divisor for k is separate from the one used on seed, and seed itself is not
                // reduced by it.
                ulong k = seed % (ulong)vtthyg.xmfnpt(690);
                bool checking = true;
                int check = IronXL.RangeAddress.qrqttx(57);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(1081);
                    switch (check)
                    {
                        case -83:
                            // A still-zero hash prints as "0"; the concatenated length decides
                            // whether the loop exits.
                            if ((hash.ToString() + vtthyf.xmfnpq(28884)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = vtthkb.jvhemn(74);
                            break;
                        case -82:
                            check = -11;
                            break;
                        case -81:
                            hash = k.ToString(vtthyf.xmfnpq(28893)).GetHashCode();
                            check = -10;
                            break;
                        case -80:
                            // Returning here means HashChainStep05 and all later steps are never
                            // reached for this seed.
                            return;
                        default:
                            check = IronXL.RangeAddress.qrqttx(57);
                            break;
                    }
                }
            }

            HashChainStep05.Run(seed, text, context);
        }
    }
}
