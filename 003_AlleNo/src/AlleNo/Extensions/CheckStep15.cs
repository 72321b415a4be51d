namespace AlleNo.Extensions
{
    /// <summary>
    /// Last link. After the same reduce, XOR and hash sequence, it hands off to the final handler
    /// instead of another step.
    /// </summary>
    internal static class CheckStep15
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // Bound the key before the tests.
            value %= (ulong)tarhnv.ewqdju(356);

            int state = tarhnv.ewqdju(41);
            bool jumpToNext = false;
            // XOR-driven dispatch. The loop ends only through a break.
            while (true)
            {
                state ^= tarhnv.ewqdju(272);
                if (state == 118)
                    state = 27;
                else if (state == 119)
                {
                    // Reaching the threshold exits with the key unchanged.
                    if (value % (ulong)tarhnv.ewqdju(358) >= (ulong)tarhnv.ewqdju(8))
                        break;
                    state = tarhnv.ewqdju(27);
                }
                else if (state == 120)
                {
                    // A high key skips the hash block and goes straight to the handler.
                    if (value >= (ulong)tarhnv.ewqdju(357))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = 26;
                }
                else if (state == 121)
                {
                    // The final XOR applied to the key before the handler.
                    value ^= (ulong)tarhnv.ewqdju(359);
                    break;
                }
                else
                    state = tarhnv.ewqdju(41);
            }

            if (!jumpToNext)
            {
                // The remainder of the key that the handler will receive.
                ulong remainder = value % (ulong)tarhnv.ewqdju(360);
                int step = tarhnv.ewqdju(41);
                while (true)
                {
                    step ^= tarhnv.ewqdju(1071);
                    if (step == 120)
                    {
                        // A break reaches the handler, while a return ends the chain without
                        // calling it.
                        if ((hash.ToString() + tarhnu.ewqdjr(21580)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = tarhnv.ewqdju(27);
                    }
                    else if (step == 121)
                        step = 22;
                    else if (step == 122)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21589)).GetHashCode();
                        step = 23;
                    }
                    else if (step == 123)
                        return;
                    else
                        step = tarhnv.ewqdju(41);
                }
            }

            // The handler receives the key as transformed by all fifteen steps, together with the
            // original text and context.
            tarhew.qadlie(value, text, context);
        }
    }
}
