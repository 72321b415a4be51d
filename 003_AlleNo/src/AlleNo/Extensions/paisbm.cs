/*
 * Performs the fourth check in a chain of seed checks. The seed is reduced by a looked-up modulus
 * and compared with a looked-up bound. Only below that bound does a loop run, where state is XORed
 * each pass and step, first taken from paisde.xoxrby, selects an action. The loop ends either by
 * returning the boolean from lookup index 0 or by breaking, after which the method defers to
 * paisbn.eeovnu with the same key and callback.
 */
using paisdp = AlleNo.Extensions.paisfi.paisdo.paisdr;
namespace AlleNo.Extensions
{
	internal static class paisbm
    {
        internal static bool eokorb(ulong seed, string key, paisdp callback)
        {
            string text = null;
            // A zero lookup here makes the modulo throw DivideByZeroException before any other
            // check.
            seed %= (ulong)paisfm.wxhjtb(1025);
            // Decimal holds every ulong and int value exactly, so this comparison is well defined
            // whatever sign the lookup has.
            if ((decimal)seed < paisfm.wxhjtb(515))
            {
                if (seed % (ulong)paisfm.wxhjtb(1026) < (ulong)paisfm.wxhjtb(505))
                {
                    seed ^= (ulong)paisfm.wxhjtb(1027);
                }

                ulong reduced = seed % (ulong)paisfm.wxhjtb(1028);
                // step and state both restart from these values when the loop's state reaches 101,
                // so the two lines must stay in step with that reset branch.
                int step = paisde.xoxrby(55);
                int state = 22;
                while (true)
                {
                    // Each pass XORs state with lookup 558. The value 102 dispatches on step, 100
                    // sets state to 21, and 101 restarts. The value 103 XORs step with lookup 31,
                    // and every other value reloads state from lookup 476.
                    state ^= paisfm.wxhjtb(558);
                    if (state == 102)
                    {
                        if (step == -109)
                        {
                            step = -25;
                        }
                        else if (step == -108)
                        {
                            text = reduced.ToString(paisfl.wxhjsy(18367));
                            step = -31;
                        }
                        else if (step == -107)
                        {
                            // Concatenating a null text yields just the looked-up string, so the
                            // length test is valid even before step -108 has run.
                            if ((text + paisfl.wxhjsy(18392)).Length >= paisfm.wxhjtb(6))
                                break;
                            step = paisff.kcdows(79);
                        }
                        else if (step == -106)
                        {
                            return paisfm.wxhjtb(0) != 0;
                        }
                        else
                        {
                            state = 20;
                            continue;
                        }
                    }
                    else if (state == 100)
                    {
                        state = 21;
                        continue;
                    }
                    else if (state == 101)
                    {
                        step = paisde.xoxrby(55);
                        state = 22;
                        continue;
                    }
                    else if (state != 103)
                    {
                        state = paisfm.wxhjtb(476);
                        continue;
                    }

                    step ^= paisfm.wxhjtb(31);
                    state = paisfm.wxhjtb(476);
                }
            }

            // Both a break from the loop and a seed outside the bound lead here, passing the work
            // to the fifth link.
            return paisbn.eeovnu(seed, key, callback);
        }
    }
}
