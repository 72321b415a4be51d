/*
 * Runs one step of a chain that carries a ulong seed, a string and a context object. The seed is
 * first reduced modulo a looked-up divisor. A state loop then decides whether to skip the step,
 * leave the seed as it is or XOR-mix it. Unless the step is skipped, a second loop builds a hash
 * from the seed's formatted remainder and may end the whole chain by returning. Otherwise the seed
 * goes on to HashChainStep02, with text and context passed through unchanged.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep01
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // A zero divisor here throws DivideByZeroException; after this line, the seed is
            // smaller than the divisor.
            seed %= (ulong)vtthyg.xmfnpt(780);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // Each pass XORs state before the switch, so a literal assigned in a case names the
            // next case only after that XOR. Any value that matches no case restarts the loop from
            // this initial value.
            int state = vtthkb.jvhemn(69);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(1084);
                switch (state)
                {
                    case -86:
                        state = -13;
                        break;
                    case -85:
                        if (seed % (ulong)vtthyg.xmfnpt(782) >= (ulong)vtthyg.xmfnpt(4))
                            deciding = false;
                        else
                            state = -12;
                        break;
                    case -84:
                        if (seed >= (ulong)vtthyg.xmfnpt(781))
                        {
                            // Skipping bypasses the hash loop but not the forward call at the end.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = vtthkb.jvhemn(82);
                        break;
                    case -83:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = vtthkb.jvhemn(69);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(139);
                // k is taken from the possibly mixed seed, but only seed itself moves on to the
                // next step.
                ulong k = seed % (ulong)vtthyg.xmfnpt(620);
                bool checking = true;
                int check = vtthyg.xmfnpt(5);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(960);
                    switch (check)
                    {
                        case 83:
                            hash = k.ToString(vtthyf.xmfnpq(28703)).GetHashCode();
                            check = vtthyg.xmfnpt(8);
                            break;
                        case 84:
                            // If this test runs before the hashing case, hash is still 0. An int
                            // prints as one to eleven characters; -2147483648, for example, has
                            // eleven.
                            if ((hash.ToString() + vtthyf.xmfnpq(28697)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = 7;
                            break;
                        case 85:
                            check = 4;
                            break;
                        case 86:
                            // Returning here ends the chain, so no later step runs for this call.
                            return;
                        default:
                            check = vtthyg.xmfnpt(5);
                            break;
                    }
                }
            }

            HashChainStep02.Run(seed, text, context);
        }
    }
}
