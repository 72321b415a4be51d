/*
 * Runs the tenth step of the chain. The seed is reduced by a looked-up divisor, and a state
 * machine decides among skip, plain and mix, where mix XORs the seed. A step that is not skipped
 * then hashes a formatted remainder of the seed inside a second state machine that can exit or
 * return. A return aborts the chain; after any other outcome, the seed goes to HashChainStep11.
 * The starting states come from two other helpers.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep10
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // With a zero divisor this throws DivideByZeroException; a negative int divisor
            // becomes a very large ulong through the cast.
            seed %= (ulong)vtthyg.xmfnpt(814);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // The switch sees state only after the XOR, so the negative literals in the cases are
            // pre-XOR values. The default branch resets state to this start.
            int state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(495);
                switch (state)
                {
                    case -83:
                        state = -6;
                        break;
                    case -82:
                        if (seed % (ulong)vtthyg.xmfnpt(27) >= (ulong)vtthyg.xmfnpt(7))
                            deciding = false;
                        else
                            state = -25;
                        break;
                    case -81:
                        if (seed >= (ulong)vtthyg.xmfnpt(815))
                        {
                            // The reduced seed must reach a second looked-up bound for skip to be
                            // set.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                        break;
                    case -80:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(816);
                // k uses its own divisor, separate from the one applied to seed, and it feeds only
                // the hash.
                ulong k = seed % (ulong)vtthyg.xmfnpt(817);
                bool checking = true;
                int check = IronXL.RangeAddress.qrqttx(52);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(1083);
                    switch (check)
                    {
                        case -82:
                            // hash is still 0 if this case comes first. The length of the hash
                            // text, one to eleven characters, plus the suffix chooses between
                            // exiting and stepping on.
                            if ((hash.ToString() + vtthyf.xmfnpq(30626)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = -27;
                            break;
                        case -81:
                            check = -5;
                            break;
                        case -80:
                            hash = k.ToString(vtthyf.xmfnpq(30635)).GetHashCode();
                            check = -6;
                            break;
                        case -79:
                            // This return stops the chain before HashChainStep11.
                            return;
                        default:
                            check = IronXL.RangeAddress.qrqttx(52);
                            break;
                    }
                }
            }

            HashChainStep11.Run(seed, text, context);
        }
    }
}
