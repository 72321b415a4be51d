/*
 * Acts as the fifth seed check in a chain. After reducing the seed modulo a looked-up value, it
 * checks the remainder against a looked-up bound. Inside the bound, a loop driven by XORed state
 * values and a step code may format a reduced value into text, test its length, or return this
 * method's own boolean. Any break from the loop, and any seed outside the bound, ends in a call to
 * paisbo.fvtbtf with the same key and callback.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbn
    {
        internal static bool eeovnu(ulong seed, string key, paisdp callback)
        {
            string text = null;
            seed %= (ulong)paisfm.wxhjtb(1029);
            // The decimal cast keeps the comparison exact for the full unsigned seed range against
            // a signed lookup.
            if ((decimal)seed < paisfm.wxhjtb(884))
            {
                // Both the divisor and the threshold here are lookups, so whether the XOR below
                // happens cannot be read from this file alone.
                if (seed % (ulong)paisfm.wxhjtb(495) < (ulong)paisfm.wxhjtb(1003))
                {
                    seed ^= (ulong)paisfm.wxhjtb(1030);
                }

                ulong reduced = seed % (ulong)paisfm.wxhjtb(1031);
                int step = paisfm.wxhjtb(24);
                // From 2, each pass XORs state with lookup 1091. The value 106 runs the step
                // actions, 105 moves state to 7, and 107 resets step and state. The value 108 XORs
                // step with lookup 1089, and any other value reloads state from lookup 7.
                int state = 2;
                while (true)
                {
                    state ^= paisfm.wxhjtb(1091);
                    if (state == 106)
                    {
                        if (step == 109)
                        {
                            // The length test can run while text is still null, before step 110
                            // fills it, since concatenation treats null as empty.
                            if ((text + paisfl.wxhjsy(18427)).Length >= paisfm.wxhjtb(6))
                                break;
                            step = 22;
                        }
                        else if (step == 110)
                        {
                            text = reduced.ToString(paisfl.wxhjsy(18190));
                            step = 11;
                        }
                        else if (step == 111)
                        {
                            step = paisfm.wxhjtb(43);
                        }
                        else if (step == 112)
                        {
                            // Returning here means paisbo is skipped and the chain stops at this
                            // link.
                            return paisfm.wxhjtb(0) != 0;
                        }
                        else
                        {
                            state = 5;
                            continue;
                        }
                    }
                    else if (state == 105)
                    {
                        state = 7;
                        continue;
                    }
                    else if (state == 107)
                    {
                        step = paisfm.wxhjtb(24);
                        state = 2;
                        continue;
                    }
                    else if (state != 108)
                    {
                        state = paisfm.wxhjtb(7);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(1089);
                    state = paisfm.wxhjtb(7);
                }
            }

            return paisbo.fvtbtf(seed, key, callback);
        }
    }
}
