namespace AlleNo.Extensions
{
    /// <summary>
    /// Sixth link, forwarding to CheckStep07.
    /// </summary>
    internal static class CheckStep06
    {
        internal static void Run(ulong value, string text, tarhlw context)
        {
            int hash = 0;
            // The key is bounded before the tests, and each step uses its own divisor.
            value %= (ulong)tarhnv.ewqdju(313);

            int state = tarhmv.lgyetx.tssvpw(102);
            bool jumpToNext = false;
            // An unmatched state resets to the start value, so the loop stops only when a branch
            // breaks.
            while (true)
            {
                state ^= tarhnv.ewqdju(1097);
                if (state == -105)
                {
                    if (value % (ulong)tarhnv.ewqdju(315) >= (ulong)tarhnv.ewqdju(4))
                        break;
                    state = -16;
                }
                else if (state == -104)
                {
                    // Skips both the XOR and the hash when the reduced key is high.
                    if (value >= (ulong)tarhnv.ewqdju(314))
                    {
                        jumpToNext = true;
                        break;
                    }
                    state = tarhnq.vfiyhp(46);
                }
                else if (state == -103)
                    state = -13;
                else if (state == -102)
                {
                    // The only place this step changes the key.
                    value ^= (ulong)tarhnv.ewqdju(316);
                    break;
                }
                else
                    state = tarhmv.lgyetx.tssvpw(102);
            }

            if (!jumpToNext)
            {
                // This divisor comes from a different constant index than the surrounding ones, so
                // keep it distinct when editing.
                ulong remainder = value % (ulong)tarhnv.ewqdju(202);
                int step = tarhnv.ewqdju(1);
                while (true)
                {
                    step ^= tarhnv.ewqdju(1097);
                    if (step == 107)
                    {
                        hash = remainder.ToString(tarhnu.ewqdjr(21676)).GetHashCode();
                        step = 6;
                    }
                    else if (step == 108)
                    {
                        // A break continues the chain and a return stops it.
                        if ((hash.ToString() + tarhnu.ewqdjr(21674)).Length >= tarhnv.ewqdju(6))
                            break;
                        step = 4;
                    }
                    else if (step == 109)
                        step = tarhnv.ewqdju(23);
                    else if (step == 110)
                        return;
                    else
                        step = tarhnv.ewqdju(1);
                }
            }

            CheckStep07.Run(value, text, context);
        }
    }
}
