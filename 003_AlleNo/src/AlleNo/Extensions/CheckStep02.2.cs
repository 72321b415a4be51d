namespace AlleNo.Extensions
{
    /// <summary>
    /// Second link. It has the same shape as CheckStep01 but its own divisors, masks and state
    /// numbers, and it passes its result to CheckStep03.
    /// </summary>
    internal static class CheckStep02
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // Taking the modulo first bounds the key for the comparisons below. Every step repeats
            // this, so the value shrinks along the chain.
            value %= (ulong)tarhnv.ewqdju(293);

            int state = tarhmv.lgyetx.tssvpw(96);
            bool jumpToNext = false;
            // The state numbers are reached through XOR with the mask. The literal values only
            // work together with that mask, so changing one means recomputing the other.
            while (true)
            {
                state ^= tarhnv.ewqdju(1098);
                if (state == -97)
                    state = -6;
                else if (state == -96)
                {
                    // When this holds, the XOR and the hash check are both skipped.
                    if (value >= (ulong)tarhnv.ewqdju(294))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = -60;
                }
                else if (state == -95)
                {
                    if (value % (ulong)tarhnv.ewqdju(295) >= (ulong)tarhnv.ewqdju(35))
                        break;
                    state = -57;
                }
                else if (state == -94)
                {
                    // The key is XORed once and the loop exits. Later steps see the changed key.
                    value ^= (ulong)tarhnv.ewqdju(296);
                    break;
                }
                else
                    state = tarhmv.lgyetx.tssvpw(96);
            }

            if (!jumpToNext)
            {
                // Computed once from the final value of this step and used only by the hash
                // branch.
                ulong remainder = value % (ulong)tarhnv.ewqdju(297);
                int step = tarhnv.ewqdju(29);
                while (true)
                {
                    step ^= tarhnv.ewqdju(568);
                    if (step == 110)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21778)).GetHashCode();
                        step = 8;
                    }
                    else if (step == 111)
                    {
                        // Only a break lets the method reach CheckStep03. The return branch ends
                        // the whole chain silently, without an exception.
                        if ((hash.ToString() + tarhnu.ewqdjr(21776)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = 22;
                    }
                    else if (step == 112)
                        step = 23;
                    else if (step == 113)
                        return;
                    else
                        step = tarhnv.ewqdju(29);
                }
            }

            CheckStep03.Run(value, text, context);
        }
    }
}
