namespace AlleNo.Extensions
{
    /// <summary>
    /// Fifth link, forwarding to CheckStep06.
    /// </summary>
    internal static class CheckStep05
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // Reduce first, so both the threshold test and the remainder test work on a bounded
            // key.
            value %= (ulong)tarhnv.ewqdju(308);

            int state = tarhnv.ewqdju(1);
            bool jumpToNext = false;
            // The branch order inside the loop does not matter. The XORed state picks which branch
            // runs.
            while (true)
            {
                state ^= tarhnv.ewqdju(519);
                if (state == 96)
                {
                    // When the remainder reaches the threshold, the loop exits without the XOR.
                    if (value % (ulong)tarhnv.ewqdju(310) >= (ulong)tarhnv.ewqdju(7))
                        break;
                    state = tarhnv.ewqdju(0);
                }
                else if (state == 97)
                    state = 2;
                else if (state == 98)
                {
                    // A high key bypasses the hash block entirely.
                    if (value >= (ulong)tarhnv.ewqdju(309))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = 3;
                }
                else if (state == 99)
                {
                    // Mutates the key that all later steps receive.
                    value ^= (ulong)tarhnv.ewqdju(311);
                    break;
                }
                else
                    state = tarhnv.ewqdju(1);
            }

            if (!jumpToNext)
            {
                // Taken after the state loop, so it reflects any XOR.
                ulong remainder = value % (ulong)tarhnv.ewqdju(312);
                int step = tarhnq.vfiyhp(46);
                while (true)
                {
                    step ^= tarhnv.ewqdju(387);
                    if (step == -100)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21851)).GetHashCode();
                        step = -1;
                    }
                    else if (step == -99)
                        step = -4;
                    else if (step == -98)
                    {
                        // Passing this test breaks out to CheckStep06. The return branch ends the
                        // chain at this step.
                        if ((hash.ToString() + tarhnu.ewqdjr(21667)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = tarhnq.vfiyhp(60);
                    }
                    else if (step == -97)
                        return;
                    else
                        step = tarhnq.vfiyhp(46);
                }
            }

            CheckStep06.Run(value, text, context);
        }
    }
}
