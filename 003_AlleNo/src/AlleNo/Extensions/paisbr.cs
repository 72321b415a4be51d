/*
 * Runs the ninth check in a chain of seed checks. After a looked-up modulus and bound test, a loop
 * with state starting at -5 dispatches on an XORed state value, and a step code selects
 * formatting, a length test, or a return. The return uses the boolean from lookup index 0. A break
 * or a failed bound test sends seed, key and callback to paisbs.apffbv, whose result is returned.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbr
    {
        internal static bool uvkuyg(ulong seed, string key, paisdp callback)
        {
            string text = null;
            // If the looked-up modulus is zero this throws; no other check runs first.
            seed %= (ulong)paisfm.wxhjtb(1045);
            // A decimal comparison gives exact results between the unsigned seed and the signed
            // lookup bound.
            if ((decimal)seed < paisfm.wxhjtb(1046))
            {
                if (seed % (ulong)paisfm.wxhjtb(756) < (ulong)paisfm.wxhjtb(1047))
                {
                    seed ^= (ulong)paisfm.wxhjtb(1048);
                }

                ulong reduced = seed % (ulong)paisfm.wxhjtb(1049);
                // step starts from lookup index 1 and is reset to the same value when state
                // reaches -108, so this line and that branch must match.
                int step = paisfm.wxhjtb(1);
                int state = -5;
                while (true)
                {
                    // Each pass XORs state with lookup 28. The value -106 acts on step, -107
                    // reloads state from pairsd.jwktrr(35), and -105 XORs step with lookup 831.
                    // Any other value reloads state from paisde.xoxrby(41).
                    state ^= paisfm.wxhjtb(28);
                    if (state == -106)
                    {
                        if (step == 100)
                        {
                            text = reduced.ToString(paisfl.wxhjsy(17839));
                            step = paisfm.wxhjtb(6);
                        }
                        else if (step == 101)
                        {
                            step = 0;
                        }
                        else if (step == 102)
                        {
                            // A null text is read as empty in this concatenation, so the test
                            // works even before step 100 fills it.
                            if ((text + paisfl.wxhjsy(17862)).Length >= paisfm.wxhjtb(6))
                                break;
                            step = 2;
                        }
                        else if (step == 103)
                        {
                            return paisfm.wxhjtb(0) != 0;
                        }
                        else
                        {
                            state = -8;
                            continue;
                        }
                    }
                    else if (state == -108)
                    {
                        step = paisfm.wxhjtb(1);
                        state = -5;
                        continue;
                    }
                    else if (state == -107)
                    {
                        state = pairsd.jwktrr(35);
                        continue;
                    }
                    else if (state != -105)
                    {
                        state = paisde.xoxrby(41);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(831);
                    state = paisde.xoxrby(41);
                }
            }

            // Reached after a break or a failed bound test, passing the possibly XOR-adjusted seed
            // to the last link.
            return paisbs.apffbv(seed, key, callback);
        }
    }
}
