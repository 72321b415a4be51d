namespace AlleNo.Extensions
{
    /// <summary>
    /// First link of the chain. It reduces the key, may XOR it, may run a hash check, and then
    /// hands the key, text and context to CheckStep02 unless the check loop returns early.
    /// </summary>
    internal static class CheckStep01
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // The modulo runs before any test, so every comparison below sees a value smaller than
            // the divisor. A divisor of zero would throw DivideByZeroException.
            value %= (ulong)tarhnv.ewqdju(288);

            int state = tarhnv.ewqdju(8);
            bool jumpToNext = false;
            // Dispatch loop: each pass XORs state with a fixed mask and branches on the result. It
            // leaves only through one of the breaks, so an unmatched state just resets and spins
            // again.
            while (true)
            {
                state ^= tarhnv.ewqdju(1099);
                if (state == 106)
                {
                    if (value % (ulong)tarhnv.ewqdju(290) >= (ulong)tarhnv.ewqdju(5))
                        break;
                    state = tarhnv.ewqdju(7);
                }
                else if (state == 107)
                    state = 2;
                else if (state == 108)
                {
                    // A large reduced key skips the XOR and the whole hash block and goes straight
                    // to the next step with the value unchanged.
                    if (value >= (ulong)tarhnv.ewqdju(289))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = 3;
                }
                else if (state == 109)
                {
                    // This XOR is the only change this loop makes to the key, and the next step
                    // receives the changed value.
                    value ^= (ulong)tarhnv.ewqdju(291);
                    break;
                }
                else
                    state = tarhnv.ewqdju(8);
            }

            if (!jumpToNext)
            {
                // The remainder is taken from the value after any XOR above, so moving the XOR
                // would change the hash input.
                ulong remainder = value % (ulong)tarhnv.ewqdju(292);
                int step = tarhmh.nonyxy(78);
                while (true)
                {
                    step ^= tarhnv.ewqdju(964);
                    if (step == -104)
                    {
                        // The break leaves the loop and falls through to the call to CheckStep02.
                        // The branch that returns stops the chain with no further steps run.
                        if ((hash.ToString() + tarhnu.ewqdjr(22427)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = -11;
                    }
                    else if (step == -103)
                    {
                        // string.GetHashCode can be randomized per process on .NET Core, so this
                        // hash is only good for comparison within one run and must not be
                        // persisted.
                        hash = remainder.ToString(tarhnu.ewqdjr(22501)).GetHashCode();
                        step = -10;
                    }
                    else if (step == -102)
                        step = tarhmh.nonyxy(77);
                    else if (step == -101)
                        return;
                    else
                        step = tarhmh.nonyxy(78);
                }
            }

            CheckStep02.Run(value, text, context);
        }
    }
}
