/*
 * Runs the third step of the seed chain. The incoming seed is reduced modulo a looked-up divisor,
 * and a dispatch loop decides whether the step is skipped, left plain or mixed by XOR. If the step
 * is not skipped, a second loop hashes the formatted remainder k and either leaves the loop or
 * returns, and the return stops the chain. Otherwise HashChainStep04 receives the updated seed and
 * the same text and context.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep03
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // This bounds the seed below the looked-up divisor; a zero divisor raises
            // DivideByZeroException.
            seed %= (ulong)vtthyg.xmfnpt(786);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // The XOR at the top of each pass decides which case runs. The default branch resets
            // state to this start value, and the loop repeats until a branch clears deciding.
            int state = vtthyg.xmfnpt(12);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(1083);
                switch (state)
                {
                    case 82:
                        if (seed % (ulong)vtthyg.xmfnpt(788) >= (ulong)vtthyg.xmfnpt(6))
                            deciding = false;
                        else
                            state = 1;
                        break;
                    case 83:
                        if (seed >= (ulong)vtthyg.xmfnpt(787))
                        {
                            // A skipped step still forwards its reduced seed; only the hash loop
                            // is bypassed.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = vtthyg.xmfnpt(4);
                        break;
                    case 84:
                        state = 0;
                        break;
                    case 85:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthyg.xmfnpt(12);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(789);
                // k is computed once, before the loop, so the hashing case always formats the same
                // remainder.
                ulong k = seed % (ulong)vtthyg.xmfnpt(227);
                bool checking = true;
                int check = vtthyg.xmfnpt(28);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(47);
                    switch (check)
                    {
                        case 84:
                            hash = k.ToString(vtthyf.xmfnpq(28922)).GetHashCode();
                            check = vtthyg.xmfnpt(43);
                            break;
                        case 85:
                            check = 9;
                            break;
                        case 86:
                            // The int text is one to eleven characters long, so the looked-up
                            // suffix and the looked-up bound together decide whether the loop
                            // exits.
                            if ((hash.ToString() + vtthyf.xmfnpq(28900)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = 11;
                            break;
                        case 87:
                            // The return leaves the chain at this step; HashChainStep04 is not
                            // called.
                            return;
                        default:
                            check = vtthyg.xmfnpt(28);
                            break;
                    }
                }
            }

            HashChainStep04.Run(seed, text, context);
        }
    }
}
