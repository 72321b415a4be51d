/*
 * Runs the thirteenth step of the seed chain. The incoming seed is reduced by a looked-up modulus,
 * and a dispatch loop chooses between skipping, stopping plainly and mixing the seed with an XOR.
 * When the step is not skipped, a check loop hashes the remainder k through a looked-up format,
 * tests the length of the hash text and may return, which ends the chain early. Otherwise the seed
 * goes to HashChainStep14.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep13
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // A zero modulus throws DivideByZeroException; a negative int turns into a large ulong
            // through the cast.
            seed %= (ulong)vtthyg.xmfnpt(827);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // Each pass XORs state before matching a case, and the default branch resets state to
            // this initial value.
            int state = vtthyg.xmfnpt(4);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(40);
                switch (state)
                {
                    case 86:
                        if (seed >= (ulong)vtthyg.xmfnpt(828))
                        {
                            // This is the only branch that sets skip; a skip bypasses the hashing
                            // but still forwards the seed.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = 8;
                        break;
                    case 87:
                        state = 7;
                        break;
                    case 88:
                        if (seed % (ulong)vtthyg.xmfnpt(829) >= (ulong)vtthyg.xmfnpt(4))
                            deciding = false;
                        else
                            state = vtthyg.xmfnpt(48);
                        break;
                    case 89:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthyg.xmfnpt(4);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(830);
                // k is taken after any mixing and computed once, before the loop.
                ulong k = seed % (ulong)vtthyg.xmfnpt(831);
                bool checking = true;
                int check = vtthyg.xmfnpt(7);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(40);
                    switch (check)
                    {
                        case 83:
                            // With hash still 0, the text is "0" plus the suffix; otherwise the
                            // hash contributes one to eleven characters before it is compared with
                            // the bound.
                            if ((hash.ToString() + vtthyf.xmfnpq(28754)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = vtthyg.xmfnpt(4);
                            break;
                        case 84:
                            hash = k.ToString(vtthyf.xmfnpq(28763)).GetHashCode();
                            check = 3;
                            break;
                        case 85:
                            check = 5;
                            break;
                        case 86:
                            // A return at this point leaves HashChainStep14 and the rest of the
                            // chain uncalled.
                            return;
                        default:
                            check = vtthyg.xmfnpt(7);
                            break;
                    }
                }
            }

            HashChainStep14.Run(seed, text, context);
        }
    }
}
