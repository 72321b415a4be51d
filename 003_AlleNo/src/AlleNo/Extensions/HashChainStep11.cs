/*
 * Runs the eleventh step of the seed chain. The seed is reduced modulo a looked-up value, and a
 * flattened loop decides whether to skip the step, end it plainly or XOR-mix the seed. Unless the
 * step is skipped, a second loop computes a hash from the formatted remainder k and checks a
 * length. It may then return, which ends the chain. Otherwise HashChainStep12 receives the reduced
 * or mixed seed, text and context.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep11
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // A zero divisor throws; any other divisor leaves the seed below it, and a negative
            // int divisor becomes a huge ulong through the cast.
            seed %= (ulong)vtthyg.xmfnpt(818);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // The initial state and the XOR key come from different helpers. Only the XOR result
            // selects a case, and unmatched results restart from this value.
            int state = IronXL.RangeAddress.qrqttx(42);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(1082);
                switch (state)
                {
                    case -89:
                        state = -12;
                        break;
                    case -88:
                        if (seed % (ulong)vtthyg.xmfnpt(820) >= (ulong)vtthyg.xmfnpt(48))
                            deciding = false;
                        else
                            state = -7;
                        break;
                    case -87:
                        if (seed >= (ulong)vtthyg.xmfnpt(819))
                        {
                            // Skipping goes directly to the forward call, bypassing both the
                            // mixing and the hashing.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(62);
                        break;
                    case -86:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = IronXL.RangeAddress.qrqttx(42);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(821);
                // k is computed once from the current seed; seed itself is not reduced by this
                // divisor.
                ulong k = seed % (ulong)vtthyg.xmfnpt(822);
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
                            // If the hashing case has not run yet, hash is 0. The concatenated
                            // length is compared with the same looked-up bound that the other
                            // steps use.
                            if ((hash.ToString() + vtthyf.xmfnpq(30615)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = -5;
                            break;
                        case -87:
                            hash = k.ToString(vtthyf.xmfnpq(28791)).GetHashCode();
                            check = -7;
                            break;
                        case -86:
                            // Returning here prevents HashChainStep12 and all later steps from
                            // running.
                            return;
                        default:
                            check = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                            break;
                    }
                }
            }

            HashChainStep12.Run(seed, text, context);
        }
    }
}
