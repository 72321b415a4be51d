/*
 * Checks a seed as one link in a chain of such checks. The seed is reduced modulo a value read
 * from paisfm.wxhjtb, and only when the remainder is below a second looked-up bound does a small
 * state machine run, which may return this method's own boolean. Otherwise, or after the machine
 * breaks out, the seed (possibly XOR-adjusted), the key and the callback go on to paisbk.jmvckh,
 * whose result is returned. The callback is only forwarded here.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbj
    {
        internal static bool fjdvah(ulong seed, string key, paisdp callback)
        {
            string text = null;
            // A zero modulus from the lookup throws DivideByZeroException here; a negative int
            // becomes a large ulong under the default unchecked cast.
            seed %= (ulong)paisfm.wxhjtb(1009);
            // Casting to decimal lets a 64-bit unsigned seed be compared with an int lookup, since
            // decimal holds both ranges exactly.
            if ((decimal)seed < paisfm.wxhjtb(127))
            {
                if (seed % (ulong)paisfm.wxhjtb(1010) < (ulong)paisfm.wxhjtb(1011))
                {
                    // The XOR only changes the seed forwarded at the end; reduced is taken after
                    // it and is what the loop formats.
                    seed ^= (ulong)paisfm.wxhjtb(1012);
                }

                ulong reduced = seed % (ulong)paisfm.wxhjtb(1013);
                int step = pairsd.jwktrr(33);
                // Each pass XORs state with a looked-up value. Only a result of 100 acts on step,
                // 101 restarts both variables, 102 and 103 steer toward re-entry, and any other
                // value reloads state from a lookup.
                int state = 23;
                while (true)
                {
                    state ^= paisfm.wxhjtb(990);
                    if (state == 100)
                    {
                        if (step == -110)
                        {
                            text = reduced.ToString(paisfl.wxhjsy(16753));
                            step = -2;
                        }
                        else if (step == -109)
                        {
                            step = -7;
                        }
                        else if (step == -108)
                        {
                            // text starts as null, and C# concatenation treats null as empty, so
                            // this length test runs even if step -110 has not yet filled text.
                            if ((text + paisfl.wxhjsy(16755)).Length >= paisfm.wxhjtb(6))
                                break;
                            step = -1;
                        }
                        else if (step == -107)
                        {
                            // Ends the whole chain with this method's own answer instead of asking
                            // paisbk.
                            return paisfm.wxhjtb(0) != 0;
                        }
                        else
                        {
                            state = 21;
                            continue;
                        }
                    }
                    else if (state == 101)
                    {
                        step = pairsd.jwktrr(33);
                        state = 23;
                        continue;
                    }
                    else if (state == 102)
                    {
                        state = 22;
                        continue;
                    }
                    else if (state != 103)
                    {
                        state = paisfm.wxhjtb(39);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(1090);
                    state = paisfm.wxhjtb(39);
                }
            }

            return paisbk.jmvckh(seed, key, callback);
        }
    }
}
