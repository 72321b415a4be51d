/*
 * First link of a second chain that runs through vtthpa to vtthpe and on to vtthpf.dirffv,
 * returning a bool. After a modulus, a seed below a bound may be XOR-mixed, then reduced and
 * formatted in a two-level keyed loop. Passing the loop's length test forwards the seed. The
 * loop's other exit returns the fixed value xmfnpt(0) != 0 and ends the chain. A seed at or above
 * the bound skips the loop and is forwarded at once.
 */
namespace AlleNo.Extensions
{
    internal static class vtthoz
    {
        internal static bool jxuwsb(ulong seed, string key, vtthwh context)
        {
            string text = null;
            seed %= (ulong)vtthyg.xmfnpt(475);
            // Casting to decimal lets a ulong be compared with an int bound, which C# does not
            // allow directly for non-constant values; the conversion is exact.
            if ((decimal)seed < vtthyg.xmfnpt(476))
            {
                if (seed % (ulong)vtthyg.xmfnpt(477) < (ulong)vtthyg.xmfnpt(27))
                {
                    seed ^= (ulong)vtthyg.xmfnpt(478);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(479);
                int action = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                int dispatch = -6;
                // while(true) ends only through a return, so every path out of this block leaves
                // the method.
                while (true)
                {
                    bool advance = false;
                    dispatch ^= vtthyg.xmfnpt(52);
                    switch (dispatch)
                    {
                        case -84:
                            switch (action)
                            {
                                case -83:
                                    action = -6;
                                    advance = true;
                                    break;
                                case -82:
                                    // text starts null and concatenation treats null as empty, so
                                    // before the formatting case runs, the count is just the
                                    // suffix length.
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(text + vtthyf.xmfnpq(31183))) >= vtthyg.xmfnpt(6))
                                    {
                                        return vtthpa.pvkrcs(seed, key, context);
                                    }
                                    action = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(53);
                                    advance = true;
                                    break;
                                case -81:
                                    text = reduced.ToString(vtthyf.xmfnpq(31160));
                                    action = -7;
                                    advance = true;
                                    break;
                                case -80:
                                    // Returns without calling pvkrcs, so none of the remaining
                                    // links run.
                                    return vtthyg.xmfnpt(0) != 0;
                                default:
                                    dispatch = -8;
                                    break;
                            }
                            break;
                        case -83:
                            action = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(58);
                            dispatch = -6;
                            break;
                        case -82:
                            dispatch = -5;
                            break;
                        case -81:
                            advance = true;
                            break;
                        default:
                            dispatch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                            break;
                    }
                    if (advance)
                    {
                        // action is XORed with a second constant here, so action codes assigned in
                        // the cases take effect only after this step.
                        action ^= vtthyg.xmfnpt(495);
                        dispatch = Microsoft.CodeAnalysis.EmbeddedAttribute.mxdyxb(51);
                    }
                }
            }
            return vtthpa.pvkrcs(seed, key, context);
        }
    }
}
