/*
 * Third link of the bool chain, called by vtthpa.pvkrcs and passing on to vtthpc.dfgglq. It
 * follows the pattern of the other links: a modulus, an optional XOR chosen by a remainder test,
 * and a two-level keyed loop that formats the reduced seed and measures the text. The forwarded
 * seed is the reduced, possibly mixed value. The fixed return ends the chain with xmfnpt(0) != 0.
 */
namespace AlleNo.Extensions
{
    internal static class vtthpb
    {
        internal static bool rblcbh(ulong seed, string key, vtthwh context)
        {
            string text = null;
            seed %= (ulong)vtthyg.xmfnpt(485);
            if ((decimal)seed < vtthyg.xmfnpt(486))
            {
                if (seed % (ulong)vtthyg.xmfnpt(11) < (ulong)vtthyg.xmfnpt(487))
                {
                    // When taken, the XOR changes the seed forwarded to dfgglq as well as the
                    // value that is formatted.
                    seed ^= (ulong)vtthyg.xmfnpt(488);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(489);
                int action = vtthyg.xmfnpt(55);
                int dispatch = vtthyg.xmfnpt(48);
                while (true)
                {
                    bool advance = false;
                    dispatch ^= vtthyg.xmfnpt(1042);
                    switch (dispatch)
                    {
                        case 88:
                            // Outer case 88 resets both codes to their starting values, so
                            // reaching it restarts the sequence from the beginning.
                            action = vtthyg.xmfnpt(55);
                            dispatch = vtthyg.xmfnpt(48);
                            break;
                        case 89:
                            switch (action)
                            {
                                case 87:
                                    action = vtthyg.xmfnpt(0);
                                    advance = true;
                                    break;
                                case 88:
                                    text = reduced.ToString(vtthyf.xmfnpq(31355));
                                    action = 14;
                                    advance = true;
                                    break;
                                case 89:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(text + vtthyf.xmfnpq(31333))) >= vtthyg.xmfnpt(6))
                                    {
                                        // Forwarding happens from inside the loop, so the call at
                                        // the end of the method is used only by seeds that skipped
                                        // the loop.
                                        return vtthpc.dfgglq(seed, key, context);
                                    }
                                    action = 13;
                                    advance = true;
                                    break;
                                case 90:
                                    return vtthyg.xmfnpt(0) != 0;
                                default:
                                    // An unmatched action code only rewrites dispatch and leaves
                                    // action as it is for the next pass.
                                    dispatch = 10;
                                    break;
                            }
                            break;
                        case 90:
                            dispatch = 8;
                            break;
                        case 91:
                            advance = true;
                            break;
                        default:
                            dispatch = vtthyg.xmfnpt(14);
                            break;
                    }
                    if (advance)
                    {
                        action ^= vtthyg.xmfnpt(495);
                        dispatch = vtthyg.xmfnpt(14);
                    }
                }
            }
            return vtthpc.dfgglq(seed, key, context);
        }
    }
}
