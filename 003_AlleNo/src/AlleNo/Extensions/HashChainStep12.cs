/*
 * Runs the twelfth step of the chain. The seed from HashChainStep11 is reduced modulo a looked-up
 * divisor, and a state loop then ends in a skip, a plain stop or a mix. Mixing XORs the seed
 * before the remainder k is taken and hashed through its formatted text. A second loop checks a
 * length and either exits or returns, and the return stops the chain. Otherwise HashChainStep13
 * receives the seed.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep12
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // A zero divisor raises DivideByZeroException; after this line the seed is below the
            // divisor.
            seed %= (ulong)vtthyg.xmfnpt(823);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // The XOR at each pass determines the case, so the literals written in the cases are
            // values before the XOR. Unmatched values reset to this start.
            int state = vtthyg.xmfnpt(48);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(1081);
                switch (state)
                {
                    case 82:
                        if (seed >= (ulong)vtthyg.xmfnpt(646))
                        {
                            // Skipping depends on the reduced seed reaching another looked-up
                            // bound; the forward call still happens.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = vtthyg.xmfnpt(28);
                        break;
                    case 83:
                        if (seed % (ulong)vtthyg.xmfnpt(824) >= (ulong)vtthyg.xmfnpt(12))
                            deciding = false;
                        else
                            state = 14;
                        break;
                    case 84:
                        state = 15;
                        break;
                    case 85:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthyg.xmfnpt(48);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(825);
                // Only the hashing case reads k, and seed, not k, moves down the chain.
                ulong k = seed % (ulong)vtthyg.xmfnpt(826);
                bool checking = true;
                int check = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(960);
                    switch (check)
                    {
                        case -89:
                            check = -10;
                            break;
                        case -88:
                            // hash's text runs from one to eleven characters, or is "0" if hashing
                            // has not run. The length of that text plus the suffix decides whether
                            // the loop exits.
                            if ((hash.ToString() + vtthyf.xmfnpq(28798)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62);
                            break;
                        case -87:
                            hash = k.ToString(vtthyf.xmfnpq(28758)).GetHashCode();
                            check = -7;
                            break;
                        case -86:
                            // Returning here ends the chain without calling HashChainStep13.
                            return;
                        default:
                            check = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                            break;
                    }
                }
            }

            HashChainStep13.Run(seed, text, context);
        }
    }
}
