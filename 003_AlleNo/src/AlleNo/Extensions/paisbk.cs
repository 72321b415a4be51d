/*
 * Checks a seed as the second link of a chain. The seed is reduced modulo a looked-up value and,
 * if it is under another looked-up bound, drives a loop whose state is XORed each pass and whose
 * step chooses an action. The loop either returns this method's own boolean or breaks out. In that
 * case, and whenever the bound test fails, the call passes seed, key and callback to paisbl.bktwfb
 * and returns its result.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbk
    {
        internal static bool jmvckh(ulong seed, string key, paisdp callback)
        {
            string text = null;
            // Both the modulus and the bound come from paisfm.wxhjtb, so which branch runs depends
            // entirely on those lookups; a zero modulus throws.
            seed %= (ulong)paisfm.wxhjtb(1014);
            // A decimal comparison avoids mixing a ulong with an int lookup, which C# would
            // otherwise reject or misread across signs.
            if ((decimal)seed < paisfm.wxhjtb(62))
            {
                if (seed % (ulong)paisfm.wxhjtb(1015) < (ulong)paisfm.wxhjtb(1016))
                {
                    seed ^= (ulong)paisfm.wxhjtb(1017);
                }

                ulong reduced = seed % (ulong)paisfm.wxhjtb(1018);
                int step = paisfm.wxhjtb(51);
                // Starting at 29, each pass XORs state with the lookup at index 29. A result of
                // 107 runs the step actions, 108 resets step and state to their start values, and
                // 109 sets state to 30. A result of 110 falls through to the step XOR at the
                // bottom, and anything else reloads state from index 127.
                int state = 29;
                while (true)
                {
                    state ^= paisfm.wxhjtb(29);
                    if (state == 107)
                    {
                        if (step == 100)
                        {
                            text = reduced.ToString(paisfl.wxhjsy(18054));
                            step = 14;
                        }
                        else if (step == 101)
                        {
                            // A null text still works here because concatenation treats null as
                            // empty; breaking skips the return below and continues down the chain.
                            if ((text + paisfl.wxhjsy(18056)).Length >= paisfm.wxhjtb(6))
                                break;
                            step = 12;
                        }
                        else if (step == 102)
                        {
                            step = paisfm.wxhjtb(36);
                        }
                        else if (step == 103)
                        {
                            // Returning here stops the chain, so paisbl is not called on this
                            // path.
                            return paisfm.wxhjtb(0) != 0;
                        }
                        else
                        {
                            state = 31;
                            continue;
                        }
                    }
                    else if (state == 108)
                    {
                        step = paisfm.wxhjtb(51);
                        state = 29;
                        continue;
                    }
                    else if (state == 109)
                    {
                        state = 30;
                        continue;
                    }
                    else if (state != 110)
                    {
                        state = paisfm.wxhjtb(127);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(574);
                    state = paisfm.wxhjtb(127);
                }
            }

            return paisbl.bktwfb(seed, key, callback);
        }
    }
}
