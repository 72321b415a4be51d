/*
 * Tests a seed as the third link of a chain of checks. It narrows the seed modulo a looked-up
 * value, and if the remainder is under a looked-up bound it runs a two-variable state machine; a
 * value derived from that remainder may be formatted into text. The machine can return a boolean
 * from lookup index 0 or break out. Breaking, or failing the bound test, sends seed, key and
 * callback to paisbm.eokorb, whose result this method returns.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbl
    {
        internal static bool bktwfb(ulong seed, string key, paisdp callback)
        {
            string text = null;
            seed %= (ulong)paisfm.wxhjtb(1019);
            // The decimal cast gives an exact comparison between the unsigned seed and a signed
            // lookup without overflow or sign issues.
            if ((decimal)seed < paisfm.wxhjtb(1020))
            {
                if (seed % (ulong)paisfm.wxhjtb(1021) < (ulong)paisfm.wxhjtb(1022))
                {
                    // Only the forwarded seed sees this XOR, because reduced is computed from it
                    // afterward but only feeds the formatted text.
                    seed ^= (ulong)paisfm.wxhjtb(1023);
                }

                ulong reduced = seed % (ulong)paisfm.wxhjtb(1024);
                int step = pairsd.jwktrr(33);
                // Beginning at 6, state is XORed with lookup 433 each pass. At 108 the current
                // step acts, at 109 both variables reset, and at 110 state becomes 7. At 111 step
                // is XORed with lookup 28; other values reload state from lookup 8.
                int state = 6;
                while (true)
                {
                    state ^= paisfm.wxhjtb(433);
                    if (state == 108)
                    {
                        if (step == -109)
                        {
                            step = -1;
                        }
                        else if (step == -108)
                        {
                            text = reduced.ToString(paisfl.wxhjsy(17947));
                            step = -7;
                        }
                        else if (step == -107)
                        {
                            // Runs after step -108 fills text on a path that reaches it first,
                            // though a null text would count as empty here anyway.
                            if ((text + paisfl.wxhjsy(17985)).Length >= paisfm.wxhjtb(6))
                                break;
                            step = -6;
                        }
                        else if (step == -106)
                        {
                            return paisfm.wxhjtb(0) != 0;
                        }
                        else
                        {
                            state = paisfm.wxhjtb(7);
                            continue;
                        }
                    }
                    else if (state == 109)
                    {
                        step = pairsd.jwktrr(33);
                        state = 6;
                        continue;
                    }
                    else if (state == 110)
                    {
                        state = 7;
                        continue;
                    }
                    else if (state != 111)
                    {
                        state = paisfm.wxhjtb(8);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(28);
                    state = paisfm.wxhjtb(8);
                }
            }

            // Reached after a break or when the seed is outside the bound, carrying the possibly
            // XOR-adjusted seed forward.
            return paisbm.eokorb(seed, key, callback);
        }
    }
}
