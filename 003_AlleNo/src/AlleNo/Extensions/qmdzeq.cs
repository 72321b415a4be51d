/*
 * Thirteenth link, leading to qmdzer.agvuhs. It reduces value, then a first state loop decides
 * whether to forward early or mix, and the XOR is applied when chosen. A second state loop then
 * forwards or stops, based on the character count of a hash derived from value's remainder.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzeq
    {
        internal static void lcydgs(ulong value, string label, qmdzia target)
        {
            int hash = default;
            value %= (ulong)qmdzjx.akunde(887);
            bool? mix = null;
            int state = qmdzjx.akunde(33);
            while (mix == null)
            {
                // The loop condition checks mix only after each full pass, so a case that forwards
                // must return directly, as the threshold case does.
                state ^= qmdzjx.akunde(572);
                switch (state)
                {
                    case 149:
                        if (value % (ulong)qmdzjx.akunde(889) >= (ulong)qmdzjx.akunde(5))
                            mix = false;
                        else
                            state = qmdzjx.akunde(5);
                        break;
                    case 150:
                        // A value at or above the threshold skips mixing and hashing entirely and
                        // goes on as reduced.
                        if (value >= (ulong)qmdzjx.akunde(888))
                        {
                            qmdzer.agvuhs(value, label, target);
                            return;
                        }
                        state = 15;
                        break;
                    case 151:
                        state = 13;
                        break;
                    case 152:
                        mix = true;
                        break;
                    default:
                        state = qmdzjx.akunde(33);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(890);
            // The remainder uses the same modulus lookup as qmdzef's remainder, applied to this
            // method's own reduced value.
            ulong remainder = value % (ulong)qmdzjx.akunde(845);
            int step = qmdzjx.akunde(0);
            while (true)
            {
                step ^= qmdzjx.akunde(645);
                switch (step)
                {
                    case 149:
                        if ((hash.ToString() + qmdzjw.akundb(31840)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzer.agvuhs(value, label, target);
                            return;
                        }
                        step = qmdzjx.akunde(34);
                        break;
                    case 150:
                        hash = remainder.ToString(qmdzjw.akundb(31849)).GetHashCode();
                        step = 3;
                        break;
                    case 151:
                        step = 1;
                        break;
                    case 152:
                        return;
                    default:
                        step = qmdzjx.akunde(0);
                        break;
                }
            }
        }
    }
}
