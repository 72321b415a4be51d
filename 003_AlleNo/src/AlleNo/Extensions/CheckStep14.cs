namespace AlleNo.Extensions
{
    /// <summary>
    /// Fourteenth link, forwarding to CheckStep15.
    /// </summary>
    internal static class CheckStep14
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // Reduce the key before testing.
            value %= (ulong)tarhnv.ewqdju(351);

            int state = tarhaz.svywcj(86);
            bool jumpToNext = false;
            // The state advances by XOR, and unmatched values reset to the start.
            while (true)
            {
                state ^= tarhnv.ewqdju(990);
                if (state == -107)
                {
                    // Reaching the threshold exits without the XOR.
                    if (value % (ulong)tarhnv.ewqdju(353) >= (ulong)tarhnv.ewqdju(5))
                        break;
                    state = tarhbi.oyvfhk(97);
                }
                else if (state == -106)
                    state = -25;
                else if (state == -105)
                {
                    // A high key skips the XOR and the hash.
                    if (value >= (ulong)tarhnv.ewqdju(352))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = -28;
                }
                else if (state == -104)
                {
                    // The only change to the key here.
                    value ^= (ulong)tarhnv.ewqdju(354);
                    break;
                }
                else
                    state = tarhaz.svywcj(86);
            }

            if (!jumpToNext)
            {
                // Taken after any XOR.
                ulong remainder = value % (ulong)tarhnv.ewqdju(355);
                int step = tarhnv.ewqdju(10);
                while (true)
                {
                    step ^= tarhnv.ewqdju(1071);
                    if (step == 119)
                    {
                        // Only a break leads on to CheckStep15.
                        if ((hash.ToString() + tarhnu.ewqdjr(21628)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = 21;
                    }
                    else if (step == 120)
                        step = 23;
                    else if (step == 121)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21582)).GetHashCode();
                        step = tarhnv.ewqdju(111);
                    }
                    else if (step == 122)
                        return;
                    else
                        step = tarhnv.ewqdju(10);
                }
            }

            CheckStep15.Run(value, text, context);
        }
    }
}
