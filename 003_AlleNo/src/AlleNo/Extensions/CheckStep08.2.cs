namespace AlleNo.Extensions
{
    /// <summary>
    /// Eighth link, forwarding to CheckStep09.
    /// </summary>
    internal static class CheckStep08
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // Reduce the key before any test.
            value %= (ulong)tarhnv.ewqdju(322);

            int state = tarhmh.nonyxy(77);
            bool jumpToNext = false;
            // XOR-driven dispatch. Unknown states restart the sequence.
            while (true)
            {
                state ^= tarhnv.ewqdju(964);
                if (state == -104)
                {
                    // Leaving here keeps the key unchanged.
                    if (value % (ulong)tarhnv.ewqdju(324) >= (ulong)tarhnv.ewqdju(28))
                        break;
                    state = -11;
                }
                else if (state == -103)
                    state = -9;
                else if (state == -102)
                {
                    // A high key skips the hash block and jumps to the next step.
                    if (value >= (ulong)tarhnv.ewqdju(323))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = -10;
                }
                else if (state == -101)
                {
                    // The single key mutation in this step.
                    value ^= (ulong)tarhnv.ewqdju(325);
                    break;
                }
                else
                    state = tarhmh.nonyxy(77);
            }

            if (!jumpToNext)
            {
                // The remainder is taken after any XOR.
                ulong remainder = value % (ulong)tarhnv.ewqdju(326);
                int step = tarhaz.svywcj(71);
                while (true)
                {
                    step ^= tarhnv.ewqdju(568);
                    if (step == -106)
                    {
                        // Only this break reaches CheckStep09. The return branch ends the chain.
                        if ((hash.ToString() + tarhnu.ewqdjr(21740)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = tarhnq.vfiyhp(60);
                    }
                    else if (step == -105)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21758)).GetHashCode();
                        step = -15;
                    }
                    else if (step == -104)
                        step = -1;
                    else if (step == -103)
                        return;
                    else
                        step = tarhaz.svywcj(71);
                }
            }

            CheckStep09.Run(value, text, context);
        }
    }
}
