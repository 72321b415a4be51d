/*
 * Runs the second step of the chain on the seed it receives from HashChainStep01. The seed is
 * reduced modulo another looked-up divisor. A state machine then picks one of three exits: a plain
 * stop, a skip or a mix. Unless the step is skipped, a check loop formats a remainder of the seed,
 * hashes the text and may return, which ends the chain early. If it does not, the reduced or mixed
 * seed goes to HashChainStep03.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep02
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // The modulo throws if the looked-up divisor is zero. A negative int would become a
            // very large ulong through the cast, and most seeds would then pass through unchanged.
            seed %= (ulong)vtthyg.xmfnpt(783);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // The switch tests state only after it has been XORed, so the assignments inside the
            // cases are pre-images of the next case, not case labels themselves.
            int state = vtthyg.xmfnpt(6);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(1081);
                switch (state)
                {
                    case 87:
                        if (seed % (ulong)vtthyg.xmfnpt(627) >= (ulong)vtthyg.xmfnpt(7))
                            deciding = false;
                        else
                            state = 1;
                        break;
                    case 88:
                        if (seed >= (ulong)vtthyg.xmfnpt(784))
                        {
                            // This is the only way to set skip: the reduced seed must reach a
                            // second bound.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = vtthyg.xmfnpt(20);
                        break;
                    case 89:
                        state = 2;
                        break;
                    case 90:
                        // This is the only exit that sets mix, and the seed is XORed only when mix
                        // is set.
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthyg.xmfnpt(6);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(785);
                ulong k = seed % (ulong)vtthyg.xmfnpt(510);
                bool checking = true;
                int check = vtthyg.xmfnpt(5);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(1084);
                    switch (check)
                    {
                        case 90:
                            // hash keeps its default of 0 until case 91 runs, so the length here
                            // may come from "0" plus the suffix.
                            if ((hash.ToString() + vtthyf.xmfnpq(28681)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = vtthyg.xmfnpt(7);
                            break;
                        case 91:
                            hash = k.ToString(vtthyf.xmfnpq(28918)).GetHashCode();
                            check = 3;
                            break;
                        case 92:
                            check = 5;
                            break;
                        case 93:
                            // An early return leaves HashChainStep03 and every later step
                            // uncalled.
                            return;
                        default:
                            check = vtthyg.xmfnpt(5);
                            break;
                    }
                }
            }

            HashChainStep03.Run(seed, text, context);
        }
    }
}
