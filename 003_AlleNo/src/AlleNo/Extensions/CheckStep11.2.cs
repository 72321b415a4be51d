namespace AlleNo.Extensions
{
    /// <summary>
    /// Eleventh link, forwarding to CheckStep12.
    /// </summary>
    internal static class CheckStep11
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // Reduce the key before the comparisons.
            value %= (ulong)tarhnv.ewqdju(336);

            int state = tarhmv.lgyetx.tssvpw(109);
            bool jumpToNext = false;
            // The state is XORed with a fixed mask each pass, and unmatched values reset it.
            while (true)
            {
                state ^= tarhnv.ewqdju(1101);
                if (state == -100)
                {
                    // Reaching the threshold exits without the XOR.
                    if (value % (ulong)tarhnv.ewqdju(338) >= (ulong)tarhnv.ewqdju(23))
                        break;
                    state = -9;
                }
                else if (state == -99)
                {
                    // A high key goes straight to the next step.
                    if (value >= (ulong)tarhnv.ewqdju(337))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = -12;
                }
                else if (state == -98)
                    state = -10;
                else if (state == -97)
                {
                    // The key is XORed once here.
                    value ^= (ulong)tarhnv.ewqdju(339);
                    break;
                }
                else
                    state = tarhmv.lgyetx.tssvpw(109);
            }

            if (!jumpToNext)
            {
                // The remainder of the final key of this step.
                ulong remainder = value % (ulong)tarhnv.ewqdju(340);
                int step = tarhnv.ewqdju(24);
                while (true)
                {
                    step ^= tarhnv.ewqdju(32);
                    if (step == 104)
                    {
                        // A break proceeds down the chain and a return ends it.
                        if ((hash.ToString() + tarhnu.ewqdjr(21550)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = tarhnv.ewqdju(33);
                    }
                    else if (step == 105)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21552)).GetHashCode();
                        step = 12;
                    }
                    else if (step == 106)
                        step = 14;
                    else if (step == 107)
                        return;
                    else
                        step = tarhnv.ewqdju(24);
                }
            }

            CheckStep12.Run(value, text, context);
        }
    }
}
