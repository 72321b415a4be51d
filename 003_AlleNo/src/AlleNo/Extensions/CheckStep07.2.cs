namespace AlleNo.Extensions
{
    /// <summary>
    /// Seventh link, forwarding to CheckStep08.
    /// </summary>
    internal static class CheckStep07
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // The modulo keeps the value below the divisor for all the comparisons that follow.
            value %= (ulong)tarhnv.ewqdju(317);

            int state = tarhnv.ewqdju(11);
            bool jumpToNext = false;
            // Branches are selected by the XOR of the state with a fixed mask.
            while (true)
            {
                state ^= tarhnv.ewqdju(1096);
                if (state == 106)
                {
                    // A high reduced key goes on unchanged and unhashed.
                    if (value >= (ulong)tarhnv.ewqdju(318))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = tarhnv.ewqdju(29);
                }
                else if (state == 107)
                {
                    // The remainder threshold decides between an early exit and going on toward
                    // the XOR.
                    if (value % (ulong)tarhnv.ewqdju(319) >= (ulong)tarhnv.ewqdju(35))
                        break;
                    state = 15;
                }
                else if (state == 108)
                    state = 14;
                else if (state == 109)
                {
                    // XOR applied, then exit. The changed key flows downstream.
                    value ^= (ulong)tarhnv.ewqdju(320);
                    break;
                }
                else
                    state = tarhnv.ewqdju(11);
            }

            if (!jumpToNext)
            {
                // Based on the final key of this step.
                ulong remainder = value % (ulong)tarhnv.ewqdju(321);
                int step = tarhmv.lgyetx.tssvpw(109);
                while (true)
                {
                    step ^= tarhnv.ewqdju(1102);
                    if (step == -105)
                    {
                        // The hash is read here, so the value it holds depends on whether the hash
                        // branch ran first.
                        if ((hash.ToString() + tarhnu.ewqdjr(21640)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = -10;
                    }
                    else if (step == -104)
                        step = -12;
                    else if (step == -103)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21649)).GetHashCode();
                        step = tarhnq.vfiyhp(68);
                    }
                    else if (step == -102)
                        return;
                    else
                        step = tarhmv.lgyetx.tssvpw(109);
                }
            }

            CheckStep08.Run(value, text, context);
        }
    }
}
