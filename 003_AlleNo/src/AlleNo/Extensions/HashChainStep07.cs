/*
 * Runs the seventh step of the seed chain. The seed is reduced modulo a looked-up divisor, and a
 * flattened decision loop picks among three exits: skip, plain or mix. A step that is not skipped
 * XORs the seed when mix is set, computes the remainder k, hashes k's formatted text and checks a
 * length. It may return, and the chain ends there. Otherwise the updated seed continues to
 * HashChainStep08.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep07
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // If the divisor is zero, this line throws; any other divisor leaves the seed below
            // it.
            seed %= (ulong)vtthyg.xmfnpt(802);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // Case labels are matched against state after the XOR, and the default branch puts
            // back this starting value.
            int state = vtthyg.xmfnpt(55);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(36);
                switch (state)
                {
                    case 83:
                        state = 9;
                        break;
                    case 84:
                        if (seed % (ulong)vtthyg.xmfnpt(344) >= (ulong)vtthyg.xmfnpt(4))
                            deciding = false;
                        else
                            state = vtthyg.xmfnpt(20);
                        break;
                    case 85:
                        if (seed >= (ulong)vtthyg.xmfnpt(803))
                        {
                            // Skipping requires the reduced seed to reach a second looked-up
                            // bound.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = 14;
                        break;
                    case 86:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthyg.xmfnpt(55);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(804);
                // Only seed, not k, is passed on; k feeds the hash alone.
                ulong k = seed % (ulong)vtthyg.xmfnpt(805);
                bool checking = true;
                int check = vtthyg.xmfnpt(1);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(1081);
                    switch (check)
                    {
                        case 89:
                            check = 2;
                            break;
                        case 90:
                            hash = k.ToString(vtthyf.xmfnpq(30706)).GetHashCode();
                            check = 0;
                            break;
                        case 91:
                            // Until the hashing case runs, hash stays 0, so the test may measure
                            // "0" plus the suffix. Otherwise the text has one to eleven
                            // characters.
                            if ((hash.ToString() + vtthyf.xmfnpq(30718)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = 7;
                            break;
                        case 92:
                            // This return prevents HashChainStep08 and every later step from
                            // running.
                            return;
                        default:
                            check = vtthyg.xmfnpt(1);
                            break;
                    }
                }
            }

            HashChainStep08.Run(seed, text, context);
        }
    }
}
