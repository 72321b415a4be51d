/*
 * Applies the seventh seed check in a chain. It reduces the seed with a looked-up modulus, and if
 * the result is below a looked-up bound it may XOR the seed, then runs a loop whose state moves
 * among negative values through XOR with a lookup. Depending on the step, the loop formats a
 * reduced value, tests its length, or returns this method's own boolean. A break, or a seed out of
 * bound, leads to paisbq.ayhphr, whose result is returned.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbp
    {
        internal static bool ooxmvr(ulong seed, string key, paisdp callback)
        {
            string text = null;
            // A zero lookup makes this modulo throw; a negative one becomes a large ulong in the
            // default unchecked cast.
            seed %= (ulong)paisfm.wxhjtb(1036);
            // The decimal cast allows an exact comparison between the unsigned seed and a possibly
            // negative int bound.
            if ((decimal)seed < paisfm.wxhjtb(21))
            {
                if (seed % (ulong)paisfm.wxhjtb(1037) < (ulong)paisfm.wxhjtb(1038))
                {
                    seed ^= (ulong)paisfm.wxhjtb(1039);
                }

                ulong reduced = seed % (ulong)paisfm.wxhjtb(1040);
                int step = pairsi.ihxjhx(60);
                // State begins at -12 and is XORed with lookup 884 each pass. The value -105
                // dispatches on step, -106 resets step and state, and -104 sets state to -11. The
                // value -103 XORs step with lookup 28; other values reload state from
                // paisde.xoxrby(41).
                int state = -12;
                while (true)
                {
                    state ^= paisfm.wxhjtb(884);
                    if (state == -105)
                    {
                        if (step == -105)
                        {
                            // The step -105 branch can test text before step -103 has set it;
                            // concatenating null gives just the looked-up string.
                            if ((text + paisfl.wxhjsy(18245)).Length >= paisfm.wxhjtb(6))
                                break;
                            step = -10;
                        }
                        else if (step == -104)
                        {
                            step = -12;
                        }
                        else if (step == -103)
                        {
                            text = reduced.ToString(paisfl.wxhjsy(17544));
                            step = -5;
                        }
                        else if (step == -102)
                        {
                            return paisfm.wxhjtb(0) != 0;
                        }
                        else
                        {
                            state = -5;
                            continue;
                        }
                    }
                    else if (state == -106)
                    {
                        step = pairsi.ihxjhx(60);
                        state = -12;
                        continue;
                    }
                    else if (state == -104)
                    {
                        state = -11;
                        continue;
                    }
                    else if (state != -103)
                    {
                        state = paisde.xoxrby(41);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(28);
                    state = paisde.xoxrby(41);
                }
            }

            // The possibly XOR-adjusted seed, not reduced, is what the next check receives.
            return paisbq.ayhphr(seed, key, callback);
        }
    }
}
