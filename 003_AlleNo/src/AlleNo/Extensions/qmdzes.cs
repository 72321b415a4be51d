/*
 * Fifteenth link, handing off to qmdzet.rsqdtr. It reduces value by a looked-up modulus, then a
 * first state loop either forwards the unmixed value or chooses whether to mix. It applies the XOR
 * if chosen. A second loop then hashes value's formatted remainder and forwards or returns. label
 * and target are only carried along.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qmdzes
    {
        internal static void vkvbbs(ulong value, string label, qmdzia target)
        {
            int hash = default;
            value %= (ulong)qmdzjx.akunde(896);
            bool? mix = null;
            int state = qmdzhf.rurdag(155);
            while (mix == null)
            {
                // Every pass XORs state with this fixed mask before the switch. Default restores
                // the start value from qmdzhf.rurdag, and the next pass applies the mask again.
                state ^= qmdzjx.akunde(80);
                switch (state)
                {
                    case -150:
                        if (value >= (ulong)qmdzjx.akunde(897))
                        {
                            qmdzet.rsqdtr(value, label, target);
                            return;
                        }
                        state = -27;
                        break;
                    case -149:
                        if (value % (ulong)qmdzjx.akunde(898) >= (ulong)qmdzjx.akunde(11))
                            mix = false;
                        else
                            state = qmdzhw.fqxeby(132);
                        break;
                    case -148:
                        state = -30;
                        break;
                    case -147:
                        mix = true;
                        break;
                    default:
                        state = qmdzhf.rurdag(155);
                        break;
                }
            }
            if (mix == true)
                value ^= (ulong)qmdzjx.akunde(899);
            // remainder is taken from value after the optional XOR, so mixing changes what is
            // hashed.
            ulong remainder = value % (ulong)qmdzjx.akunde(900);
            int step = qmdzjc.jwotjh(93);
            while (true)
            {
                step ^= qmdzjx.akunde(1093);
                switch (step)
                {
                    case -148:
                        hash = remainder.ToString(qmdzjw.akundb(31820)).GetHashCode();
                        step = -2;
                        break;
                    case -147:
                        // This forwards the possibly mixed value; the early forward in the first
                        // loop passes it on before mixing.
                        if ((hash.ToString() + qmdzjw.akundb(31822)).ToArray().Count() >= qmdzjx.akunde(6))
                        {
                            qmdzet.rsqdtr(value, label, target);
                            return;
                        }
                        step = -4;
                        break;
                    case -146:
                        step = -3;
                        break;
                    case -145:
                        return;
                    default:
                        step = qmdzjc.jwotjh(93);
                        break;
                }
            }
        }
    }
}
