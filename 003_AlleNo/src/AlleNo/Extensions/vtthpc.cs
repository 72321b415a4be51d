/*
 * Fourth link of the bool chain, between vtthpb.rblcbh and vtthpd.csrske. A seed under the bound
 * is optionally XOR-mixed and then reduced. A keyed outer dispatch then drives an inner action
 * switch that formats the reduced seed and tests the text length. That switch either forwards to
 * csrske or returns a fixed bool. A seed not under the bound is forwarded at once.
 */
namespace AlleNo.Extensions
{
    internal static class vtthpc
    {
        internal static bool dfgglq(ulong seed, string key, vtthwh context)
        {
            string text = null;
            seed %= (ulong)vtthyg.xmfnpt(490);
            if ((decimal)seed < vtthyg.xmfnpt(32))
            {
                // A remainder below the bound mixes the seed; one equal to or above it leaves the
                // seed unchanged.
                if (seed % (ulong)vtthyg.xmfnpt(341) < (ulong)vtthyg.xmfnpt(491))
                {
                    seed ^= (ulong)vtthyg.xmfnpt(492);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(493);
                int action = vtthyg.xmfnpt(7);
                int dispatch = vtthyg.xmfnpt(1);
                while (true)
                {
                    bool advance = false;
                    dispatch ^= vtthyg.xmfnpt(515);
                    switch (dispatch)
                    {
                        case 84:
                            switch (action)
                            {
                                case 84:
                                    action = 6;
                                    advance = true;
                                    break;
                                case 85:
                                    // The null-initialised text counts as empty in this
                                    // concatenation, so the result depends on whether case 86 has
                                    // run.
                                    if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(text + vtthyf.xmfnpq(31309))) >= vtthyg.xmfnpt(6))
                                    {
                                        return vtthpd.csrske(seed, key, context);
                                    }
                                    action = vtthyg.xmfnpt(8);
                                    advance = true;
                                    break;
                                case 86:
                                    text = reduced.ToString(vtthyf.xmfnpq(31294));
                                    action = 7;
                                    advance = true;
                                    break;
                                case 87:
                                    // The only exit that does not reach csrske; it uses the same
                                    // xmfnpt(0) != 0 expression as the other links.
                                    return vtthyg.xmfnpt(0) != 0;
                                default:
                                    dispatch = 0;
                                    break;
                            }
                            break;
                        case 85:
                            dispatch = 3;
                            break;
                        case 86:
                            action = vtthyg.xmfnpt(7);
                            dispatch = vtthyg.xmfnpt(1);
                            break;
                        case 87:
                            advance = true;
                            break;
                        default:
                            dispatch = vtthyg.xmfnpt(5);
                            break;
                    }
                    if (advance)
                    {
                        // Action codes are keyed with xmfnpt(1042) on each advance, while dispatch
                        // is keyed with xmfnpt(515) every pass.
                        action ^= vtthyg.xmfnpt(1042);
                        dispatch = vtthyg.xmfnpt(5);
                    }
                }
            }
            return vtthpd.csrske(seed, key, context);
        }
    }
}
