namespace AlleNo.Extensions
{
    /// <summary>
    /// Twelfth link, forwarding to CheckStep13.
    /// </summary>
    internal static class CheckStep12
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // Bound the key by this step's divisor.
            value %= (ulong)tarhnv.ewqdju(341);

            int state = tarhmh.nonyxy(78);
            bool jumpToNext = false;
            // XOR-selected branches. Unknown states restart.
            while (true)
            {
                state ^= tarhnv.ewqdju(1099);
                if (state == -99)
                    state = -12;
                else if (state == -98)
                {
                    // A high key skips both the XOR and the hash.
                    if (value >= (ulong)tarhnv.ewqdju(342))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = tarhaz.svywcj(80);
                }
                else if (state == -97)
                {
                    // Leaving here keeps the key untouched.
                    if (value % (ulong)tarhnv.ewqdju(343) >= (ulong)tarhnv.ewqdju(23))
                        break;
                    state = -55;
                }
                else if (state == -96)
                {
                    // The single XOR of the key in this step.
                    value ^= (ulong)tarhnv.ewqdju(344);
                    break;
                }
                else
                    state = tarhmh.nonyxy(78);
            }

            if (!jumpToNext)
            {
                // Based on the key after any XOR.
                ulong remainder = value % (ulong)tarhnv.ewqdju(345);
                int step = tarhnv.ewqdju(7);
                while (true)
                {
                    step ^= tarhnv.ewqdju(272);
                    if (step == 103)
                    {
                        // Only a break reaches CheckStep13.
                        if ((hash.ToString() + tarhnu.ewqdjr(21518)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = tarhnv.ewqdju(23);
                    }
                    else if (step == 104)
                        step = 5;
                    else if (step == 105)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21512)).GetHashCode();
                        step = 10;
                    }
                    else if (step == 106)
                        return;
                    else
                        step = tarhnv.ewqdju(7);
                }
            }

            CheckStep13.Run(value, text, context);
        }
    }
}
