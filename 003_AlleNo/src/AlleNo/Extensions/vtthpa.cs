/*
 * Second link of the bool chain, from vtthoz.jxuwsb to vtthpb.rblcbh. After the modulus, a seed
 * below a bound is XOR-mixed if a second remainder is small. It then enters a two-level keyed loop
 * whose outer dispatch code selects the inner action switch, a reset, a pass-through or an
 * advance. The inner cases format the reduced seed, test the length of the text, and either
 * forward the seed or return a fixed bool.
 */
namespace AlleNo.Extensions
{
    internal static class vtthpa
    {
        internal static bool pvkrcs(ulong seed, string key, vtthwh context)
        {
            string text = null;
            seed %= (ulong)vtthyg.xmfnpt(480);
            if ((decimal)seed < vtthyg.xmfnpt(52))
            {
                // Mixing here is decided by the remainder directly, with no step loop: a remainder
                // below the bound XORs the seed.
                if (seed % (ulong)vtthyg.xmfnpt(481) < (ulong)vtthyg.xmfnpt(482))
                {
                    seed ^= (ulong)vtthyg.xmfnpt(483);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(484);
                int action = vtthyg.xmfnpt(20);
                int dispatch = -25;
                while (true)
                {
                    bool advance = false;
                    dispatch ^= vtthyg.xmfnpt(515);
                    switch (dispatch)
                    {
                        case -82:
                            dispatch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                            break;
                        case -81:
                            switch (action)
                            {
                                case 92:
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(text + vtthyf.xmfnpq(31121))) >= vtthyg.xmfnpt(6))
                                    {
                                        return vtthpb.rblcbh(seed, key, context);
                                    }
                                    action = 14;
                                    advance = true;
                                    break;
                                case 93:
                                    // The formatted text persists across passes, so the length
                                    // test in case 92 sees it once this case has run.
                                    text = reduced.ToString(vtthyf.xmfnpq(31106));
                                    action = 13;
                                    advance = true;
                                    break;
                                case 94:
                                    action = 15;
                                    advance = true;
                                    break;
                                case 95:
                                    return vtthyg.xmfnpt(0) != 0;
                                default:
                                    dispatch = -26;
                                    break;
                            }
                            break;
                        case -80:
                            action = vtthyg.xmfnpt(20);
                            dispatch = -25;
                            break;
                        case -79:
                            advance = true;
                            break;
                        default:
                            dispatch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                            break;
                    }
                    if (advance)
                    {
                        // action is XORed with a different constant than dispatch, so the two code
                        // spaces are keyed separately.
                        action ^= vtthyg.xmfnpt(960);
                        dispatch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                    }
                }
            }
            // Reached only when the seed was not below the bound, since the loop above exits only
            // by returning.
            return vtthpb.rblcbh(seed, key, context);
        }
    }
}
