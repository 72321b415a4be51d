/*
 * Runs the ninth step of the seed chain. The incoming seed is reduced modulo a looked-up value. A
 * dispatch loop then settles on skipping, stopping plainly or mixing the seed with an XOR. Unless
 * the step is skipped, a check loop hashes the remainder k's formatted text, measures the hash
 * text with a suffix and may return early, which ends the chain. Otherwise HashChainStep10
 * receives the seed with text and context unchanged.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep09
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // A zero divisor throws here; after this line the seed is smaller than the divisor.
            seed %= (ulong)vtthyg.xmfnpt(810);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // The case that runs is state after the XOR at the top of each pass; unmatched values
            // return to this initial state.
            int state = vtthyg.xmfnpt(1);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(52);
                switch (state)
                {
                    case 82:
                        if (seed % (ulong)vtthyg.xmfnpt(811) >= (ulong)vtthyg.xmfnpt(5))
                            deciding = false;
                        else
                            state = 0;
                        break;
                    case 83:
                        state = vtthyg.xmfnpt(4);
                        break;
                    case 84:
                        if (seed >= (ulong)vtthyg.xmfnpt(622))
                        {
                            // skip is set only on this branch, and it bypasses the hash loop but
                            // not the forward call.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = 7;
                        break;
                    case 85:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthyg.xmfnpt(1);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(812);
                // k comes from the seed after any mixing, but the forwarded value is the seed
                // itself.
                ulong k = seed % (ulong)vtthyg.xmfnpt(813);
                bool checking = true;
                int check = vtthyg.xmfnpt(42);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(1081);
                    switch (check)
                    {
                        case 85:
                            // While hash is still at its default of 0, the text measured is "0"
                            // plus the suffix. Otherwise an int contributes one to eleven
                            // characters.
                            if ((hash.ToString() + vtthyf.xmfnpq(30663)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = vtthyg.xmfnpt(6);
                            break;
                        case 86:
                            hash = k.ToString(vtthyf.xmfnpq(30671)).GetHashCode();
                            check = 14;
                            break;
                        case 87:
                            check = 12;
                            break;
                        case 88:
                            // The early return means HashChainStep10 and the rest never run.
                            return;
                        default:
                            check = vtthyg.xmfnpt(42);
                            break;
                    }
                }
            }

            HashChainStep10.Run(seed, text, context);
        }
    }
}
