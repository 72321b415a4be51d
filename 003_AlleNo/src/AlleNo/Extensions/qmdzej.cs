/*
 * Sixth link, forwarding to qmdzek.jpmamx. value is reduced by a looked-up modulus, and a first
 * switch loop either forwards at once or sets mix. mix selects an XOR on value. A second switch
 * loop formats and hashes value's remainder, then forwards or returns. Only value changes; label
 * and target pass through.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzej
    {
        internal static void avfuaj(ulong value, string label, qmdzia target)
        {
            int hash = default;
            value %= (ulong)qmdzjx.akunde(860);
            bool? mix = null;
            // The start state comes from qmdzhu.nvhqgi rather than qmdzjx. Default sends execution
            // back to this same start.
            int state = qmdzhu.nvhqgi(108);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(769);
                switch (state)
                {
                    case -139:
                        state = -1;
                        break;
                    case -138:
                        if (value >= (ulong)qmdzjx.akunde(861))
                        {
                            qmdzek.jpmamx(value, label, target);
                            return;
                        }
                        state = -3;
                        break;
                    case -137:
                        // This compares value's remainder against a bound. At or above it, mix
                        // becomes false and the loop ends without the XOR.
                        if (value % (ulong)qmdzjx.akunde(862) >= (ulong)qmdzjx.akunde(33))
                            mix = false;
                        else
                            state = qmdzhu.nvhqgi(107);
                        break;
                    case -136:
                        mix = true;
                        break;
                    default:
                        state = qmdzhu.nvhqgi(108);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(863);
            ulong remainder = value % (ulong)qmdzjx.akunde(749);
            int step = qmdzhu.nvhqgi(107);
            while (true)
            {
                step ^= qmdzjx.akunde(751);
                switch (step)
                {
                    case -152:
                        step = -16;
                        break;
                    case -151:
                        // The text length counts every character, including a leading minus sign.
                        // For example, a hash of -5 gives "-5", two characters, plus the suffix
                        // length, and that total is compared with the looked-up minimum.
                        if ((hash.ToString() + qmdzjw.akundb(31831)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzek.jpmamx(value, label, target);
                            return;
                        }
                        step = qmdzhu.nvhqgi(110);
                        break;
                    case -150:
                        hash = remainder.ToString(qmdzjw.akundb(31836)).GetHashCode();
                        step = -15;
                        break;
                    case -149:
                        return;
                    default:
                        step = qmdzhu.nvhqgi(107);
                        break;
                }
            }
        }
    }
}
