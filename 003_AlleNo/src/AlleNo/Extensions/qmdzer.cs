/*
 * Fourteenth link, forwarding to qmdzes.vkvbbs. value is reduced, and a first loop seeded by
 * qmdzjc.jwotjh either forwards at once or records mix. The XOR constant is applied when mix is
 * true. A second loop seeded from qmdzjx hashes the formatted remainder and forwards or ends the
 * call.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzer
    {
        internal static void agvuhs(ulong value, string label, qmdzia target)
        {
            int hash = default;
            // value is reduced in place, and the caller's copy is unaffected since ulong is passed
            // by value.
            value %= (ulong)qmdzjx.akunde(891);
            bool? mix = null;
            int state = qmdzjc.jwotjh(90);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(769);
                switch (state)
                {
                    case -141:
                        // When the remainder falls below the bound, the state comes from
                        // qmdzhu.nvhqgi and the loop continues rather than ending.
                        if (value % (ulong)qmdzjx.akunde(893) >= (ulong)qmdzjx.akunde(12))
                            mix = false;
                        else
                            state = qmdzhu.nvhqgi(108);
                        break;
                    case -140:
                        if (value >= (ulong)qmdzjx.akunde(892))
                        {
                            qmdzes.vkvbbs(value, label, target);
                            return;
                        }
                        state = -7;
                        break;
                    case -139:
                        state = -1;
                        break;
                    case -138:
                        mix = true;
                        break;
                    default:
                        state = qmdzjc.jwotjh(90);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(894);
            ulong remainder = value % (ulong)qmdzjx.akunde(895);
            int step = qmdzjx.akunde(461);
            while (true)
            {
                step ^= qmdzjx.akunde(572);
                switch (step)
                {
                    case 140:
                        step = qmdzjx.akunde(10);
                        break;
                    case 141:
                        hash = remainder.ToString(qmdzjw.akundb(31858)).GetHashCode();
                        step = 20;
                        break;
                    case 142:
                        // With a hash of 1234 the text is "1234", four characters, plus the
                        // suffix. The total is compared with a looked-up minimum.
                        if ((hash.ToString() + qmdzjw.akundb(31868)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzes.vkvbbs(value, label, target);
                            return;
                        }
                        step = 21;
                        break;
                    // Returning here ends the chain at this step, with no further call.
                    case 143:
                        return;
                    default:
                        step = qmdzjx.akunde(461);
                        break;
                }
            }
        }
    }
}
