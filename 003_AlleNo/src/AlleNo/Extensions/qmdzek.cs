/*
 * Seventh link, leading to qmdzel.amiqpk, following the common route of the chain. It shrinks
 * value with a modulus, then runs a state loop that either forwards early or records whether to
 * mix. It XORs value when mixing, then runs a hash-based loop that forwards or stops. Each exit
 * forwards at most once.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzek
    {
        internal static void jpmamx(ulong value, string label, qmdzia target)
        {
            int hash = default;
            // value stays below this modulus afterwards, and every later comparison and the
            // remainder are based on that reduced number.
            value %= (ulong)qmdzjx.akunde(864);
            bool? mix = null;
            int state = qmdzjx.akunde(27);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(469);
                switch (state)
                {
                    case 153:
                        state = 9;
                        break;
                    case 154:
                        if (value % (ulong)qmdzjx.akunde(462) >= (ulong)qmdzjx.akunde(6))
                            mix = false;
                        else
                            state = 12;
                        break;
                    case 155:
                        // A value at or above this threshold goes straight on, still unmixed, and
                        // the method returns without touching hash.
                        if (value >= (ulong)qmdzjx.akunde(865))
                        {
                            qmdzel.amiqpk(value, label, target);
                            return;
                        }
                        state = 10;
                        break;
                    case 156:
                        mix = true;
                        break;
                    default:
                        state = qmdzjx.akunde(27);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(866);
            ulong remainder = value % (ulong)qmdzjx.akunde(867);
            int step = qmdzjx.akunde(474);
            while (true)
            {
                step ^= qmdzjx.akunde(769);
                switch (step)
                {
                    case 146:
                        if ((hash.ToString() + qmdzjw.akundb(32166)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzel.amiqpk(value, label, target);
                            return;
                        }
                        step = 31;
                        break;
                    case 147:
                        step = qmdzjx.akunde(1026);
                        break;
                    case 148:
                        // The format string for remainder comes from qmdzjw.akundb. The hash of
                        // the formatted text feeds the length test in the sibling case.
                        hash = remainder.ToString(qmdzjw.akundb(32175)).GetHashCode();
                        step = 24;
                        break;
                    case 149:
                        return;
                    default:
                        step = qmdzjx.akunde(474);
                        break;
                }
            }
        }
    }
}
