/*
 * Fifth link of the bool chain, from vtthpc.dfgglq to vtthpe.bclvpc. After the modulus, a seed
 * below the bound may be XOR-mixed, is reduced, and runs through the keyed two-level loop. Outer
 * codes pick a reset, a pass-through, an advance or the inner switch. The inner cases format the
 * reduced seed, test the length of the text, and then forward or return. The result comes either
 * from the later links or from the fixed expression xmfnpt(0) != 0.
 */
namespace AlleNo.Extensions
{
    internal static class vtthpd
    {
        internal static bool csrske(ulong seed, string key, vtthwh context)
        {
            string text = null;
            seed %= (ulong)vtthyg.xmfnpt(494);
            if ((decimal)seed < vtthyg.xmfnpt(59))
            {
                if (seed % (ulong)vtthyg.xmfnpt(495) < (ulong)vtthyg.xmfnpt(407))
                {
                    // The seed is mixed in place, so both reduced and the seed forwarded to bclvpc
                    // reflect the XOR.
                    seed ^= (ulong)vtthyg.xmfnpt(496);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(497);
                int action = vtthyg.xmfnpt(43);
                int dispatch = -27;
                while (true)
                {
                    bool advance = false;
                    dispatch ^= vtthyg.xmfnpt(960);
                    switch (dispatch)
                    {
                        case -79:
                            action = vtthyg.xmfnpt(43);
                            dispatch = -27;
                            break;
                        case -78:
                            // Pass-through state that only changes dispatch and spends one pass.
                            dispatch = -29;
                            break;
                        case -77:
                            switch (action)
                            {
                                case 79:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(text + vtthyf.xmfnpq(31255))) >= vtthyg.xmfnpt(6))
                                    {
                                        // Forwarding from here returns the result of bclvpc
                                        // directly as this method's result.
                                        return vtthpe.bclvpc(seed, key, context);
                                    }
                                    action = vtthyg.xmfnpt(48);
                                    advance = true;
                                    break;
                                case 80:
                                    action = 11;
                                    advance = true;
                                    break;
                                case 81:
                                    text = reduced.ToString(vtthyf.xmfnpq(31233));
                                    action = 20;
                                    advance = true;
                                    break;
                                case 82:
                                    return vtthyg.xmfnpt(0) != 0;
                                default:
                                    // An unmatched action code sets dispatch and leaves action for
                                    // the following pass, so the loop keeps going rather than
                                    // failing.
                                    dispatch = -32;
                                    break;
                            }
                            break;
                        case -76:
                            advance = true;
                            break;
                        default:
                            dispatch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(54);
                            break;
                    }
                    if (advance)
                    {
                        action ^= vtthyg.xmfnpt(1081);
                        dispatch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(54);
                    }
                }
            }
            return vtthpe.bclvpc(seed, key, context);
        }
    }
}
