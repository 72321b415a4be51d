/*
 * Makes the sixth check in a chain of seed checks. Its loop starts both state and step from calls
 * into pairsd and pairsi, so the initial dispatch depends on those classes as well as on paisfm
 * lookups. When the reduced seed falls under a looked-up bound, the loop may format text, XOR its
 * step, or return the boolean from lookup index 0. Otherwise, or after a break, it hands seed, key
 * and callback to paisbp.ooxmvr and returns that result.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbo
    {
        internal static bool fvtbtf(ulong seed, string key, paisdp callback)
        {
            string text = null;
            // The modulus is a lookup; if it is zero the modulo throws before anything else runs.
            seed %= (ulong)paisfm.wxhjtb(1032);
            // Decimal represents all ulong and int values exactly, so a negative lookup does not
            // distort this test.
            if ((decimal)seed < paisfm.wxhjtb(1033))
            {
                if (seed % (ulong)paisfm.wxhjtb(23) < (ulong)paisfm.wxhjtb(545))
                {
                    seed ^= (ulong)paisfm.wxhjtb(1034);
                }

                ulong reduced = seed % (ulong)paisfm.wxhjtb(1035);
                int step = pairsi.ihxjhx(60);
                // Here the state dispatch values are negative. Each pass XORs state with lookup
                // 574. The value -110 acts on step, -112 reloads step and state from the same
                // calls as here, and -111 sets state to -6. The value -109 XORs step with lookup
                // 1091, and any other value takes state from pairsd.jwktrr(35).
                int state = pairsd.jwktrr(33);
                while (true)
                {
                    state ^= paisfm.wxhjtb(574);
                    if (state == -110)
                    {
                        if (step == -102)
                        {
                            // A null text counts as empty in this concatenation, so the check
                            // still works if step -101 has not yet run.
                            if ((text + paisfl.wxhjsy(18192)).Length >= paisfm.wxhjtb(6))
                                break;
                            step = -13;
                        }
                        else if (step == -101)
                        {
                            text = reduced.ToString(paisfl.wxhjsy(18210));
                            step = -12;
                        }
                        else if (step == -100)
                        {
                            step = paisff.kcdows(77);
                        }
                        else if (step == -99)
                        {
                            // This return ends the chain here instead of calling paisbp.
                            return paisfm.wxhjtb(0) != 0;
                        }
                        else
                        {
                            state = -5;
                            continue;
                        }
                    }
                    else if (state == -112)
                    {
                        step = pairsi.ihxjhx(60);
                        state = pairsd.jwktrr(33);
                        continue;
                    }
                    else if (state == -111)
                    {
                        state = -6;
                        continue;
                    }
                    else if (state != -109)
                    {
                        state = pairsd.jwktrr(35);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(1091);
                    state = pairsd.jwktrr(35);
                }
            }

            return paisbp.ooxmvr(seed, key, callback);
        }
    }
}
