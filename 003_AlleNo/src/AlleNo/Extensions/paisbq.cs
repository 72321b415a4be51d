/*
 * Forms the eighth seed check in a chain. The seed is reduced by one looked-up modulus and tested
 * against a looked-up bound. Inside that bound, a state machine starting at state 25 and a
 * looked-up step either returns the boolean from lookup index 0 or breaks out. When it breaks, and
 * when the bound test fails, seed, key and callback pass unchanged in role to paisbr.uvkuyg. Its
 * result becomes this method's result.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbq
    {
        internal static bool ayhphr(ulong seed, string key, paisdp callback)
        {
            string text = null;
            // The divisor comes from a lookup; zero throws DivideByZeroException before the bound
            // test.
            seed %= (ulong)paisfm.wxhjtb(1041);
            // Casting to decimal lets a ulong be compared with an int lookup exactly in either
            // sign.
            if ((decimal)seed < paisfm.wxhjtb(501))
            {
                // The threshold here uses lookup 1021, which paisbl also uses as a modulus; the
                // two tests need not agree.
                if (seed % (ulong)paisfm.wxhjtb(1042) < (ulong)paisfm.wxhjtb(1021))
                {
                    seed ^= (ulong)paisfm.wxhjtb(1043);
                }

                ulong reduced = seed % (ulong)paisfm.wxhjtb(1044);
                int step = paisfm.wxhjtb(1061);
                // Each pass XORs state with lookup 28. The value 115 acts on step, 114 resets step
                // and state, and 116 reloads state from lookup 127. The value 117 XORs step with
                // lookup 30, and all other values reload state from lookup 656.
                int state = 25;
                while (true)
                {
                    state ^= paisfm.wxhjtb(28);
                    if (state == 115)
                    {
                        if (step == 115)
                        {
                            text = reduced.ToString(paisfl.wxhjsy(17436));
                            step = 27;
                        }
                        else if (step == 116)
                        {
                            // text is null until step 115 runs, and concatenation treats that null
                            // as empty, so this test holds either way.
                            if ((text + paisfl.wxhjsy(17438)).Length >= paisfm.wxhjtb(6))
                                break;
                            step = paisfm.wxhjtb(1033);
                        }
                        else if (step == 117)
                        {
                            step = 26;
                        }
                        else if (step == 118)
                        {
                            // Returning here ends the chain without reaching paisbr.
                            return paisfm.wxhjtb(0) != 0;
                        }
                        else
                        {
                            state = 30;
                            continue;
                        }
                    }
                    else if (state == 114)
                    {
                        step = paisfm.wxhjtb(1061);
                        state = 25;
                        continue;
                    }
                    else if (state == 116)
                    {
                        state = paisfm.wxhjtb(127);
                        continue;
                    }
                    else if (state != 117)
                    {
                        state = paisfm.wxhjtb(656);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(30);
                    state = paisfm.wxhjtb(656);
                }
            }

            return paisbr.uvkuyg(seed, key, callback);
        }
    }
}
