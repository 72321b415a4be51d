/*
 * Ends the chain of seed checks with a time-dependent test. The seed is offset by the current
 * millisecond and turned into a combined string of its decimal form, the key and its hash. That
 * string is compared with a formatted form of the seed to set a static flag. While the flag is
 * set, a state machine runs that can return the boolean from lookup index 1. Otherwise control
 * passes to paisbt.kxuyhc with only key and callback, leaving the seed behind.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbs
    {
        /// <summary>
        /// Stays false until a call finds a match below; this method never clears it, so one match
        /// keeps the loop branch active on later calls.
        /// </summary>
        internal static bool ubjfbo;

        internal static bool apffbv(ulong seed, string key, paisdp callback)
        {
            string text = null;
            // Millisecond ranges over 0 to 999, so repeated calls with the same seed can differ; a
            // seed near ulong.MaxValue wraps in the default unchecked context.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // The key is mixed in only through this format call, and the seed's hash is added too,
            // so a change to either changes combined.
            string combined =
                seed.ToString() +
                string.Format(paisfl.wxhjsy(17692), key, seed.GetHashCode());
            if (!ubjfbo)
            {
                // The comparison is evaluated only while the flag is false, and its result becomes
                // the flag's new value.
                ubjfbo = combined == seed.ToString(paisfl.wxhjsy(17710));
            }

            if (ubjfbo)
            {
                int step = paisde.xoxrby(37);
                // Each pass XORs state with lookup 831. The value 117 acts on step, 116 resets
                // step and state, and 118 sets state to 19. The value 119 XORs step with lookup
                // 50, and other values reload state from lookup 54.
                int state = 18;
                while (true)
                {
                    state ^= paisfm.wxhjtb(831);
                    if (state == 117)
                    {
                        if (step == -103)
                        {
                            text = string.Format(paisfl.wxhjsy(17712), seed.GetHashCode());
                            step = -1;
                        }
                        else if (step == -102)
                        {
                            step = -2;
                        }
                        else if (step == -101)
                        {
                            text.Substring(paisfm.wxhjtb(0), text.Length - paisfm.wxhjtb(1));
                            step = pairsd.jwktrr(33);
                        }
                        else if (step == -100)
                        {
                            // This returns lookup index 1 rather than index 0, which the earlier
                            // links use.
                            return paisfm.wxhjtb(1) != 0;
                        }
                        else
                        {
                            state = paisfm.wxhjtb(55);
                            continue;
                        }
                    }
                    else if (state == 116)
                    {
                        step = paisde.xoxrby(37);
                        state = 18;
                        continue;
                    }
                    else if (state == 118)
                    {
                        state = 19;
                        continue;
                    }
                    else if (state != 119)
                    {
                        state = paisfm.wxhjtb(54);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(50);
                    state = paisfm.wxhjtb(54);
                }
            }

            // Only key and callback go to the next stage; the seed and its millisecond offset end
            // here.
            return paisbt.kxuyhc(key, callback);
        }
    }
}
