/*
 * Eleventh link, handing off to qmdzep.njwchw. value is reduced by a looked-up modulus, and a
 * first switch loop forwards early or fixes mix. An XOR is applied when mix is true. A second
 * switch loop hashes the formatted remainder, then forwards or returns. The same start value from
 * qmdzhu.nvhqgi seeds both loops.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzeo
    {
        internal static void wtrqxk(ulong value, string label, qmdzia target)
        {
            int hash = default;
            value %= (ulong)qmdzjx.akunde(880);
            bool? mix = null;
            int state = qmdzhu.nvhqgi(95);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(1093);
                switch (state)
                {
                    case -153:
                        // The divisor here is the same lookup qmdzel uses for its mix test, though
                        // the bound compared against differs.
                        if (value % (ulong)qmdzjx.akunde(870) >= (ulong)qmdzjx.akunde(8))
                            mix = false;
                        else
                            state = -7;
                        break;
                    case -152:
                        state = qmdzjc.jwotjh(94);
                        break;
                    case -151:
                        if (value >= (ulong)qmdzjx.akunde(881))
                        {
                            qmdzep.njwchw(value, label, target);
                            return;
                        }
                        state = -12;
                        break;
                    case -150:
                        mix = true;
                        break;
                    default:
                        state = qmdzhu.nvhqgi(95);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(882);
            // For a nonzero modulus, remainder is below it, which bounds the number formatted in
            // the hash step.
            ulong remainder = value % (ulong)qmdzjx.akunde(802);
            int step = qmdzhu.nvhqgi(95);
            while (true)
            {
                step ^= qmdzjx.akunde(1088);
                switch (step)
                {
                    case -151:
                        step = -8;
                        break;
                    case -150:
                        // This measures hash text plus suffix with ToArray().Count(), which equals
                        // its length. Meeting the minimum forwards; otherwise the step changes and
                        // the loop continues.
                        if ((hash.ToString() + qmdzjw.akundb(31748)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzep.njwchw(value, label, target);
                            return;
                        }
                        step = qmdzjc.jwotjh(100);
                        break;
                    case -149:
                        hash = remainder.ToString(qmdzjw.akundb(31757)).GetHashCode();
                        step = -5;
                        break;
                    case -148:
                        return;
                    default:
                        step = qmdzhu.nvhqgi(95);
                        break;
                }
            }
        }
    }
}
