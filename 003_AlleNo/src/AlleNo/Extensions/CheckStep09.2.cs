namespace AlleNo.Extensions
{
    /// <summary>
    /// Ninth link, forwarding to CheckStep10.
    /// </summary>
    internal static class CheckStep09
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // The key is bounded by this step's divisor before testing.
            value %= (ulong)tarhnv.ewqdju(327);

            int state = tarhnv.ewqdju(1);
            bool jumpToNext = false;
            // The state advances by XOR with a fixed mask each pass.
            while (true)
            {
                state ^= tarhnv.ewqdju(958);
                if (state == 96)
                {
                    // Reaching the remainder threshold exits with the key unchanged.
                    if (value % (ulong)tarhnv.ewqdju(329) >= (ulong)tarhnv.ewqdju(28))
                        break;
                    state = 3;
                }
                else if (state == 97)
                {
                    // A high key bypasses the XOR and the hash.
                    if (value >= (ulong)tarhnv.ewqdju(328))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = tarhnv.ewqdju(0);
                }
                else if (state == 98)
                    state = 2;
                else if (state == 99)
                {
                    // The key is XORed and the loop exits.
                    value ^= (ulong)tarhnv.ewqdju(330);
                    break;
                }
                else
                    state = tarhnv.ewqdju(1);
            }

            if (!jumpToNext)
            {
                // The divisor index differs from this step's other constants.
                ulong remainder = value % (ulong)tarhnv.ewqdju(151);
                int step = tarhnv.ewqdju(4);
                while (true)
                {
                    step ^= tarhnv.ewqdju(1098);
                    if (step == 99)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21756)).GetHashCode();
                        step = tarhnv.ewqdju(0);
                    }
                    else if (step == 100)
                        step = 1;
                    else if (step == 101)
                    {
                        // A break continues to CheckStep10 and a return stops the chain.
                        if ((hash.ToString() + tarhnu.ewqdjr(21754)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = 3;
                    }
                    else if (step == 102)
                        return;
                    else
                        step = tarhnv.ewqdju(4);
                }
            }

            CheckStep10.Run(value, text, context);
        }
    }
}
