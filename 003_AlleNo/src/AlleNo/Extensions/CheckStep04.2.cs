namespace AlleNo.Extensions
{
    /// <summary>
    /// Fourth link, forwarding to CheckStep05.
    /// </summary>
    internal static class CheckStep04
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // The modulo bounds the key, so overflow cannot come from the earlier steps.
            value %= (ulong)tarhnv.ewqdju(303);

            int state = tarhnv.ewqdju(7);
            bool jumpToNext = false;
            // The state moves only by XOR with a fixed mask, and each branch sets the next
            // pre-mask value.
            while (true)
            {
                state ^= tarhnv.ewqdju(387);
                if (state == 101)
                {
                    // A high value jumps past both the XOR and the hash check.
                    if (value >= (ulong)tarhnv.ewqdju(304))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = 6;
                }
                else if (state == 102)
                    state = 7;
                else if (state == 103)
                {
                    if (value % (ulong)tarhnv.ewqdju(305) >= (ulong)tarhnv.ewqdju(5))
                        break;
                    state = tarhnv.ewqdju(29);
                }
                else if (state == 104)
                {
                    // One XOR with a fixed constant, then the loop exits.
                    value ^= (ulong)tarhnv.ewqdju(306);
                    break;
                }
                else
                    state = tarhnv.ewqdju(7);
            }

            if (!jumpToNext)
            {
                // The remainder of the final key is the only input to the hash below.
                ulong remainder = value % (ulong)tarhnv.ewqdju(307);
                int step = tarhnv.ewqdju(11);
                while (true)
                {
                    step ^= tarhnv.ewqdju(1098);
                    if (step == 108)
                        step = 9;
                    else if (step == 109)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21831)).GetHashCode();
                        step = tarhnv.ewqdju(28);
                    }
                    else if (step == 110)
                    {
                        // When the length test fails, the loop moves to another state instead of
                        // stopping. Only break or return end the loop.
                        if ((hash.ToString() + tarhnu.ewqdjr(21829)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = 10;
                    }
                    else if (step == 111)
                        return;
                    else
                        step = tarhnv.ewqdju(11);
                }
            }

            CheckStep05.Run(value, text, context);
        }
    }
}
