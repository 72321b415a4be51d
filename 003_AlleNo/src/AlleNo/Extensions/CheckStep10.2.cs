namespace AlleNo.Extensions
{
    /// <summary>
    /// Tenth link, forwarding to CheckStep11.
    /// </summary>
    internal static class CheckStep10
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // Bound the key first so the thresholds apply to the reduced value.
            value %= (ulong)tarhnv.ewqdju(331);

            int state = tarhnv.ewqdju(29);
            bool jumpToNext = false;
            // XOR dispatch. The loop ends only on a break.
            while (true)
            {
                state ^= tarhnv.ewqdju(519);
                if (state == 104)
                {
                    // An early exit leaves the key unchanged.
                    if (value % (ulong)tarhnv.ewqdju(333) >= (ulong)tarhnv.ewqdju(6))
                        break;
                    state = 8;
                }
                else if (state == 105)
                    state = 10;
                else if (state == 106)
                {
                    // A high key skips the hash block.
                    if (value >= (ulong)tarhnv.ewqdju(332))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = tarhnv.ewqdju(28);
                }
                else if (state == 107)
                {
                    // The only change to the key in this step.
                    value ^= (ulong)tarhnv.ewqdju(334);
                    break;
                }
                else
                    state = tarhnv.ewqdju(29);
            }

            if (!jumpToNext)
            {
                // Computed from the possibly XORed key.
                ulong remainder = value % (ulong)tarhnv.ewqdju(335);
                int step = tarhnv.ewqdju(0);
                while (true)
                {
                    step ^= tarhnv.ewqdju(1098);
                    if (step == 99)
                    {
                        // The hash may still be 0 if this branch comes before the hash branch.
                        if ((hash.ToString() + tarhnu.ewqdjr(21721)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = tarhnv.ewqdju(6);
                    }
                    else if (step == 100)
                        step = 1;
                    else if (step == 101)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21538)).GetHashCode();
                        step = 6;
                    }
                    else if (step == 102)
                        return;
                    else
                        step = tarhnv.ewqdju(0);
                }
            }

            CheckStep11.Run(value, text, context);
        }
    }
}
