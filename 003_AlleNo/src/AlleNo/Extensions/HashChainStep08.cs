/*
 * Runs the eighth step of the chain. The seed it receives is reduced by a looked-up modulus, and a
 * state loop ends with a skip, a plain stop or a mix. Mixing XORs the seed, after which the
 * remainder k is hashed through its formatted text. A length test then either ends the loop or
 * leads on, and a return case can end the chain. When the step finishes normally, HashChainStep09
 * gets the seed.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep08
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // A zero modulus raises DivideByZeroException; a negative int becomes a large ulong
            // through the cast.
            seed %= (ulong)vtthyg.xmfnpt(806);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // Each pass XORs state before the switch. Values that match no case reset to this
            // initial value, and the loop ends only when a branch clears deciding.
            int state = vtthyg.xmfnpt(8);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(1083);
                switch (state)
                {
                    case 79:
                        if (seed % (ulong)vtthyg.xmfnpt(558) >= (ulong)vtthyg.xmfnpt(8))
                            deciding = false;
                        else
                            state = vtthyg.xmfnpt(4);
                        break;
                    case 80:
                        state = 4;
                        break;
                    case 81:
                        if (seed >= (ulong)vtthyg.xmfnpt(807))
                        {
                            // A skip leaves the seed as reduced and goes straight to the forward
                            // call.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = 27;
                        break;
                    case 82:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthyg.xmfnpt(8);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(808);
                // k is computed before the check loop, so the hashing case always formats this one
                // remainder.
                ulong k = seed % (ulong)vtthyg.xmfnpt(809);
                bool checking = true;
                int check = vtthyg.xmfnpt(1061);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(1082);
                    switch (check)
                    {
                        case 79:
                            hash = k.ToString(vtthyf.xmfnpq(30692)).GetHashCode();
                            check = vtthyg.xmfnpt(5);
                            break;
                        case 80:
                            check = 3;
                            break;
                        case 81:
                            // hash may still be 0 here. The length of its one-to-eleven-character
                            // text plus the suffix decides whether the loop exits.
                            if ((hash.ToString() + vtthyf.xmfnpq(30679)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = 1;
                            break;
                        case 82:
                            // Returning ends the chain without calling HashChainStep09.
                            return;
                        default:
                            check = vtthyg.xmfnpt(1061);
                            break;
                    }
                }
            }

            HashChainStep09.Run(seed, text, context);
        }
    }
}
