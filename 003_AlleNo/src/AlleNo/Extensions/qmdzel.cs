/*
 * Eighth link, forwarding to qmdzem.museqw. value is reduced, and a state loop settles whether to
 * mix it or passes it on at once. An optional XOR follows. A second loop hashes a formatted
 * remainder and either forwards or returns. Start states come from qmdzhf.rurdag and
 * qmdzjc.jwotjh, and each is also used as the default reset.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzel
    {
        internal static void amiqpk(ulong value, string label, qmdzia target)
        {
            int hash = default;
            // The modulus bounds value for both loops. A looked-up divisor of 0 would throw
            // DivideByZeroException.
            value %= (ulong)qmdzjx.akunde(868);
            bool? mix = null;
            int state = qmdzhf.rurdag(136);
            while (mix == null)
            {
                state ^= qmdzjx.akunde(645);
                switch (state)
                {
                    case -139:
                        if (value % (ulong)qmdzjx.akunde(870) >= (ulong)qmdzjx.akunde(13))
                            mix = false;
                        else
                            state = qmdzhf.rurdag(143);
                        break;
                    case -138:
                        state = -32;
                        break;
                    case -137:
                        if (value >= (ulong)qmdzjx.akunde(869))
                        {
                            qmdzem.museqw(value, label, target);
                            return;
                        }
                        state = -29;
                        break;
                    case -136:
                        mix = true;
                        break;
                    default:
                        state = qmdzhf.rurdag(136);
                        break;
                }
            }
            // The XOR runs only when mix is true. When mix is false it is skipped, and value
            // reaches the next step as reduced.
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(871);
            ulong remainder = value % (ulong)qmdzjx.akunde(201);
            int step = qmdzjc.jwotjh(90);
            while (true)
            {
                step ^= qmdzjx.akunde(1088);
                switch (step)
                {
                    case -146:
                        // hash is still 0 if this case is reached before the formatting case,
                        // which gives the one-character text "0" plus the suffix.
                        if ((hash.ToString() + qmdzjw.akundb(31950)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzem.museqw(value, label, target);
                            return;
                        }
                        step = -32;
                        break;
                    case -145:
                        hash = remainder.ToString(qmdzjw.akundb(31959)).GetHashCode();
                        step = -1;
                        break;
                    case -144:
                        step = qmdzhf.rurdag(136);
                        break;
                    case -143:
                        return;
                    default:
                        step = qmdzjc.jwotjh(90);
                        break;
                }
            }
        }
    }
}
