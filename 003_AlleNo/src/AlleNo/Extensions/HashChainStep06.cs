/*
 * Runs the sixth step of the chain on the seed it inherits. The seed is reduced by a looked-up
 * divisor, and a state machine settles whether the step is skipped, plain or XOR-mixed. Unless it
 * is skipped, a second state machine hashes the formatted remainder and either exits normally or
 * returns, and the return aborts every later step. After a normal exit or a skip, HashChainStep07
 * receives the seed together with the unchanged text and context.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep06
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // Reducing with a zero divisor would throw; a negative int divisor becomes a very
            // large ulong through the cast.
            seed %= (ulong)vtthyg.xmfnpt(798);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // The state is XORed at the top of each pass, so the literals set in the cases are
            // values before the XOR. Unmatched results restart from this initial state.
            int state = IronXL.RangeAddress.qrqttx(49);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(1081);
                switch (state)
                {
                    case -90:
                        if (seed % (ulong)vtthyg.xmfnpt(9) >= (ulong)vtthyg.xmfnpt(4))
                            deciding = false;
                        else
                            state = -14;
                        break;
                    case -89:
                        if (seed >= (ulong)vtthyg.xmfnpt(799))
                        {
                            // The skip path still reaches the forward call; it only bypasses
                            // mixing and hashing.
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = IronXL.RangeAddress.qrqttx(56);
                        break;
                    case -88:
                        state = -13;
                        break;
                    case -87:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = IronXL.RangeAddress.qrqttx(49);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(800);
                // k is derived once from the mixed or plain seed and is the only input to the
                // hash.
                ulong k = seed % (ulong)vtthyg.xmfnpt(801);
                bool checking = true;
                int check = IronXL.RangeAddress.qrqttx(57);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(31);
                    switch (check)
                    {
                        case -86:
                            // An int's text has one to eleven characters, and hash is still 0
                            // unless the hashing case has run. The length of this text plus the
                            // suffix chooses between exiting and moving on.
                            if ((hash.ToString() + vtthyf.xmfnpq(28848)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = -11;
                            break;
                        case -85:
                            check = -13;
                            break;
                        case -84:
                            hash = k.ToString(vtthyf.xmfnpq(28862)).GetHashCode();
                            check = vtthkb.jvhemn(82);
                            break;
                        case -83:
                            // Returning here skips HashChainStep07 and the rest of the chain.
                            return;
                        default:
                            check = IronXL.RangeAddress.qrqttx(57);
                            break;
                    }
                }
            }

            HashChainStep07.Run(seed, text, context);
        }
    }
}
