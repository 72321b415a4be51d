/*
 * Runs the fifth step of the seed chain. The seed is first reduced modulo a looked-up value. A
 * dispatch loop then ends in one of three ways: skip, plain stop or mix, and only the mix exit
 * XORs the seed. Without a skip, a second loop hashes the remainder k formatted with a looked-up
 * format string, tests the length of the hash text and may return, which ends the chain. If it
 * does not return, HashChainStep06 receives the seed.
 */
namespace AlleNo.Extensions
{
    internal static class HashChainStep05
    {
        internal static void Run(ulong seed, string text, vtthwh context)
        {
            int hash = default;
            // A zero divisor throws DivideByZeroException; otherwise the seed ends up smaller than
            // the divisor.
            seed %= (ulong)vtthyg.xmfnpt(794);
            bool skip = false;
            bool mix = false;
            bool deciding = true;
            // Every pass applies the XOR before the switch, and any value without a matching case
            // falls back to this start value.
            int state = IronXL.RangeAddress.qrqttx(56);
            while (deciding)
            {
                state ^= vtthyg.xmfnpt(52);
                switch (state)
                {
                    case -88:
                        // Skip is set only here, by comparing the reduced seed with a second
                        // looked-up bound.
                        if (seed >= (ulong)vtthyg.xmfnpt(795))
                        {
                            skip = true;
                            deciding = false;
                        }
                        else
                            state = -1;
                        break;
                    case -87:
                        state = -4;
                        break;
                    case -86:
                        if (seed % (ulong)vtthyg.xmfnpt(190) >= (ulong)vtthyg.xmfnpt(7))
                            deciding = false;
                        else
                            state = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(59);
                        break;
                    case -85:
                        mix = true;
                        deciding = false;
                        break;
                    default:
                        state = IronXL.RangeAddress.qrqttx(56);
                        break;
                }
            }

            if (!skip)
            {
                if (mix)
                    seed ^= (ulong)vtthyg.xmfnpt(796);
                // k comes from the seed after any mixing, but the forwarded value is seed, not k.
                ulong k = seed % (ulong)vtthyg.xmfnpt(797);
                bool checking = true;
                int check = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(68);
                while (checking)
                {
                    check ^= vtthyg.xmfnpt(40);
                    switch (check)
                    {
                        case -92:
                            // hash is 0 if this case runs before the hashing case. Its text, one
                            // to eleven characters, plus the suffix is compared with the looked-up
                            // bound.
                            if ((hash.ToString() + vtthyf.xmfnpq(28870)).Length >= vtthyg.xmfnpt(6))
                                checking = false;
                            else
                                check = -9;
                            break;
                        case -91:
                            check = vtthkb.jvhemn(69);
                            break;
                        case -90:
                            hash = k.ToString(vtthyf.xmfnpq(28879)).GetHashCode();
                            check = -12;
                            break;
                        case -89:
                            // This return stops the chain: HashChainStep06 does not run.
                            return;
                        default:
                            check = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(68);
                            break;
                    }
                }
            }

            HashChainStep06.Run(seed, text, context);
        }
    }
}
