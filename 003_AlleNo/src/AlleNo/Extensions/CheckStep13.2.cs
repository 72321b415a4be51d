namespace AlleNo.Extensions
{
    /// <summary>
    /// Thirteenth link, forwarding to CheckStep14.
    /// </summary>
    internal static class CheckStep13
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // Bound the key first.
            value %= (ulong)tarhnv.ewqdju(346);

            int state = tarhnv.ewqdju(0);
            bool jumpToNext = false;
            // Dispatch by XOR with a fixed mask. The loop ends only through a break.
            while (true)
            {
                state ^= tarhnv.ewqdju(973);
                if (state == 119)
                {
                    // A high reduced key bypasses the rest of this step.
                    if (value >= (ulong)tarhnv.ewqdju(347))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = tarhnv.ewqdju(36);
                }
                else if (state == 120)
                    state = 15;
                else if (state == 121)
                {
                    // Reaching the threshold exits with the key unchanged.
                    if (value % (ulong)tarhnv.ewqdju(348) >= (ulong)tarhnv.ewqdju(29))
                        break;
                    state = 13;
                }
                else if (state == 122)
                {
                    // The key is XORed and the loop exits.
                    value ^= (ulong)tarhnv.ewqdju(349);
                    break;
                }
                else
                    state = tarhnv.ewqdju(0);
            }

            if (!jumpToNext)
            {
                // The remainder of the final key feeds the hash.
                ulong remainder = value % (ulong)tarhnv.ewqdju(350);
                int step = tarhmv.lgyetx.tssvpw(104);
                while (true)
                {
                    step ^= tarhnv.ewqdju(958);
                    if (step == -97)
                    {
                        // A break continues the chain and a return stops it.
                        if ((hash.ToString() + tarhnu.ewqdjr(21608)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = -62;
                    }
                    else if (step == -96)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21616)).GetHashCode();
                        step = -1;
                    }
                    else if (step == -95)
                        step = -63;
                    else if (step == -94)
                        return;
                    else
                        step = tarhmv.lgyetx.tssvpw(104);
                }
            }

            CheckStep14.Run(value, text, context);
        }
    }
}
