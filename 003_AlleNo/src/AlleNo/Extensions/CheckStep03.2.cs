namespace AlleNo.Extensions
{
    /// <summary>
    /// Third link. It reduces and may scramble the key, then forwards it to CheckStep04.
    /// </summary>
    internal static class CheckStep03
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // The key is reduced first, so later thresholds are compared against a bounded value.
            value %= (ulong)tarhnv.ewqdju(298);

            int state = tarhnq.vfiyhp(68);
            bool jumpToNext = false;
            // XOR dispatch: unknown states fall back to the initial state and the loop keeps
            // running until it reaches a break.
            while (true)
            {
                state ^= tarhnv.ewqdju(1096);
                if (state == -103)
                {
                    // A value at or above this bound goes on unchanged and skips the hash block.
                    if (value >= (ulong)tarhnv.ewqdju(299))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = -8;
                }
                else if (state == -102)
                {
                    // The remainder test decides between leaving the loop with the value untouched
                    // and continuing toward the XOR.
                    if (value % (ulong)tarhnv.ewqdju(300) >= (ulong)tarhnv.ewqdju(8))
                        break;
                    state = -2;
                }
                else if (state == -101)
                    state = -7;
                else if (state == -100)
                {
                    // The XOR is applied here and nowhere else in this method.
                    value ^= (ulong)tarhnv.ewqdju(301);
                    break;
                }
                else
                    state = tarhnq.vfiyhp(68);
            }

            if (!jumpToNext)
            {
                // Uses the possibly XORed value, so the order of the two loops matters.
                ulong remainder = value % (ulong)tarhnv.ewqdju(302);
                int step = tarhmv.lgyetx.tssvpw(96);
                while (true)
                {
                    step ^= tarhnv.ewqdju(568);
                    if (step == -96)
                        step = -57;
                    else if (step == -95)
                    {
                        // The hash is 0 until the hash branch has run, so the length of this
                        // string depends on which branch the state sequence reaches first.
                        if ((hash.ToString() + tarhnu.ewqdjr(21863)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = -60;
                    }
                    else if (step == -94)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21865)).GetHashCode();
                        step = -58;
                    }
                    else if (step == -93)
                        return;
                    else
                        step = tarhmv.lgyetx.tssvpw(96);
                }
            }

            CheckStep04.Run(value, text, context);
        }
    }
}
