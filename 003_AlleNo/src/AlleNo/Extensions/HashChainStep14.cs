/*
 * Runs the fourteenth step of the chain. The seed is reduced modulo a looked-up divisor, and a
 * state machine picks among three exits: skip, plain and XOR-mix. A step that is not skipped takes
 * the remainder k, hashes its formatted text and runs a length check that ends the loop or leads
 * on. A return case in that loop stops the chain. Otherwise HashChainStep15 receives the seed,
 * text and context.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep14
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // This modulo throws if the divisor is zero; with any other divisor, the seed ends up
            // below it.
            seed %= (ulong)vtthyg.xmfnpt(832);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // Cases are matched on state after the XOR, not on the literals assigned to it.
            // Unmatched values restart from this initial value.
            int state = vtthyg.xmfnpt(20);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(40);
                switch (state)
                {
                    case 90:
                        state = 10;
                        break;
                    case 91:
                        if (seed % (ulong)vtthyg.xmfnpt(834) >= (ulong)vtthyg.xmfnpt(14))
                            deciding = false;
                        else
                            state = vtthyg.xmfnpt(42);
                        break;
                    case 92:
                        if (seed >= (ulong)vtthyg.xmfnpt(833))
                        {
                            // skip is set only when the reduced seed reaches a second looked-up
                            // bound; the forward call still runs.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = 11;
                        break;
                    case 93:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthyg.xmfnpt(20);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(835);
                // k uses a separate divisor and affects only the hash; the forwarded seed is not
                // reduced by it.
                ulong k = seed % (ulong)vtthyg.xmfnpt(836);
                bool checking = true;
                int check = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(1082);
                    switch (check)
                    {
                        case -84:
                            // hash stays 0 until the hashing case runs. The length of its
                            // one-to-eleven-character text plus the suffix decides whether the
                            // loop ends.
                            if ((hash.ToString() + vtthyf.xmfnpq(28731)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = -4;
                            break;
                        case -83:
                            hash = k.ToString(vtthyf.xmfnpq(28704)).GetHashCode();
                            check = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(55);
                            break;
                        case -82:
                            check = -3;
                            break;
                        case -81:
                            // This return stops the chain before HashChainStep15.
                            return;
                        default:
                            check = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                            break;
                    }
                }
            }

            HashChainStep15.Run(seed, text, context);
        }
    }
}
